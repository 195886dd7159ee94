/*
 * Implements a directory-size window: it scans a chosen folder tree in the background and draws
 * each folder as a vertical bar whose height follows its share of the parent's size, with child
 * bars stacked to the right. M_Switch_to finds or creates a C_Tree_dir for a path. M_refresh
 * starts a scan on a clone, and M_timer and M_paint move between the finished and the running
 * copy. Two parallel lists, F_All_trees and F_All_trees_d, are indexed by F_Current_tree, and
 * every reader falls back from the first to the second when an entry is none. Mouse moves pick the
 * node under the pointer, clicks open it, and the wheel or the Refresh button's sub-buttons scroll
 * and zoom.
 */
using AL4 ;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace EvviTor
{
/// <summary>
/// Show_tree 
/// </summary>
public class Methods_C_Show_tree: Methods_C_Form_common
{
  /// <summary>
  /// Typed view of the owning form; while no object is attached it yields the shared none instance,
  /// so callers never get null.
  /// </summary>
  public new C_Show_tree THIS
  {get{if(This_obj == null) return C_Show_tree.NoneObj_C_Show_tree; return (C_Show_tree) This_obj;}}

/// <summary>
/// Binds these methods to one C_Show_tree; every other member reaches its fields through THIS.
/// </summary>
public Methods_C_Show_tree(C_Show_tree obj_this): base()
{
 This_obj = obj_this;
}

public Methods_C_Show_tree()
{}
  /// <summary>
  /// Empty hook run at the start of CONSTRUCT's handler, before any control exists.
  /// </summary>
  public virtual  void M_before_CONSTRUCT  ()  
{
}//---

/// <summary>
/// Builds the window's controls in order: a label column, the poll timer, the tree paintbox, the
/// two 18-pixel info strips and the Refresh button. It then sizes and captions the form.
/// </summary>
public override void CONSTRUCT()
{
  base.CONSTRUCT();
  // Recursion guard used by most methods here: past Max_recursion_deep it throws, and the catch
  // below reports the exception. It rethrows only when still nested (counter above 1) and
  // otherwise returns quietly. The finally always decrements the counter.
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  Ref_obj sizes;
  sizes=C_Form.St_sizes_col.New();
try
 {
  {//HANDLER
     THIS.Do.M_before_CONSTRUCT();
     bool in_construct;
     // The previous F_in_construct value is saved so the finally can restore it even if building a
     // control throws part way.
     in_construct=((C_Show_tree)THIS.hard_link.Obj).F_in_construct;
     try
     {
       ((C_Show_tree)THIS.hard_link.Obj.write).F_in_construct = true;
       // The sizes record is given a 150 label width and passed to M_new_column. The finally
       // releases it with Discard_struct.
       AL4_object.Object_assign_hard(ref sizes, C_Form.St_sizes_col.New().Obj);
       ((C_Form.St_sizes_col)sizes.Obj.write).f_Label = 150;
       THIS.Do.M_new_column( "",  0,  sizes);
       // Each control is stored with Object_assign_hard and then followed by Ref_dec_hard on the
       // field, the pairing this file uses for every freshly created object. M_timer reacts to the
       // sender alias "TIMER".
       AL4_object.Object_assign_hard(ref ((C_Show_tree)THIS.hard_link.Obj.write).F_Timer, C_Timer.M_New_timer( THIS.hard_link, "TIMER",  100).Obj);
       ((C_Show_tree)THIS.hard_link.Obj).F_Timer.Ref_dec_hard();
       // "BOX" is the main drawing surface that M_paint, M_mouse_move and M_zoom use; anchoring
       // its bottom lets it grow with the form.
       AL4_object.Object_assign_hard(ref ((C_Show_tree)THIS.hard_link.Obj.write).F_Box, C_Paintbox.M_New_paintbox( THIS.hard_link, "BOX",  "VH").Obj);
       ((C_Show_tree)THIS.hard_link.Obj).F_Box.Ref_dec_hard();
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Set_anchor_bottom(true);
       // "CURRENT_SUBDIR" and "SIZE_SUBDIR" are one-line strips repainted from
       // F_current_subdirectory_path and F_size_subdirectory_text.
       AL4_object.Object_assign_hard(ref ((C_Show_tree)THIS.hard_link.Obj.write).F_Current_subdir, C_Paintbox.M_New_paintbox( THIS.hard_link, "CURRENT_SUBDIR",  "").Obj);
       ((C_Show_tree)THIS.hard_link.Obj).F_Current_subdir.Ref_dec_hard();
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Current_subdir.Obj).Do.M_Set_height(18);
       AL4_object.Object_assign_hard(ref ((C_Show_tree)THIS.hard_link.Obj.write).F_Size_subdir, C_Paintbox.M_New_paintbox( THIS.hard_link, "SIZE_SUBDIR",  "").Obj);
       ((C_Show_tree)THIS.hard_link.Obj).F_Size_subdir.Ref_dec_hard();
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Size_subdir.Obj).Do.M_Set_height(18);
       // The turtle button holds three sub-buttons. M_click reads its F_Current value to tell
       // Zoom_in, Zoom_out and Refresh apart.
       AL4_object.Object_assign_hard(ref ((C_Show_tree)THIS.hard_link.Obj.write).F_Refresh, C_Paint_turtle.M_New_paint_turtle_button( THIS.hard_link, "REFRESH", "20L30DSRR60B30LL30B60"+ '"' + (char)10 + '"' + "U40D60GU170R"+ '"' + (char)10 + '"' + "SRD60LL60LL60" + '"' + (char)10 + '"' + "LL40LL40LL20LL20").Obj);
       ((C_Show_tree)THIS.hard_link.Obj).F_Refresh.Ref_dec_hard();
       ((C_Paint_turtle)((C_Show_tree)THIS.hard_link.Obj).F_Refresh.Obj).Do.M_Set_width(54);
       ((C_Paint_turtle)((C_Show_tree)THIS.hard_link.Obj).F_Refresh.Obj).Do.M_Set_height(18);
       ((C_Paint_turtle)((C_Show_tree)THIS.hard_link.Obj).F_Refresh.Obj).Do.M_Set_multi_button ("Zoom_in"+','+"Zoom_out"+','+"Refresh");
       // The form starts 200 wide and 400 high; M_Switch_to replaces the caption before the window
       // is shown.
       THIS.Do.M_Set_size( 200,  400,  0);
       THIS.Do.M_Set_caption( "Directory: <<path>>");
       // Subclass hook, run after all controls exist but while F_in_construct is still true.
       THIS.Do.M_after_CONSTRUCT();
     }
     finally
     {
       ((C_Show_tree)THIS.hard_link.Obj.write).F_in_construct = in_construct;
     }
  }//---HANDLER
 }
 catch( TooDeepRecursionException e_3)
 {AL4_system.Any_exception(e_3);
 // Only reached for recursion errors; the finally still releases sizes.
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--; sizes.Discard_struct();}
}
  public virtual  void M_after_CONSTRUCT  ()  
{
}//---
  /// <summary>
  /// Makes X_Path the current tree and creates a new scan entry when none matches. It clears and
  /// repaints the info strips only when the selected index actually changes, then starts a scan via
  /// M_refresh and shows the form if hidden.
  /// </summary>
  public virtual  void M_Switch_to  (string X_Path)  
{long t;
t=0;
Ref_obj tree;
tree=C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
Ref_obj td;
td=C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
try
 {
{//HANDLER
    // The caption uses the first localized string of this class plus the path, for example
    // "<label>: C:\data".
    THIS.Do.M_Set_caption( AL4_system.Localize_str[C_Show_tree.First_localize_item_C_Show_tree]+": "+ X_Path );
    // The old index is kept in t so a switch back to the same path can be detected. F_Current_tree
    // is set to -1 as the "not found" marker for the search below.
    t=((C_Show_tree)THIS.hard_link.Obj).F_Current_tree;
    ((C_Show_tree)THIS.hard_link.Obj.write).F_Current_tree= -1;
    int trees_count=((C_Show_tree)THIS.hard_link.Obj).F_All_trees.Count;
    for(int i_cur=0; i_cur < trees_count; i_cur++)
    {//CYCLE i_cur
       AL4_object.Object_assign_hard(ref tree, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( i_cur).Obj);
       // While a scan runs, the F_All_trees slot can be none. The matching F_All_trees_d entry
       // then holds the tree whose F_Path is compared.
       if(AL4_system.Is_none( tree))
       {
         AL4_object.Object_assign_hard(ref tree, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( i_cur).Obj);
       }
       // Path matching is an exact, case-sensitive string comparison, so "C:\Data" and "C:\data"
       // create two separate entries.
       if(X_Path.Equals( ((C_Tree_dir)tree.Obj).F_Path))
       {
         ((C_Show_tree)THIS.hard_link.Obj.write).F_Current_tree = i_cur;
         break;
       }
    }//---CYCLE i_cur
    // A new tree scans up to 1000 levels deep, includes files and details, and sorts children by
    // size. CONSTRUCT is called through its C_Thread type.
    if( ((C_Show_tree)THIS.hard_link.Obj).F_Current_tree < 0)
    {
         // Both lists grow together so one index addresses the same path in each. The new tree
         // goes in F_All_trees, and a none placeholder goes in F_All_trees_d, which means "not
         // scanning".
         AL4_object.Object_assign_hard(ref td, C_Tree_dir.New().Obj);
         ((C_Tree_dir)td.Obj.write).F_Path = X_Path;
         ((C_Tree_dir)td.Obj.write).F_Need_sort = true;
         ((C_Tree_dir)td.Obj.write).F_Sort_by_size = true;
         ((C_Tree_dir)td.Obj.write).F_Max_level= 1000;
         ((C_Tree_dir)td.Obj.write).F_Need_details = true;
         ((C_Tree_dir)td.Obj.write).F_Need_files = true;
         ((C_Thread)td.Obj).Do.CONSTRUCT();
       ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.Add( td);
       ((C_Show_tree)THIS.hard_link.Obj.write).F_All_trees_d.Add( C_Tree_dir.NoneObj_C_Tree_dir.hard_link);
       ((C_Show_tree)THIS.hard_link.Obj.write).F_Current_tree = ((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.Count - 1;
    }
    // The strips and box are only cleared and a rescan started when the index differs from before.
    // Calling again with the current path only re-shows the window.
    if( t !=  ((C_Show_tree)THIS.hard_link.Obj).F_Current_tree)
    {
         ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Invalidate_all();
         ((C_Show_tree)THIS.hard_link.Obj.write).F_current_subdirectory_path = "";
         ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Current_subdir.Obj).Do.M_Invalidate_all();
         ((C_Show_tree)THIS.hard_link.Obj.write).F_size_subdirectory_text = "";
         ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Size_subdir.Obj).Do.M_Invalidate_all();
       // M_refresh is called only after F_Current_tree has been assigned, because it indexes both
       // lists with it.
       THIS.Do.M_refresh();
    }
    // A hidden window, as left by M_closing, is shown again here.
    if( !THIS.Do.M_Visible())
    {
       THIS.Do.M_Show();
    }
  }//---HANDLER
 }
 catch( System.OutOfMemoryException e_4)
 {AL4_system.Any_exception(e_4);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {tree.Ref_dec_hard();
td.Ref_dec_hard();}
}
 /// <summary>
 /// Closing only hides the window and returns 1, so the form object, its trees and their scan state
 /// survive for the next M_Switch_to.
 /// </summary>
 public override byte  M_closing  ()  
 {
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  byte Result= 0;
 try
  {{
     Result= 1;
     THIS.Do.M_Hide();
      return Result;
   }
  }
 catch( TooDeepRecursionException e_5)
 {AL4_system.Any_exception(e_5);
 if(AL4_system.Recursion_counter > 1) throw; else return 0;}
 finally {AL4_system.Recursion_counter--;}
 }
  /// <summary>
  /// Paint dispatcher for the three paintboxes, chosen by sender alias. The BOX branch lays out and
  /// draws the tree and also refreshes the state of both info strips. It can trigger a rescan when
  /// the selected item no longer matches the disk.
  /// </summary>
  public override void   M_paint  ()  
{
 // Temporary arrays created by FixAStr.new_FixAStr are tracked in this list and released in the
 // finally.
 List<ArrayAny> ArrayAny__list_temps= ArrayAny.allocate_list_temps();
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  Ref_obj canvas= C_Canvas.NoneObj_C_Canvas.hard_link;
 DynAStr ss= new DynAStr();
  Ref_obj p;
  p=C_Geometry.St_point.New();
  Ref_obj p2;
  p2=C_Geometry.St_point.New();
  Ref_obj tree_d;
  tree_d=C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
  double y;
  y= 0;
  String t;
  t= "";
  Ref_obj rt;
  rt=C_Geometry.St_rect.New();
  double mx;
  mx= 0;
  Ref_obj p_pos;
  p_pos=C_Geometry.St_point.New();
  Ref_obj p_size;
  p_size=C_Geometry.St_point.New();
  Ref_obj p_count;
  p_count=C_Geometry.St_point.New();
  Ref_obj rt0;
  rt0=C_Geometry.St_rect.New();
  String path_cur;
  path_cur= "";
  String ppp;
  ppp= "";
  bool changed_path;
  changed_path= false;
  String size_text;
  size_text= "";
 DynAStr arr= new DynAStr();
  String t0;
  t0= "";
  try
   {
{//SWITCH
 // Sender aliases are mapped to case numbers first; any unknown alias stays -1 and falls to
 // base.M_paint.
 int SWITCH1 = -1;
 {string SWITCH1_expr=THIS.Do.M_sender_alias(); 
    if( SWITCH1_expr == "CURRENT_SUBDIR") SWITCH1 = 0;
else    if( SWITCH1_expr == "SIZE_SUBDIR") SWITCH1 = 1;
else    if( SWITCH1_expr == "BOX") SWITCH1 = 2;
else{};};//--- SWITCH1

 switch( SWITCH1)
 {
  // The current path is shown with spaced separators: with separator "\", "data\docs" is drawn as
  // "data \ docs" at (1,1).
  case 0:
{
       AL4_object.Object_assign_hard(ref canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
  ss.Delete_range( 0, 2147483647);
       AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Current_subdir.Obj).F_Canvas.Obj);
       ((C_Canvas)canvas.Obj).Do.M_Erase();
       C_String_functions.M_Split( ss,  ((C_Show_tree)THIS.hard_link.Obj).F_current_subdirectory_path,  C_String_functions.M_Path_sep());
       AL4_object.Object_assign_hard(ref p, C_Geometry.M_Pt( 1,  1).Obj);
       p.Ref_dec_hard();
       ((C_Canvas)canvas.Obj).Do.M_Text( p,  C_String_functions.M_Merge1( FixAStr.new_FixAStr( ArrayAny__list_temps,  ss,  0,  ss.Count - 1),  (" "+ C_String_functions.M_Path_sep())+ " "));
  break;
 }
  // The size strip reuses the same split-and-join on F_size_subdirectory_text, whose parts are
  // joined with two spaces and the localized labels.
  case 1:
{
       AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Size_subdir.Obj).F_Canvas.Obj);
       ((C_Canvas)canvas.Obj).Do.M_Erase();
       C_String_functions.M_Split( ss,  ((C_Show_tree)THIS.hard_link.Obj).F_size_subdirectory_text,  C_String_functions.M_Path_sep());
       AL4_object.Object_assign_hard(ref p2, C_Geometry.M_Pt( 1,  1).Obj);
       p2.Ref_dec_hard();
       ((C_Canvas)canvas.Obj).Do.M_Text( p2,  C_String_functions.M_Merge1( FixAStr.new_FixAStr( ArrayAny__list_temps,  ss,  0,  ss.Count - 1),  (" "+ C_String_functions.M_Path_sep())+ " "));
  break;
 }
  // The box is painted on a white background; item colours come from the theme further down.
  case 2:
{
       AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).F_Canvas.Obj);
       ((C_Canvas)canvas.Obj.write).F_Background = 0xFFFFFFFF;
       ((C_Canvas)canvas.Obj).Do.M_Erase();
       // F_All_trees is tried first, with the F_All_trees_d tree as the fallback while its slot is
       // none, the same rule M_mouse_move and M_zoom use.
       AL4_object.Object_assign_hard(ref tree_d, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
       if( AL4_system.Is_none( tree_d))
       {
         AL4_object.Object_assign_hard(ref tree_d, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
       }
       // With no nodes yet, three centred summary lines are drawn instead: dirs, files and size
       // from the totals M_timer stores.
       if( ((C_Tree_dir)tree_d.Obj).F_Nodes.Count==0)
       {
         ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Size = 16;
         // The block of three lines, 60 high, is centred vertically: in a 460-high box y =
         // (460-60)/2 = 200, and the lines sit at 200, 220 and 240. The result never goes below 1.
         y=C_Sorting.M_Maximum_of_two_values( AL4_system.Safe_div( ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height()-60,  2), 1);
         t= AL4_system.Localize_str[1+ C_Show_tree.First_localize_item_C_Show_tree]+ ": "+ AL4_system.Str(((C_Show_tree)THIS.hard_link.Obj).F_Total_dirs);
         AL4_object.Object_assign_hard(ref rt, ((C_Canvas)canvas.Obj).Do.M_Measure(t).Obj);
         rt.Ref_dec_hard();
         // The horizontal position is measured from the first line only and reused for all three
         // lines, clamped to at least 1.
         mx=C_Sorting.M_Maximum_of_two_values( AL4_system.Safe_div( ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Width() - ((C_Geometry.St_rect)rt.Obj).f_Width,  2), 1);
         AL4_object.Object_assign_hard(ref p_pos, C_Geometry.M_Pt( mx,  y).Obj);
         p_pos.Ref_dec_hard();
         ((C_Canvas)canvas.Obj).Do.M_Text( p_pos,  t);
         t= AL4_system.Localize_str[2+ C_Show_tree.First_localize_item_C_Show_tree]+ ": "+ AL4_system.Str(((C_Show_tree)THIS.hard_link.Obj).F_Total_files);
         AL4_object.Object_assign_hard(ref p_size, C_Geometry.M_Pt( mx,  y+20).Obj);
         p_size.Ref_dec_hard();
         ((C_Canvas)canvas.Obj).Do.M_Text( p_size,  t);
         // Total size is formatted by C_Directory.M_Size_short_format rather than shown as a raw
         // byte count.
         t= AL4_system.Localize_str[3+ C_Show_tree.First_localize_item_C_Show_tree]+ ": "+ C_Directory.M_Size_short_format(((C_Show_tree)THIS.hard_link.Obj).F_Total_size);
         AL4_object.Object_assign_hard(ref p_count, C_Geometry.M_Pt( mx,  y+40).Obj);
         p_count.Ref_dec_hard();
         ((C_Canvas)canvas.Obj).Do.M_Text( p_count,  t);
       return ;
       }
       // The canvas is shifted by the scroll position, so all node rectangles below are in content
       // coordinates.
       AL4_object.Object_assign_hard(ref rt0, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
       rt0.Ref_dec_hard();
       ((C_Canvas)canvas.Obj).Do.M_Offset( - ((C_Geometry.St_point)((C_Geometry.St_rect)rt0.Obj).f_Loc.Obj).f_X, - ((C_Geometry.St_point)((C_Geometry.St_rect)rt0.Obj).f_Loc.Obj).f_Y);
       if( ((C_Tree_dir)tree_d.Obj).F_Nodes.Count == 0)
       {
         return ;
       }
         ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face = "Arial";
         ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Color_commander)((C_Show_tree)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore( 0xFF000000);
       // The root bar sits at (4,2) and is 20 wide. Its height is size in megabytes times F_Scale,
       // but at least 90% of the box height and at most 100,000,000. For example, 500,000,000
       // bytes at scale 1 gives 500, which beats 0.9×400 = 360 in a 400-high box.
       AL4_object.Object_assign_hard(ref ((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj.write).f_Drawn, C_Geometry.St_rect.New().Obj);
       AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj).f_Drawn.Obj.write).f_Loc, C_Geometry.M_Pt( 4,  2).Obj);
         ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj).f_Drawn.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj).f_Drawn.Obj.write).f_Width = 20;
       ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj).f_Drawn.Obj.write).f_Height = C_Sorting.M_Minimum_of_two_values( C_Sorting.M_Maximum_of_two_values( AL4_system.Safe_div( ((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj).f_Size,  1000000) * ((C_Show_tree)THIS.hard_link.Obj).F_Scale,  ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height() * 0.9),  100000000);
       ((C_Show_tree)THIS.hard_link.Obj.write).F_max_x =  20;
       ((C_Show_tree)THIS.hard_link.Obj.write).F_max_y =  C_Geometry.M_Bottom(((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( 0).Obj).f_Drawn);
       // M_draw_tree lays out and draws from node 0 at level 0, growing F_max_x and F_max_y. These
       // then become the scrollable content size.
       THIS.Do.M_draw_tree( canvas,  0,  tree_d,  0);
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Set_content_size( ((C_Show_tree)THIS.hard_link.Obj).F_max_x,  ((C_Show_tree)THIS.hard_link.Obj).F_max_y);
       // The selected node's relative path is compared with the strip text. An empty result is
       // replaced by the tree's own path, and only a real change repaints the strip.
       path_cur=THIS.Do.M_path_of_node( ((C_Show_tree)THIS.hard_link.Obj).F_cur,  tree_d);
       if( !path_cur.Equals( ((C_Show_tree)THIS.hard_link.Obj).F_current_subdirectory_path))
       {
         ((C_Show_tree)THIS.hard_link.Obj.write).F_current_subdirectory_path = path_cur;
         if( "".Equals( ((C_Show_tree)THIS.hard_link.Obj).F_current_subdirectory_path))
         {
            ((C_Show_tree)THIS.hard_link.Obj.write).F_current_subdirectory_path = ((C_Tree_dir)tree_d.Obj).F_Path;
         }
         ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Current_subdir.Obj).Do.M_Invalidate_all();
       }
       // Node paths begin with the root node's name, so they are joined onto the directory part of
       // the tree path with its trailing separator removed. If that part is C:\ and the node path
       // is data\docs\, ppp is C:\data\docs\.
       ppp =C_String_functions.M_Trailing_slash( C_File_path.M_Extract_path( C_String_functions.M_Remove_ending( ((C_Tree_dir)tree_d.Obj).F_Path,  C_String_functions.M_Path_sep())))+ C_String_functions.M_TrimR( path_cur);
       if( C_String_functions.M_Ending( path_cur,  C_String_functions.M_Path_sep()))
       {
           ppp=C_String_functions.M_Trailing_slash( ppp);
       }
       // changed_path collects reasons to rescan: the selected item vanished from disk, or its
       // directory listing count no longer matches.
       changed_path = false;
       // Disk checks are skipped while a scan is running. A trailing separator means a directory
       // test; otherwise any existing path counts.
       if( ! THIS.Do.M_Is_scanning())
       {
       if( C_String_functions.M_Ending( ppp,  C_String_functions.M_Path_sep()) && ! C_File_path.M_Directory_exists( ppp) ||  ! C_String_functions.M_Ending( ppp,  C_String_functions.M_Path_sep()) && ! C_File_path.M_Exists( ppp))
       {
         changed_path = true;
       }
       }
       // The directory is re-listed only for an in-range selection with at most 100 subdirs plus
       // files, which bounds the listing work done on each repaint.
       if( !changed_path && ! THIS.Do.M_Is_scanning() && ((C_Show_tree)THIS.hard_link.Obj).F_cur >= 0 && ((C_Show_tree)THIS.hard_link.Obj).F_cur < ((C_Tree_dir)tree_d.Obj).F_Nodes.Count && ((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Count_subdirs + ((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Count_files <= 100)
       {
         t0 = ppp;
         arr.Delete_range( 0,  2147483647);
         // The number of entries M_Get_cat returns is compared with the f_Cat_items count stored
         // for that node.
         C_File_path.M_Get_cat( arr,  t0);
    if(arr.Count !=((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Cat_items)
    {
           changed_path = true;
    }
       }
         // Size text is built for a valid selection, for example "1.2 GB  " followed by the
         // localized dirs and files counts. Files get the size only, and no selection gives an
         // empty string.
         if( ((C_Show_tree)THIS.hard_link.Obj).F_cur >= 0 && ((C_Show_tree)THIS.hard_link.Obj).F_cur < ((C_Tree_dir)tree_d.Obj).F_Nodes.Count)
         {
           size_text=C_Directory.M_Size_short_format(((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Size) + "  ";
           if( !((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Is_file)
           {
               size_text+=AL4_system.Localize_str[4+ C_Show_tree.First_localize_item_C_Show_tree]+ " "+ AL4_system.Str(((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Count_subdirs);
               size_text+= "  ";
               size_text+=AL4_system.Localize_str[5+ C_Show_tree.First_localize_item_C_Show_tree]+ " "+ AL4_system.Str(((C_Tree_dir.St_node)((C_Tree_dir)tree_d.Obj).F_Nodes.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_cur).Obj).f_Count_files);
           }
         }
         else
         {
           size_text =  "";
         }
         // The size strip is repainted only when its text changes, which avoids a repaint loop
         // between the box and the strip.
         if( !size_text.Equals( ((C_Show_tree)THIS.hard_link.Obj).F_size_subdirectory_text))
         {
           ((C_Show_tree)THIS.hard_link.Obj.write).F_size_subdirectory_text = size_text;
           ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Size_subdir.Obj).Do.M_Invalidate_all();
         }
       // A detected change starts a new scan of the current tree from inside the paint.
       if( changed_path)
       {
         THIS.Do.M_refresh();
       }

  break;
 }
default:
{
       // Paints for any other control go to the base form.
       base.M_paint();
  break;
}

 }//--- SWITCH1

}//SWITCH

  }
 catch( TooDeepRecursionException e_6)
 {AL4_system.Any_exception(e_6);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--; canvas.Ref_dec_hard();
ss.Clear();
p.Discard_struct();
p2.Discard_struct();
tree_d.Ref_dec_hard();
rt.Discard_struct();
p_pos.Discard_struct();
p_size.Discard_struct();
p_count.Discard_struct();
rt0.Discard_struct();
arr.Clear();
ArrayAny.release_temp_lists(ArrayAny__list_temps);}
}
  /// <summary>
  /// Draws node X_i_node of X_tree_d and lays out its children recursively. Each child bar is
  /// placed 20 to the right of its parent, starting at the parent's top. Its height is the parent's
  /// height times the child's f_Percent. Layout stops early past the visible right or bottom edge,
  /// so off-screen nodes keep whatever f_Drawn they had.
  /// </summary>
  public virtual  void M_draw_tree  (Ref_obj X_C,  Int64 X_i_node,  Ref_obj X_tree_d,  Int64 X_Level)  
{
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  Ref_obj visible_area;
  visible_area=C_Geometry.St_rect.New();
  Ref_obj vv;
  vv=C_Geometry.St_rect.New();
  Ref_obj rt2;
  rt2=C_Geometry.St_rect.New();
  Int64 i;
  i= 0;
  Ref_obj p1;
  p1=C_Geometry.St_point.New();
  Ref_obj p2;
  p2=C_Geometry.St_point.New();
  double y;
  y= 0;
  double x;
  x= 0;
  Int64 i_node_d;
  i_node_d= 0;
  double hh;
  hh= 0;
  try
   {
         // The visible rectangle is the box size moved to the scroll position, matching the
         // content coordinates used by f_Drawn.
         AL4_object.Object_assign_hard(ref visible_area, C_Geometry.St_rect.New().Obj);
         ((C_Geometry.St_rect)visible_area.Obj.write).f_Width= ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Width();
         ((C_Geometry.St_rect)visible_area.Obj.write).f_Height= ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height();
         AL4_object.Object_assign_hard(ref vv, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
         vv.Ref_dec_hard();
         AL4_object.Object_assign_hard(ref visible_area, C_Geometry.M_Offset_rectangle_or_point( visible_area,  ((C_Geometry.St_point)((C_Geometry.St_rect)vv.Obj).f_Loc.Obj).f_X,  ((C_Geometry.St_point)((C_Geometry.St_rect)vv.Obj).f_Loc.Obj).f_Y).Obj);
         visible_area.Ref_dec_hard();
       // This test decides only whether this node's bar is painted. Its children are laid out
       // below either way.
       if(  (C_Geometry.M_Left( visible_area) <= C_Geometry.M_Left( ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn) && C_Geometry.M_Left( ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn) <= C_Geometry.M_Right( visible_area)) || (C_Geometry.M_Top( visible_area) <= C_Geometry.M_Right( ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn) && C_Geometry.M_Right( ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn) <= C_Geometry.M_Bottom( visible_area)))
      {
           // Background, foreground and clip are changed for this node and restored in nested
           // finally blocks, so the canvas is left as found even if drawing throws.
           Int64 old_background;
           old_background=((C_Canvas)X_C.Obj).F_Background;
           try
           {
            ((C_Canvas)X_C.Obj.write).F_Background= ((C_Color_commander)((C_Show_tree)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back ( ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Color);
            // Odd levels are mixed with light grey (0xFFC0C0C0), so adjacent columns differ even
            // when their themed colours match.
            if(AL4_system.Safe_rest( X_Level,  2) == 1)
             ((C_Canvas)X_C.Obj.write).F_Background=  C_Canvas.M_Mix(((C_Canvas)X_C.Obj).F_Background,  0xFFC0C0C0);
            // Setting the foreground to the background colour before M_Rect makes the bar's
            // outline the same colour as its fill.
            AL4_object.Object_assign_hard(ref rt2, ((Structure_any)((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn.Obj).Clone().Obj);
            rt2.Ref_dec_hard();
           Int64 old_foreground;
           old_foreground=((C_Canvas)X_C.Obj).F_Foreground;
           try
           {
             ((C_Canvas)X_C.Obj.write).F_Foreground=((C_Canvas)X_C.Obj).F_Background;
             ((C_Canvas)X_C.Obj).Do.M_Rect( rt2);
           }
           finally
           {((C_Canvas)X_C.Obj.write).F_Foreground=old_foreground;}
            // The selected node is hatched with diagonal lines, clipped to its own rectangle.
            if(X_i_node==((C_Show_tree)THIS.hard_link.Obj).F_cur)
            {
                 Ref_obj old_clip;
                 old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
                 AL4_object.Object_assign_hard(ref old_clip, ((C_Canvas)X_C.Obj).F_Clip.Obj);
                 try
                 {
     AL4_object.Object_assign_hard(ref ((C_Canvas)X_C.Obj.write).F_Clip, ((Structure_any)rt2.Obj).Clone().Obj);
     ((C_Canvas)X_C.Obj).F_Clip.Ref_dec_hard();

Int64 t_i2;
 // Rows run from the bar's top to bottom plus width plus 2. Each line drops by the bar width (20)
 // across it, so lines started below the bottom still cover the lower corner.
 t_i2=(Int64)System.Math.Truncate(C_Geometry.M_Top(rt2));
Int64 b_i2;
 b_i2=(Int64)System.Math.Truncate(C_Geometry.M_Bottom(rt2)+((C_Geometry.St_rect)rt2.Obj).f_Width)+ 1;
b_i2=b_i2+1;
i=t_i2;
while(i <  b_i2)
{
                    // Only odd rows get a line, leaving a one-pixel gap between hatch lines.
                    if( AL4_system.Safe_rest( i,  2) != 0)
                    {
                        // Lines starting above the visible area are skipped. Drawing stops once a
                        // line's right end falls below the visible bottom.
                        if( i >= C_Geometry.M_Top( visible_area))
                        {
                         AL4_object.Object_assign_hard(ref p1, C_Geometry.M_Pt( C_Geometry.M_Left(rt2), i).Obj);
                         p1.Ref_dec_hard();
                         AL4_object.Object_assign_hard(ref p2, C_Geometry.M_Pt( C_Geometry.M_Right(rt2), i-((C_Geometry.St_rect)rt2.Obj).f_Width).Obj);
                         p2.Ref_dec_hard();
                           ((C_Canvas)X_C.Obj).Do.M_Line( p1,  p2);
                        }
                        if( i-((C_Geometry.St_rect)rt2.Obj).f_Width > C_Geometry.M_Bottom( visible_area))
                        {
                          break;
                        }
                    }
  i=i+ 1 ;
}//WHILE2 Int64
                 }
                finally
                {
                     // The saved clip is put back after the hatching, even when drawing throws.
                     AL4_object.Object_assign_hard(ref ((C_Canvas)X_C.Obj.write).F_Clip, old_clip.Obj);
                }
           }
           }
           finally
           {((C_Canvas)X_C.Obj.write).F_Background = old_background;}
      }
      // Children start at the parent's top edge, just past its right edge.
      y=C_Geometry.M_Top(((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn);
      x=C_Geometry.M_Right(((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn);
      // A parent already at or beyond the visible right edge gets no child layout, which keeps
      // deep trees cheap to paint.
      if(x >= C_Geometry.M_Right( visible_area))
      {
         return ;
      }
int child_count=((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Child.Count;
for(int i_child=0; i_child < child_count; i_child++)
{//CYCLE i_child
i_node_d= ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Child.get_int( i_child);
hh = 0;
// Child heights share the parent's height by percentage. A 500-high parent with children at 60%
// and 40% gives 300 and 200, stacked as y0 to y0+300 and y0+300 to y0+500.
hh= AL4_system.Safe_div( ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_i_node).Obj).f_Drawn.Obj).f_Height *((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj).f_Percent,  100);
       AL4_object.Object_assign_hard(ref ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj.write).f_Drawn, C_Geometry.St_rect.New().Obj);
       AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj).f_Drawn.Obj.write).f_Loc, C_Geometry.M_Pt( x,  y).Obj);
       ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj).f_Drawn.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj).f_Drawn.Obj.write).f_Width = 20;
       ((C_Geometry.St_rect)((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj).f_Drawn.Obj.write).f_Height = C_Sorting.M_Maximum_of_two_values( hh,  1);
       // Heights are floored at 1 so tiny items still occupy a row. F_max_x and F_max_y track the
       // furthest edge reached for the content size.
       if(x + 20  > ((C_Show_tree)THIS.hard_link.Obj).F_max_x)
       {
            ((C_Show_tree)THIS.hard_link.Obj.write).F_max_x =  x + 20;
       }
       if( y + C_Sorting.M_Maximum_of_two_values( hh,  1)  > ((C_Show_tree)THIS.hard_link.Obj).F_max_y)
       {
         ((C_Show_tree)THIS.hard_link.Obj.write).F_max_y = y + C_Sorting.M_Maximum_of_two_values( hh,  1);
       }
       // Recursion goes depth first, so a child's own children are laid out before its next
       // sibling.
       THIS.Do.M_draw_tree( X_C,  i_node_d,  X_tree_d,  X_Level+1);
       // The next sibling starts at this child's bottom. Once that passes the visible bottom, the
       // remaining siblings are skipped.
       y=C_Geometry.M_Bottom(((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)i_node_d).Obj).f_Drawn);
       if(y >= C_Geometry.M_Bottom( visible_area))
       {
         return ;
       }
}//---CYCLE i_child

  }
 catch( TooDeepRecursionException e_7)
 {AL4_system.Any_exception(e_7);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--; visible_area.Discard_struct();
vv.Discard_struct();
rt2.Discard_struct();
p1.Discard_struct();
p2.Discard_struct();}
}
  /// <summary>
  /// Builds a node's path relative to the tree's parent directory by walking f_Parent up to node 0.
  /// With separator "\", root "data", folder "docs" and file "a.txt" give "data\docs\a.txt"; for
  /// the folder itself the result is "data\docs\".
  /// </summary>
  public virtual  string  M_path_of_node  (Int64 X_node_i,  Ref_obj X_tree_d)  
 {
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  string Result= "";
 try
  {{
     // Node 0 is the root, so recursion stops there and only its name is used.
     if( X_node_i > 0)
    {
       Result=C_String_functions.M_Trailing_slash( THIS.Do.M_path_of_node( ((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_node_i).Obj).f_Parent,  X_tree_d));
    }
     Result+=((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_node_i).Obj).f_Name;
     // Files return without a trailing separator; directories always end with one.
     if(((C_Tree_dir.St_node)((C_Tree_dir)X_tree_d.Obj).F_Nodes.get_obj( (int)X_node_i).Obj).f_Is_file) 
     {
        return Result;
     }
     Result=C_String_functions.M_Trailing_slash( Result);
      return Result;
   }
  }
 catch( TooDeepRecursionException e_8)
 {AL4_system.Any_exception(e_8);
 if(AL4_system.Recursion_counter > 1) throw; else return "";}
 finally {AL4_system.Recursion_counter--;}
 }
 /// <summary>
 /// Handles the Refresh button's three sub-buttons. Zoom_in multiplies the scale by 10, Zoom_out by
 /// 0.1, and anything else rescans.
 /// </summary>
 public override void   M_click  ()  
 {
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
 try
  {
{//SWITCH
 int SWITCH2 = -1;
 {string SWITCH2_expr=THIS.Do.M_sender_alias(); 
    if( SWITCH2_expr == "REFRESH") SWITCH2 = 0;
else{};};//--- SWITCH2

 switch( SWITCH2)
 {
  case 0:
{
{//SWITCH
 // F_Current names the sub-button that was hit, using the names given to M_Set_multi_button in
 // CONSTRUCT.
 int SWITCH3 = -1;
 {string SWITCH3_expr= ((C_Paint_turtle)((C_Show_tree)THIS.hard_link.Obj).F_Refresh.Obj).F_Current;
    if( SWITCH3_expr == "Zoom_in") SWITCH3 = 0;
else    if( SWITCH3_expr == "Zoom_out") SWITCH3 = 1;
else{};};//--- SWITCH3

 switch( SWITCH3)
 {
  case 0:
{
       THIS.Do.M_zoom( 10);
  break;
 }
  case 1:
{
       THIS.Do.M_zoom( 0.1);
  break;
 }
default:
{
       THIS.Do.M_refresh();
  break;
}

 }//--- SWITCH3

}//SWITCH

  break;
 }
default:
{
       base.M_click();
  break;
}

 }//--- SWITCH2

}//SWITCH

  }
 catch( TooDeepRecursionException e_14)
 {AL4_system.Any_exception(e_14);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--;}
}
  /// <summary>
  /// Starts a rescan of the current path. The tree in F_All_trees moves to F_All_trees_d, where it
  /// stays visible as the scanning copy's fallback. A clone from M_Clone_dir takes the F_All_trees
  /// slot and is run, after F_Index_t is stamped with a new run number.
  /// </summary>
  public virtual  void M_refresh  ()  
{
    // A none slot means a scan is already in progress, so a second one is not started.
    if(AL4_system.Is_none(((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree)))
    {
      return ;
    }
     ((C_Show_tree)THIS.hard_link.Obj.write).F_total_runs = ((C_Show_tree)THIS.hard_link.Obj).F_total_runs+1;
     ((C_Tree_dir)((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj.write).F_Index_t = ((C_Show_tree)THIS.hard_link.Obj).F_total_runs;
     ((C_Show_tree)THIS.hard_link.Obj.write).F_All_trees_d.set_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree));
     ((C_Show_tree)THIS.hard_link.Obj.write).F_All_trees.set_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree,  ((C_Tree_dir)((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj).Do.M_Clone_dir() );
     ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Ref_dec_hard();
     ((C_Tree_dir)((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj).Do.M_Run();
}
 /// <summary>
 /// Polling handler for the "TIMER" control. When the current slot has no F_All_trees_d entry it
 /// does nothing. Otherwise it either drops that entry once F_All_trees holds a tree, or updates
 /// the totals shown while no nodes are available.
 /// </summary>
 public override void   M_timer  ()  
 {
  if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  Int64 t;
  t= 0;
 try
  {
{//SWITCH
 int SWITCH4 = -1;
 {string SWITCH4_expr=THIS.Do.M_sender_alias(); 
    if( SWITCH4_expr == "TIMER") SWITCH4 = 0;
else{};};//--- SWITCH4

 switch( SWITCH4)
 {
  case 0:
{
       // A none F_All_trees_d slot means no scan is pending, so the handler has nothing to do.
       if(AL4_system.Is_none(((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree)))
       {
           return ;
       }
       // Once F_All_trees holds a tree again, the copy in F_All_trees_d is released and the box
       // repainted. After this, M_Is_scanning reports false.
       if( !AL4_system.Is_none( ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree)))
    {
         ((C_Show_tree)THIS.hard_link.Obj.write).F_All_trees_d.set_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree, C_Tree_dir.NoneObj_C_Tree_dir.hard_link);
         ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Invalidate_all();
    }
    else
    {
       if( ((C_Tree_dir)((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj).F_Nodes.Count <= 0)
       {
         // Totals are read from global variables keyed by the run number F_Index_t, for example
         // "Total_dirs7". Size is stored in two parts: high 3 and low 250 give 3×1,000,000,000 +
         // 250 = 3,000,000,250.
         t=((C_Tree_dir)((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj).F_Index_t;
         ((C_Show_tree)THIS.hard_link.Obj.write).F_Total_dirs = C_Global_var.M_Get( "Total_dirs"+ AL4_system.Str(t));
         ((C_Show_tree)THIS.hard_link.Obj.write).F_Total_files = C_Global_var.M_Get( "Total_files"+ AL4_system.Str(t));
         ((C_Show_tree)THIS.hard_link.Obj.write).F_Total_size = C_Global_var.M_Get( "Total_size"+ AL4_system.Str(t)) * 1000000000 + C_Global_var.M_Get( "Total_size_low"+ AL4_system.Str(t));
         ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Invalidate_all();
       }
    }
  break;
 }
default:
{
       base.M_timer();
  break;
}

 }//--- SWITCH4

}//SWITCH

  }
 catch( TooDeepRecursionException e_19)
 {AL4_system.Any_exception(e_19);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--;}
}
  /// <summary>
  /// Reports a scan as running whenever the current slot of F_All_trees_d holds a tree. M_paint
  /// uses this to skip disk checks.
  /// </summary>
  public virtual  bool  M_Is_scanning  ()  
 {
  bool Result= false;
    Result = !AL4_system.Is_none( ((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree));    
     return Result;
 }
 /// <summary>
 /// Hover handler that picks the node under or nearest the mouse inside the box, stores it in F_cur
 /// and repaints. The repaint then updates both info strips.
 /// </summary>
 public override void   M_mouse_move  ()  
 {
  
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)  throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
    Ref_obj box_bounds;
    box_bounds=C_Geometry.St_rect.New();
  Ref_obj p;
  p=C_Geometry.St_point.New();
Ref_obj t;
 t= C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
  Int64 i_node;
  i_node= 0;
  double dist;
  dist= 0;
    Ref_obj visible_area;
    visible_area=C_Geometry.St_rect.New();
  Ref_obj p_orig;
  p_orig=C_Geometry.St_point.New();
  Ref_obj p_mouse;
  p_mouse=C_Geometry.St_point.New();
  Ref_obj vis_bounds;
  vis_bounds=C_Geometry.St_rect.New();
  Int64 i;
  i= 0;
Ref_obj rr;
 rr=C_Geometry.St_rect.New();
  double dist_cur;
  dist_cur= 0;
Ref_obj c;
 c=C_Geometry.St_point.New();
Ref_obj inf;
 inf=C_Geometry.St_rect.New();
 try
  {
{//HANDLER
  AL4_object.Object_assign_hard(ref box_bounds, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Bounds().Obj);
  box_bounds.Ref_dec_hard();
  AL4_object.Object_assign_hard(ref p, THIS.Do.M_mouse().Obj);
  p.Ref_dec_hard();

  // Movement outside the box is left to the base form.
  if(!C_Geometry.M_Contains( box_bounds,  p))
  {
      base.M_mouse_move();
      return ;
  }
    AL4_object.Object_assign_hard(ref t, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
    if(AL4_system.Is_none( t))
    {
      AL4_object.Object_assign_hard(ref t, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
    }
    // i_node -1 means "no candidate yet"; dist holds the best candidate's distance once one is
    // chosen.
    i_node= -1;
    dist = 0;
    // Determine node based upon position of mouse
    AL4_object.Object_assign_hard(ref visible_area, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
    visible_area.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref p_mouse, THIS.Do.M_mouse().Obj);
    p_mouse.Ref_dec_hard();
    // The mouse point is turned into content coordinates by adding the scroll position and
    // subtracting the box's top-left within the form.
    AL4_object.Object_assign_hard(ref p_orig, C_Geometry.M_Offset( p_mouse,  ((C_Geometry.St_point)((C_Geometry.St_rect)visible_area.Obj).f_Loc.Obj).f_X,  ((C_Geometry.St_point)((C_Geometry.St_rect)visible_area.Obj).f_Loc.Obj).f_Y).Obj);
    p_orig.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref vis_bounds, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Bounds().Obj);
    vis_bounds.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref p_orig, C_Geometry.M_Offset( p_orig,  - C_Geometry.M_Left( vis_bounds),  - C_Geometry.M_Top( vis_bounds)).Obj);
    p_orig.Ref_dec_hard();
    Int64 last_node;
    last_node=((C_Tree_dir)t.Obj).F_Nodes.Count - 1;
    // Every node is scanned, not just visible ones. Nodes whose f_Drawn misses the visible area
    // are skipped, including ones not laid out since the last zoom.
    for(i=0; i <= last_node; i++)
    {//CYCLE i
      AL4_object.Object_assign_hard(ref rr, ((Structure_any)((C_Tree_dir.St_node)((C_Tree_dir)t.Obj).F_Nodes.get_obj( (int)i).Obj).f_Drawn.Obj).Clone().Obj);
      rr.Ref_dec_hard();
    if(C_Geometry.M_Top( rr) <= C_Geometry.M_Bottom( visible_area) &&  C_Geometry.M_Bottom( rr) >= C_Geometry.M_Top( visible_area) && C_Geometry.M_Left( rr) <= C_Geometry.M_Right( visible_area) &&  C_Geometry.M_Right( rr) >= C_Geometry.M_Left( visible_area))
    {
       // Only bars whose x range, widened by 1 on each side, contains the mouse are candidates.
       if( ((C_Geometry.St_point)p_orig.Obj).f_X >= C_Geometry.M_Left( rr) - 1 &&  ((C_Geometry.St_point)p_orig.Obj).f_X <= C_Geometry.M_Right( rr) + 1)
       {
            AL4_object.Object_assign_hard(ref c, C_Geometry.M_Offset_pt( ((C_Geometry.St_rect)rr.Obj).f_Loc,  AL4_system.Safe_div( ((C_Geometry.St_rect)rr.Obj).f_Width, 2),  AL4_system.Safe_div( ((C_Geometry.St_rect)rr.Obj).f_Height, 2)).Obj);
            c.Ref_dec_hard();
            dist_cur= C_Geometry.M_Distance( p_orig,  c);
            // A bar taller than 2 that contains the point after shrinking by 1 on each side is an
            // exact hit and ends the search.
            AL4_object.Object_assign_hard(ref inf, C_Geometry.M_Inflate( rr,  - 1, - 1).Obj);
            inf.Ref_dec_hard();
            // Mouse is over this node
            if(((C_Geometry.St_rect)rr.Obj).f_Height > 2 && C_Geometry.M_Contains( inf,  p_orig))
            {
                  i_node=i;
                  break;
            }
            //  decide which is closer, this node or the already selected node
            if((i_node < 0 && dist_cur < C_Sorting.M_Maximum_of_two_values( 15, ((C_Geometry.St_rect)rr.Obj).f_Height * 0.55)) ||  dist_cur < dist)
            {
              i_node=i;
              dist=dist_cur;
            }
       }
    }
    }//---CYCLE i

     // No candidate, or the same node as before, leaves F_cur unchanged and skips the repaint.
     if(i_node < 0 || ((C_Show_tree)THIS.hard_link.Obj).F_cur == i_node)
     {
       return ;
     }
     ((C_Show_tree)THIS.hard_link.Obj.write).F_cur = i_node;
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Invalidate_all();
  }//---HANDLER
 }
 catch( TooDeepRecursionException e_11)
 {AL4_system.Any_exception(e_11);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--; box_bounds.Discard_struct();
p.Discard_struct();
t.Ref_dec_hard();
visible_area.Discard_struct();
p_orig.Discard_struct();
p_mouse.Discard_struct();
vis_bounds.Discard_struct();
rr.Discard_struct();
c.Discard_struct();
inf.Discard_struct();}
}
 /// <summary>
 /// A left click (button 1) inside the box opens the selected node's folder in the main window.
 /// Other clicks go to the base form.
 /// </summary>
 public override void   M_mouse_down  ()  
 {
  
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)  throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
    Ref_obj box_bounds;
    box_bounds=C_Geometry.St_rect.New();
  Ref_obj p;
  p=C_Geometry.St_point.New();
Ref_obj t;
 t= C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
  String td_path;
  td_path= "";
 try
  {
{//HANDLER
  AL4_object.Object_assign_hard(ref box_bounds, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Bounds().Obj);
  box_bounds.Ref_dec_hard();
  AL4_object.Object_assign_hard(ref p, THIS.Do.M_mouse().Obj);
  p.Ref_dec_hard();

  if(THIS.Do.M_mouse_button() != 1 || ! C_Geometry.M_Contains( box_bounds,  p))
  {
           base.M_mouse_down();
      return ;
  }
    // The tree is taken from F_All_trees only, and F_cur is range-checked against it before use.
    AL4_object.Object_assign_hard(ref t, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
    if( ((C_Show_tree)THIS.hard_link.Obj).F_cur >= 0 && ((C_Show_tree)THIS.hard_link.Obj).F_cur < ((C_Tree_dir)t.Obj).F_Nodes.Count)
    {
      // The absolute path is built as in M_paint: the directory part of the tree path plus the
      // node path, forced to end with a separator.
      td_path= C_String_functions.M_Trailing_slash( THIS.Do.M_path_of_node ( ((C_Show_tree)THIS.hard_link.Obj).F_cur,  t));
      td_path= C_File_path.M_Extract_path ( C_String_functions.M_Remove_ending ( ((C_Tree_dir)t.Obj).F_Path,  C_String_functions.M_Path_sep())) + td_path;
      // Nothing is opened when that path is not an existing directory.
      if( !C_File_path.M_Directory_exists( td_path)) 
      {
        return ;
      }
      ((C_Color_commander)((C_Show_tree)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Open_dir( td_path,  true);
    }
  }//---HANDLER
 }
 catch( TooDeepRecursionException e_15)
 {AL4_system.Any_exception(e_15);
 if(AL4_system.Recursion_counter > 1) throw; else return;}
 finally {AL4_system.Recursion_counter--; box_bounds.Discard_struct();
p.Discard_struct();
t.Ref_dec_hard();}
}
 /// <summary>
 /// Wheel handler for the box: without Ctrl it scrolls by half the box height, with Ctrl it zooms.
 /// It always returns false.
 /// </summary>
 public override bool  M_mouse_wheel  ()  
 {
  
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)  throw new TooDeepRecursionException();
 AL4_system.Recursion_counter++;
  bool Result= false;
  double val;
  val= 0;
  double t;
  t= 0;
    Ref_obj visible_area;
    visible_area=C_Geometry.St_rect.New();
  Int64 val_r;
  val_r= 0;
  double key_lim;
  key_lim= 0;
    Ref_obj visible_new;
    visible_new=C_Geometry.St_rect.New();
  Ref_obj p_new;
  p_new=C_Geometry.St_point.New();
 try
  {
    // The wheel value is negated: a positive wheel value scrolls up, and a negative or zero value
    // scrolls down.
    val= -THIS.Do.M_vertical_wheel();
    AL4_object.Object_assign_hard(ref visible_area, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
       visible_area.Ref_dec_hard();
    t = C_Geometry.M_Top(visible_area);
    val_r=0;
    // Each step moves exactly half the visible height, truncated: a 401-high box moves 200.
    if(val < 0)
    {
       val_r = -(Int64)System.Math.Truncate ( AL4_system.Safe_div(  ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height(),  2 ));
    }
    else
    {
       val_r = (Int64)System.Math.Truncate ( AL4_system.Safe_div(  ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height(),  2 ));
    }
    // With Ctrl, a downward step zooms in by 10 and an upward step zooms out by 0.1, without
    // scrolling.
    if(((C_Form.St_key_info)((C_Show_tree)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)
    {
           if( val_r > 0)
           {
             THIS.Do.M_zoom( 10);
           }
           else
           {
             THIS.Do.M_zoom( 0.1);
           }
        return Result;
    }
// The new top is at least 0 and at most content height minus box height. With top 100, step 200
// and content 1000 in a 400 box, the new top is 300.
key_lim=C_Sorting.M_Maximum_of_two_values ( t + val_r,  0);
     if( !((C_Form.St_key_info)((C_Show_tree)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)
       key_lim=C_Sorting.M_Minimum_of_two_values ( key_lim,  ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).F_Content_height -  ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height());
    AL4_object.Object_assign_hard(ref visible_new, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
       visible_new.Ref_dec_hard();
    // Only the vertical position changes; the current left scroll offset is kept.
    AL4_object.Object_assign_hard(ref p_new, C_Geometry.M_Pt(C_Geometry.M_Left(visible_new), key_lim).Obj);
       p_new.Ref_dec_hard();
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Move_top_left_to( p_new);
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Invalidate_all();
    return Result;
  }
 catch( TooDeepRecursionException e_17)
 {AL4_system.Any_exception(e_17);
 if(AL4_system.Recursion_counter > 1) throw; else return false;}
 finally {AL4_system.Recursion_counter--; visible_area.Discard_struct();
visible_new.Discard_struct();
p_new.Discard_struct();}
 }
  /// <summary>
  /// Multiplies F_Scale by X_mult, scales the content height to match and keeps the view at the
  /// same relative height. Every node's f_Drawn is cleared so hit tests ignore old positions until
  /// the next paint lays out again.
  /// </summary>
  public virtual  void M_zoom  (double X_mult)  
{
Ref_obj t;
 t= C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
  double sc;
  sc= 0;
    Ref_obj visible_area;
    visible_area=C_Geometry.St_rect.New();
  double top;
  top= 0;
  double p;
  p= 0;
  double f;
  f= 0;
  Int64 i;
  i= 0;
  double t2;
  t2= 0;
    Ref_obj visible_new;
    visible_new=C_Geometry.St_rect.New();
  Ref_obj p_new;
  p_new=C_Geometry.St_point.New();
try
{
    AL4_object.Object_assign_hard(ref t, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
    if(AL4_system.Is_none( t)) 
    {
      AL4_object.Object_assign_hard(ref t, ((C_Show_tree)THIS.hard_link.Obj).F_All_trees_d.get_obj( (int)((C_Show_tree)THIS.hard_link.Obj).F_Current_tree).Obj);
    };
    // The proposed scale is checked before it is stored.
    sc = ((C_Show_tree)THIS.hard_link.Obj).F_Scale * X_mult;
    AL4_object.Object_assign_hard(ref visible_area, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
       visible_area.Ref_dec_hard();
    top = C_Geometry.M_Top(visible_area);
    // p is the root bar height the new scale would give: size in megabytes times the scale.
    p = AL4_system.Safe_div( ((C_Tree_dir.St_node)((C_Tree_dir)t.Obj).F_Nodes.get_obj( 0).Obj).f_Size,  1000000)*sc;
    // Zoom is refused when the content is shorter than half the box, or when the root would exceed
    // 100,000,000, the same cap M_paint uses.
    if( ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).F_Content_height < ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Height()*0.5   ||  p > 100000000)
    {
       return ;
    }
    // f is the actual ratio, new over old scale, which equals X_mult unless the old scale is 0.
    f = AL4_system.Safe_div(sc,  ((C_Show_tree)THIS.hard_link.Obj).F_Scale);
    ((C_Show_tree)THIS.hard_link.Obj.write).F_Scale =  sc;
    ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Set_content_size( ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).F_Content_width,  ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).F_Content_height*f);
    Int64 last_node;
    last_node=((C_Tree_dir)t.Obj).F_Nodes.Count - 1;
    // Each node gets a fresh empty rectangle, so nodes the next paint does not reach hold no stale
    // positions.
    for(i=0; i <= last_node; i++)
    {//CYCLE i
      AL4_object.Object_assign_hard(ref ((C_Tree_dir.St_node)((C_Tree_dir)t.Obj).F_Nodes.get_obj( (int)i).Obj.write).f_Drawn, C_Geometry.St_rect.New().Obj);
    }//---CYCLE i
    // The top scales with the content: zooming in by 10 from top 300 moves to 3000, never below 0.
    t2=C_Sorting.M_Maximum_of_two_values ( top*f,  0);
    AL4_object.Object_assign_hard(ref visible_new, ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Visible_area().Obj);
       visible_new.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref p_new, C_Geometry.M_Pt(C_Geometry.M_Left(visible_new), t2).Obj);
       p_new.Ref_dec_hard();
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Move_top_left_to( p_new);
       ((C_Paintbox)((C_Show_tree)THIS.hard_link.Obj).F_Box.Obj).Do.M_Invalidate_all();
}
finally
{
   t.Ref_dec_hard();
   visible_area.Discard_struct();
   visible_new.Discard_struct();
   p_new.Discard_struct();
}
}
 /// <summary>
 /// Releases the hard references to the five child controls and the weak link to the main window,
 /// empties both tree lists, then runs the base teardown.
 /// </summary>
 public override void DESTRUCT()
 {
  try
  {
   }
  finally   
  {
    AL4_object.Object_assign_hard(ref THIS.F_Box, C_Paintbox.NoneObj_C_Paintbox);
    AL4_object.Object_assign_hard(ref THIS.F_Timer, C_Timer.NoneObj_C_Timer);
    AL4_object.Object_assign_hard(ref THIS.F_Refresh, C_Paint_turtle.NoneObj_C_Paint_turtle);
    AL4_object.Object_assign_hard(ref THIS.F_Current_subdir, C_Paintbox.NoneObj_C_Paintbox);
    AL4_object.Object_assign_hard(ref THIS.F_Size_subdir, C_Paintbox.NoneObj_C_Paintbox);
    // F_Main_ is held weakly, so it is released with Object_assign_weak instead of the hard form
    // used above.
    AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
    // Both parallel lists are cleared together, keeping their shared indexing consistent to the
    // end.
    THIS.F_All_trees.Clear(); 
    THIS.F_All_trees_d.Clear(); 
    base.DESTRUCT();
  }
 }

} // Methods_C_Show_tree
} // namespace EvviTor
