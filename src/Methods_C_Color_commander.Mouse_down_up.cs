/*
 * Routes mouse presses and releases on a tabbed two-panel window to the active prototype, to its
 * split partner, or to a tab context menu. M_mouse_down stores the press time and position,
 * updates the last and previous active prototypes, forwards the press, and records per button
 * whether it began inside either editor. M_mouse_up and M_do_mouse_up read that state on release:
 * F_down_pos separates a click on the tabs from a drag, and F_Mouse_down_in_editor sends the
 * release to the panel that got the press. Geometry values are built into locals that are released
 * in finally blocks.
 */
using System;
using AL4;
using static AL4.AL4_system;
using static AL4.AL4_object;
using EvviTor;
using Object = AL4.Object_class;

namespace EvviTor
{
public partial class Methods_C_Color_commander: Methods_C_Form_common
{


       // Methods
public override void M_mouse_down()
{
// The depth check runs before the counter is incremented, and the finally block decrements it
// again, so a thrown exception still leaves the count balanced.
if ( Recursion_counter > Max_recursion_deep ) throw new TooDeepRecursionException();
unchecked{ Recursion_counter ++; }
Ref_obj X1 = C_Geometry.St_rect.New();
Ref_obj X2 = C_Geometry.St_point.New();
Ref_obj X3 = C_Geometry.St_rect.New();
Ref_obj X4 = C_Geometry.St_point.New();
Ref_obj X5 = C_Geometry.St_rect.New();
Ref_obj X6 = C_Geometry.St_point.New();
Ref_obj X7 = C_Geometry.St_rect.New();
Ref_obj X8 = C_Geometry.St_point.New();
Ref_obj X9 = C_Geometry.St_rect.New();
Ref_obj X10 = C_Geometry.St_point.New();
Ref_obj X11 = C_Geometry.St_point.New();
Ref_obj X12 = C_Geometry.St_rect.New();
Ref_obj X13 = C_Geometry.St_rect.New();
Ref_obj X14 = C_Geometry.St_point.New();
Ref_obj X15 = C_Geometry.St_point.New();
Ref_obj X16 = C_Geometry.St_point.New();
Ref_obj X17 = C_Geometry.St_point.New();
Ref_obj X18 = C_Directory.NoneObj_C_Directory.hard_link;
Ref_obj X19 = C_Geometry.St_point.New();
Ref_obj X20 = C_Geometry.St_rect.New();
Ref_obj X21 = C_Geometry.St_point.New();
Ref_obj X22 = C_Geometry.St_rect.New();
Ref_obj X23 = C_Geometry.St_point.New();
try{
try{
{ Object_assign_hard( ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_down_mouse,  C_Date_time.M_Now ().Obj ); }
// Every Object_assign_hard in these methods is followed by Ref_dec_hard on the same target,
// keeping that pairing wherever a field or local is assigned.
THIS.hard_link.Obj . F_Time_down_mouse .Ref_dec_hard();
{ Object_assign_hard( ref ((C_Color_commander)THIS.hard_link.Obj.write).F_down_pos,  THIS.Do.M_mouse ().Obj ); }
THIS.hard_link.Obj . F_down_pos .Ref_dec_hard();
{ Object_assign_hard( ref X1,  THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Bounds ().Obj ); }
X1 .Ref_dec_hard();
{ Object_assign_hard( ref X2,  THIS.Do.M_mouse ().Obj ); }
X2 .Ref_dec_hard();
// A press anywhere on the tab strip returns here, so the time and position stored above are the
// only state it changes.
if ( C_Geometry.M_Contains ( X1 ,  X2 ) ) return;
{ Object_assign_hard( ref X3,  THIS.hard_link.Obj.F_Stop_player.Obj.Do.M_Bounds ().Obj ); }
X3 .Ref_dec_hard();
{ Object_assign_hard( ref X4,  THIS.Do.M_mouse ().Obj ); }
X4 .Ref_dec_hard();
{ Object_assign_hard( ref X5,  THIS.hard_link.Obj.F_Editor.Obj.Do.M_Bounds ().Obj ); }
X5 .Ref_dec_hard();
{ Object_assign_hard( ref X6,  THIS.Do.M_mouse ().Obj ); }
X6 .Ref_dec_hard();
{ Object_assign_hard( ref X7,  THIS.hard_link.Obj.F_Editor_2.Obj.Do.M_Bounds ().Obj ); }
X7 .Ref_dec_hard();
{ Object_assign_hard( ref X8,  THIS.Do.M_mouse ().Obj ); }
X8 .Ref_dec_hard();
{ Object_assign_hard( ref X9,  THIS.hard_link.Obj.F_Paint_status.Obj.Do.M_Bounds ().Obj ); }
X9 .Ref_dec_hard();
{ Object_assign_hard( ref X10,  THIS.Do.M_mouse ().Obj ); }
X10 .Ref_dec_hard();
{ Object_assign_hard( ref X11,  THIS.Do.M_mouse ().Obj ); }
X11 .Ref_dec_hard();
{ Object_assign_hard( ref X12,  THIS.hard_link.Obj.F_Paint_status.Obj.Do.M_Bounds ().Obj ); }
X12 .Ref_dec_hard();
// A press on the stop player or the monitor link control is swallowed only while that control is shown.
if ( (C_Geometry.M_Contains ( X3 ,  X4 )) && (!THIS.Do.M_is_hidden_control ( THIS.hard_link.Obj.F_Stop_player )) ) return;
{ Object_assign_hard( ref X3,  THIS.hard_link.Obj.F_Link_to_mon.Obj.Do.M_Bounds ().Obj ); }
X3 .Ref_dec_hard();
if ( (C_Geometry.M_Contains ( X3 ,  X4 )) && (!THIS.Do.M_is_hidden_control ( THIS.hard_link.Obj.F_Link_to_mon )) ) return;
// The press counts as panel input when it lands in either editor or the paint status area, or at
// or below the status area's top edge, even outside its bounds.
if ( (((C_Geometry.M_Contains ( X5 ,  X6 )) || (C_Geometry.M_Contains ( X7 ,  X8 ))) || (C_Geometry.M_Contains ( X9 ,  X10 ))) || (((C_Geometry.St_point)X11.Obj).f_Y >= C_Geometry.M_Top ( X12 )) )
{
// The active prototype history changes only when the current prototype differs from the last one.
// Prev_active is overwritten only when it differs from Last_active, so repeated presses on the
// same prototype leave the older entry in place.
if ( THIS.hard_link.Obj.F_Last_active.Obj != THIS.Do.M_Current_proto().Obj )
{
if ( THIS.hard_link.Obj.F_Prev_active.Obj != THIS.hard_link.Obj.F_Last_active.Obj )
{
{ Object_assign_hard( ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Prev_active,  THIS.hard_link.Obj.F_Last_active.Obj ); }
}
{ Object_assign_hard( ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Last_active,  THIS.Do.M_Current_proto().Obj ); }
THIS.hard_link.Obj . F_Last_active .Ref_dec_hard();
}
{ Object_assign_hard( ref X13,  THIS.hard_link.Obj.F_Editor_2.Obj.Do.M_Bounds ().Obj ); }
X13 .Ref_dec_hard();
{ Object_assign_hard( ref X14,  THIS.Do.M_mouse ().Obj ); }
X14 .Ref_dec_hard();
// With a split partner, a press inside the second editor goes to the partner; otherwise the
// current prototype gets it.
if ( (!Is_none( ((C_Directory)As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Splitted_ )) && (C_Geometry.M_Contains ( X13 ,  X14 )) )
{
{ Object_assign_hard( ref X15,  THIS.Do.M_mouse ().Obj ); }
X15 .Ref_dec_hard();
( (C_Directory)((C_Directory)As_obj ( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Splitted_.Obj ). Do.M_Mouse_down ( X15 , THIS.Do.M_mouse_button() );
}
else
{
{ Object_assign_hard( ref X16,  THIS.Do.M_mouse ().Obj ); }
X16 .Ref_dec_hard();
( (C_Prototype)THIS.Do.M_Current_proto().Obj ). Do.M_Mouse_down ( X16 , THIS.Do.M_mouse_button() );
}
}
else
{
{ Object_assign_hard( ref X17,  THIS.Do.M_mouse ().Obj ); }
// Outside every panel area, the press goes to the current prototype and then to its split partner.
// X18 holds a reference, not a new struct, so the finally block releases it with Ref_dec_hard.
X17 .Ref_dec_hard();
( (C_Prototype)THIS.Do.M_Current_proto().Obj ). Do.M_Mouse_down ( X17 , THIS.Do.M_mouse_button() );
{ Object_assign_hard( ref X18,  ((C_Directory)As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Splitted_.Obj ); }
{ Object_assign_hard( ref X19,  THIS.Do.M_mouse ().Obj ); }
X19 .Ref_dec_hard();
( (C_Directory)X18.Obj ). Do.M_Mouse_down ( X19 , THIS.Do.M_mouse_button() );
}
{ Object_assign_hard( ref X20,  THIS.hard_link.Obj.F_Editor.Obj.Do.M_Bounds ().Obj ); }
X20 .Ref_dec_hard();
{ Object_assign_hard( ref X21,  THIS.Do.M_mouse ().Obj ); }
X21 .Ref_dec_hard();
{ Object_assign_hard( ref X22,  THIS.hard_link.Obj.F_Editor_2.Obj.Do.M_Bounds ().Obj ); }
X22 .Ref_dec_hard();
{ Object_assign_hard( ref X23,  THIS.Do.M_mouse ().Obj ); }
X23 .Ref_dec_hard();
// The flag is stored per mouse button and is true only for the two editors, not the status area.
// M_do_mouse_up reads it to route the matching release.
THIS.hard_link.Obj.write . F_Mouse_down_in_editor.set_bool( THIS.Do.M_mouse_button(),  ((C_Geometry.M_Contains ( X20 ,  X21 )) || (C_Geometry.M_Contains ( X22 ,  X23 ))) );

}
catch ( TooDeepRecursionException exc_1 ){
// The exception is reported here and rethrown only when the counter is above 1, which means an
// outer call is still active. The outermost call swallows it.
Any_exception( exc_1 );
if ( Recursion_counter > 1 ) throw;
}
}
finally{
unchecked{ Recursion_counter --; }
X1 . Discard_struct();
X2 . Discard_struct();
X3 . Discard_struct();
X4 . Discard_struct();
X5 . Discard_struct();
X6 . Discard_struct();
X7 . Discard_struct();
X8 . Discard_struct();
X9 . Discard_struct();
X10 . Discard_struct();
X11 . Discard_struct();
X12 . Discard_struct();
X13 . Discard_struct();
X14 . Discard_struct();
X15 . Discard_struct();
X16 . Discard_struct();
X17 . Discard_struct();
// Only X18 is released by reference count; the other locals were created as geometry structs and
// are discarded.
X18 .Ref_dec_hard();
X19 . Discard_struct();
X20 . Discard_struct();
X21 . Discard_struct();
X22 . Discard_struct();
X23 . Discard_struct();
}
}
/// <summary>
/// Selects the first tab whose data is the same object as X_w, compared by reference. It does
/// nothing when no tab matches or the tab list is empty.
/// </summary>
public virtual void M_activate_tab_by_obj(Ref_obj X_w)
{
long X1 = 0;
long X2 = 0;
// The bound is computed as Count - 1 and then increased by 1, so the loop visits indices 0 to
// Count - 1.
long X3 = THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count () - 1;
X3 += 1;
X1 = X2;
for ( ; X1 < X3; X1 ++ )
{
if ( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj( (int)X1 ).Obj == X_w.Obj )
{
THIS.Do.M_Select_tab ( X1 );
return;
}
}
}
public override void M_mouse_up()
{
if ( Recursion_counter > Max_recursion_deep ) throw new TooDeepRecursionException();
unchecked{ Recursion_counter ++; }
Ref_obj X1 = C_Geometry.St_rect.New();
Ref_obj X2 = C_Geometry.St_point.New();
Ref_obj X3 = C_Geometry.St_point.New();
Ref_obj X4 = C_Geometry.St_point.New();
try{
try{
{ Object_assign_hard( ref X1,  THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Bounds ().Obj ); }
X1 .Ref_dec_hard();
{ Object_assign_hard( ref X2,  THIS.Do.M_mouse ().Obj ); }
X2 .Ref_dec_hard();
{ Object_assign_hard( ref X3,  THIS.Do.M_mouse ().Obj ); }
X3 .Ref_dec_hard();
{ Object_assign_hard( ref X4,  THIS.Do.M_mouse ().Obj ); }
X4 .Ref_dec_hard();
// A release with button 1 inside the tab strip counts as a click when the Manhattan distance from
// F_down_pos is at most 4. For a press at (100,20), a release at (103,21) gives 3+1=4 and counts;
// a release at (104,21) gives 5 and falls through to M_do_mouse_up.
if ( (THIS.Do.M_mouse_button() == 1) && (C_Geometry.M_Contains ( X1 ,  X2 )) && (C_Mathematics.M_abs ( ((C_Geometry.St_point)X3.Obj).f_X - ((C_Geometry.St_point)THIS.hard_link.Obj.F_down_pos.Obj).f_X ) + C_Mathematics.M_abs ( ((C_Geometry.St_point)X4.Obj).f_Y - ((C_Geometry.St_point)THIS.hard_link.Obj.F_down_pos.Obj).f_Y ) <= 4) )
{
// A tab click skips M_do_mouse_up and M_Update_status. It repaints the filters panel and clears
// the editor-press flag for button 1 so that the flag cannot route a later release.
THIS.hard_link.Obj.F_Filters_panel.Obj.Do.M_Invalidate_all ();
THIS.hard_link.Obj.write . F_Mouse_down_in_editor.set_bool( (int)(1),  false );
}
else
{
THIS.Do.M_do_mouse_up();
THIS.Do.M_Update_status();
}

}
catch ( TooDeepRecursionException exc_1 ){
Any_exception( exc_1 );
if ( Recursion_counter > 1 ) throw;
}
}
finally{
unchecked{ Recursion_counter --; }
X1 . Discard_struct();
X2 . Discard_struct();
X3 . Discard_struct();
X4 . Discard_struct();
}
}
/// <summary>
/// Handles every release that is not a tab click. The checks run in order: release to a panel,
/// paint-turtle child, filters panel, tab context menu, general context menu. The first matching
/// case ends the method.
/// </summary>
public virtual void M_do_mouse_up()
{
Ref_obj X1 = C_Geometry.St_rect.New();
Ref_obj X2 = C_Geometry.St_point.New();
Ref_obj X3 = C_Geometry.St_point.New();
long X4 = 0;
Ref_obj X5 = C_Geometry.St_rect.New();
Ref_obj X6 = C_Geometry.St_point.New();
Ref_obj X7 = C_Geometry.St_rect.New();
Ref_obj X8 = C_Geometry.St_point.New();
Ref_obj X9 = C_Geometry.St_point.New();
Ref_obj X10 = C_Directory.NoneObj_C_Directory.hard_link;
long X11 = 0;
Ref_obj X12 = C_Geometry.St_point.New();
Ref_obj X13 = C_Geometry.St_rect.New();
Ref_obj X14 = C_Geometry.St_point.New();
string X15 = "";
string X16 = "";
long X17 = 0;
Ref_obj X18 = C_Geometry.St_rect.New();
Ref_obj X19 = C_Geometry.St_point.New();
try{
try{
{ Object_assign_hard( ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up,  C_Date_time.M_Now ().Obj ); }
THIS.hard_link.Obj . F_Time_mouse_up .Ref_dec_hard();
// When the press began in a panel, the release goes to a panel and returns early, so the
// child, filter, tab and menu checks below never run for that release.
if ( THIS.hard_link.Obj.F_Mouse_down_in_editor.get_bool( THIS.Do.M_mouse_button() ) )
{
// The flag is cleared before dispatch, so only the first release after a press is routed this way.
THIS.hard_link.Obj.write . F_Mouse_down_in_editor.set_bool( THIS.Do.M_mouse_button(),  false );
{ Object_assign_hard( ref X1,  THIS.hard_link.Obj.F_Editor_2.Obj.Do.M_Bounds ().Obj ); }
X1 .Ref_dec_hard();
{ Object_assign_hard( ref X2,  THIS.Do.M_mouse ().Obj ); }
X2 .Ref_dec_hard();
// M_copy_columns_w is told whether the release is inside the second editor.
THIS.Do.M_copy_columns_w ( C_Geometry.M_Contains ( X1 ,  X2 ) );
{ Object_assign_hard( ref X3,  THIS.Do.M_mouse ().Obj ); }
X3 .Ref_dec_hard();
// A release inside the second panel goes to the split partner, as the press did in M_mouse_down.
if ( (!Is_none( ((C_Directory)As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Splitted_ )) && (C_Geometry.M_Contains ( X1 ,  X2 )) )
( (C_Directory)((C_Directory)As_obj ( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Splitted_.Obj ). Do.M_Mouse_up ( X3 , THIS.Do.M_mouse_button() );
else
( (C_Prototype)THIS.Do.M_Current_proto().Obj ). Do.M_Mouse_up ( X3 , THIS.Do.M_mouse_button() );
return;

}
// A release over any paint-turtle child other than the one whose alias is "STATUS" returns, so no
// menu or filter handling follows it.
for ( X4 = 0; X4 < THIS.hard_link.Obj.F_Child.Count; X4 ++ )
{
{ Object_assign_hard( ref X5,  ((C_Control)THIS.hard_link.Obj.F_Child.get_obj( (int)X4 ).Obj).Do.M_Bounds ().Obj ); }
X5 .Ref_dec_hard();
{ Object_assign_hard( ref X6,  THIS.Do.M_mouse ().Obj ); }
X6 .Ref_dec_hard();
if ( (C_Geometry.M_Contains ( X5 ,  X6 )) && (!Is_none( As_obj( THIS.hard_link.Obj.F_Child.get_obj( (int)X4 ),  C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link ) )) && (!"STATUS".Equals( ((C_Control)THIS.hard_link.Obj.F_Child.get_obj( (int)X4 ).Obj).F_Alias )) )
return;
}
{ Object_assign_hard( ref X7,  THIS.hard_link.Obj.F_Filters_panel.Obj.Do.M_Bounds ().Obj ); }
X7 .Ref_dec_hard();
{ Object_assign_hard( ref X8,  THIS.Do.M_mouse ().Obj ); }
X8 .Ref_dec_hard();
{ Object_assign_hard( ref X13,  THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Bounds ().Obj ); }
X13 .Ref_dec_hard();
{ Object_assign_hard( ref X14,  THIS.Do.M_mouse ().Obj ); }
X14 .Ref_dec_hard();
{ Object_assign_hard( ref X18,  THIS.hard_link.Obj.F_Paint_status.Obj.Do.M_Bounds ().Obj ); }
X18 .Ref_dec_hard();
{ Object_assign_hard( ref X19,  THIS.Do.M_mouse ().Obj ); }
X19 .Ref_dec_hard();
// In the filters panel, the current prototype handles the release first. Its filter list is then
// copied into the split partner, and the partner gets the release.
if ( C_Geometry.M_Contains ( X7 ,  X8 ) )
{
{ Object_assign_hard( ref X9,  THIS.Do.M_mouse ().Obj ); }
X9 .Ref_dec_hard();
( (C_Prototype)THIS.Do.M_Current_proto().Obj ). Do.M_Mouse_up ( X9 , THIS.Do.M_mouse_button() );
{ Object_assign_hard( ref X10,  ((C_Directory)As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Splitted_.Obj ); }
((C_Directory)X10.Obj).F_All_filters.Clear();
// The partner's list is cleared and refilled with clones rather than shared objects, so later
// edits on one side do not change entries on the other.
for ( X11 = 0; X11 < ((C_Directory)As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_All_filters.Count; X11 ++ )
{
((C_Directory)X10.Obj.write).F_All_filters.Add( ((Structure_any)((Structure_any)((C_Directory)As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_All_filters.get_obj( (int)X11 ).Obj).Clone().Obj).Clone() );
}
{ Object_assign_hard( ref X12,  THIS.Do.M_mouse ().Obj ); }
X12 .Ref_dec_hard();
( (C_Directory)X10.Obj ). Do.M_Mouse_up ( X12 , THIS.Do.M_mouse_button() );
return;

}
// Button 2 on the tab strip builds a menu text. Each line has the form ID, an optional
// ",disabled", a colon, a label, an optional tab and shortcut, then CRLF. A lone "-" line is a
// separator, and "(" ... ")" lines wrap the entries of a submenu.
if ( (C_Geometry.M_Contains ( X13 ,  X14 )) && (THIS.Do.M_mouse_button() == 2) )
{
// Duplicating is offered only when the current prototype is a directory or a computer.
if ( !Is_none( As_obj( THIS.Do.M_Current_proto(),  C_Directory.NoneObj_C_Directory.hard_link ) ) || !Is_none( As_obj( THIS.Do.M_Current_proto(),  C_Computer.NoneObj_C_Computer.hard_link ) ) )
{
X15 = X15 + "DUP:" + Localize_str[(int)(4 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x0D" + "\x0A";
}
// The move-left entry is disabled on the first tab and the move-right entry on the last.
X15 = X15 + "MOVE_L" + C_String_functions.M_if( THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Current() == 0, ",disabled" ) + ":" + Localize_str[(int)(5 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x09" + "Ctrl+[" + "\x0D" + "\x0A";
X15 = X15 + "MOVE_R" + C_String_functions.M_if( THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Current() == THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count() - 1, ",disabled" ) + ":" + Localize_str[(int)(6 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x09" + "Ctrl+]" + "\x0D" + "\x0A";
X15 = X15 + "-" + "\x0D" + "\x0A";
// Closing is disabled when one tab or none is open.
X15 = X15 + "CLOSE" + C_String_functions.M_if( THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count() <= 1, ",disabled" ) + ":" + Localize_str[(int)(7 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x09" + "Ctrl-F4" + "\x0D" + "\x0A";
// The localized line with no ID opens a submenu holding the close-left and close-right entries.
X15 = X15 + Localize_str[(int)(8 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x0D" + "\x0A" + "(" + "\x0D" + "\x0A";
X15 = X15 + "CLOSE_LEFT" + C_String_functions.M_if( THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Current() == 0, ",disabled" ) + ":" + Localize_str[(int)(9 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x09" + "Ctrl-Alt-L" + "\x0D" + "\x0A";
X15 = X15 + "CLOSE_RIGHT" + C_String_functions.M_if( THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Current() == THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count() - 1, ",disabled" ) + ":" + Localize_str[(int)(10 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x09" + "Ctrl-Alt-R" + "\x0D" + "\x0A";
X15 = X15 + ")" + "\x0D" + "\x0A";
// The restore submenu is added only when closed_list has entries, with one line for each entry in
// list order.
if ( THIS.hard_link.Obj.F_closed_list.Count > 0 )
{
X15 = X15 + "RESTORE:" + Localize_str[(int)(11 + C_Color_commander.First_localize_item_C_Color_commander)] + "\x0D" + "\x0A" + "(" + "\x0D" + "\x0A";
for ( int i_r110 = THIS.hard_link.Obj.F_closed_list.Count, i_r111 = 0; i_r111 < i_r110; i_r111++  )
{
X16 = THIS.hard_link.Obj.F_closed_list.get_str( i_r111 );
// Colons in the stored path become '>' in the ID, so the only colon on the line is the one before
// the label.
X15 = X15 + "RESTORE " + C_String_functions.M_Replace_all ( X16 ,  ":" ,  ">" ) + ":";
// An empty entry is labelled with the computer word. Any other entry is labelled with its path
// minus a trailing separator; with "/" as the separator, "/home/x/" shows as "/home/x".
if ( "".Equals( X16 ) )
X15 = X15 + C_Color_commander.M_Computer_word() + "\x0D" + "\x0A";
if ( !"".Equals( X16 ) )
X15 = X15 + C_String_functions.M_Remove_ending ( X16 ,  C_String_functions.M_Path_sep() ) + "\x0D" + "\x0A";
}
X15 = X15 + ")" + "\x0D" + "\x0A";
}
// Tab switching entries appear only with two or more tabs, and only for tabs whose data is a
// directory. The ID carries the tab index and the label shows the path.
if ( THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count() > 1 )
{
X15 = X15 + "-" + "\x0D" + "\x0A";
for ( X17 = 0; X17 < THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count(); X17 ++ )
{
if ( !Is_none( As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj( (int)X17 ),  C_Directory.NoneObj_C_Directory.hard_link ) ) )
{
X15 = X15 + "TAB" + AL4_system.Str( (double)X17 ) + ":" + ((C_Directory)As_obj ( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj( (int)X17 ),  C_Directory.NoneObj_C_Directory.hard_link ).Obj).F_Path + "\x0D" + "\x0A";
}
}
}
// The refresh timer is switched off before either popup menu is shown.
THIS.hard_link.Obj.F_Timer_refresh.Obj.Do.M_Set_active ( false );
THIS.Do.M_popup_menu ( X15 );
}
else
{
// Button 2 anywhere except the paint status area and the tab strip opens the general menu from
// M_Common_menu.
if ( THIS.Do.M_mouse_button() == 2 && C_Geometry.M_Contains ( X18 ,  X19 ) == false )
{
THIS.hard_link.Obj.F_Timer_refresh.Obj.Do.M_Set_active ( false );
X15 = THIS.Do.M_Common_menu ();
THIS.Do.M_popup_menu ( X15 );
}
}

}
catch ( OutOfMemoryException exc_1 ){
// This method does not change Recursion_counter itself, so the check uses the depth set by the
// caller.
Any_exception( exc_1 );
if ( Recursion_counter > 1 ) throw;
}
}
finally{
X1 . Discard_struct();
X2 . Discard_struct();
X3 . Discard_struct();
X5 . Discard_struct();
X6 . Discard_struct();
X7 . Discard_struct();
X8 . Discard_struct();
X9 . Discard_struct();
// X10 holds the split partner by reference and is released by reference count, unlike the struct
// locals.
X10 .Ref_dec_hard();
X12 . Discard_struct();
X13 . Discard_struct();
X14 . Discard_struct();
X18 . Discard_struct();
X19 . Discard_struct();
}
}
}
}
