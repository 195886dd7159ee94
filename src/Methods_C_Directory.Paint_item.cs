/*
 * Paints one element of a directory panel, chosen by X_Alias. The "TABS" alias styles and
 * decorates the tab strip. Any other alias styles the table cell that the edit control is
 * currently drawing. Shared state flows through THIS: the main commander (F_Main_) supplies theme
 * colors, tabs and mouse state, and the edit table (F_Edit_) supplies the canvas and the
 * St_drawing_item describing the cell. Fields such as F_expand, F_text_ex and F_last_left carry
 * results from one call to the next, and the table path runs in passes marked by f_Before, where
 * later passes read flags that earlier ones set.
 */
using System.Collections.Generic;
using AL4;
using static AL4.AL4_system;
namespace EvviTor {
public partial class Methods_C_Directory : Methods_C_Prototype {
/// <summary>
/// Output is only canvas drawing and field updates on THIS, the tab strip and the edit table.
/// X_Alias is read only in the "TABS" comparison.
/// </summary>
public override void M_Paint_item(string X_Alias) {
// Temporary array list pool for this call. It is cleared at the start of every tab iteration,
// handed to FixAObj.new_FixAObj when the waveform polyline is built, and given back by
// release_temp_lists in the outer finally.
List<ArrayAny> X_Temp_array_l___ = AL4.ArrayAny.allocate_list_temps();
// The depth check comes before the increment and outside the try. A throw here therefore leaves
// Recursion_counter unchanged, and the finally block that decrements it never runs, so the count
// stays balanced.
if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
// From here on every exit passes through the outer finally that undoes this increment, including
// the early returns and the caught exceptions.
AL4_system.Recursion_counter+=1;
// All locals are created up front so the outer finally can release each of them whichever branch
// ran. Point and rectangle values are structures discarded there, and object links are
// reference-decremented.
long C_Item_n___ = 0;
long C_Back_color_cur___ = 0;
long C_Debt___ = 0;
long C_Back_color___ = 0;
long C_i___ = 0;
double C_Height___ = 0;
// C_Tab_rect___ is reused three ways: as the tab strip bar rectangle, as each playing tab's
// waveform area, and on the table path as a copy of the cell rectangle.
Ref_obj C_Tab_rect___ = C_Geometry.St_rect.New();
long C_Tab_i___ = 0;
Ref_obj C_My_d___ = C_Directory.NoneObj_C_Directory.hard_link;
Ref_obj C_Lp___ = C_Preview_audio.NoneObj_C_Preview_audio.hard_link;
double C_Step___ = 0;
double C_Off___ = 0;
double C_X___ = 0;
// Growable list of points for the waveform polyline. It is emptied per tab before being refilled.
DynAObjHard C_P___ = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
Ref_obj C_Zero___ = C_Geometry.St_point.New();
Ref_obj C_p1___ = C_Geometry.St_point.New();
Ref_obj C_p2___ = C_Geometry.St_point.New();
Ref_obj C_p3___ = C_Geometry.St_point.New();
Ref_obj C_p4___ = C_Geometry.St_point.New();
Ref_obj C_p5___ = C_Geometry.St_point.New();
Ref_obj C_p6___ = C_Geometry.St_point.New();
Ref_obj C_p7___ = C_Geometry.St_point.New();
Ref_obj C_p8___ = C_Geometry.St_point.New();
Ref_obj C_p9___ = C_Geometry.St_point.New();
Ref_obj C_p10___ = C_Geometry.St_point.New();
Ref_obj C_p11___ = C_Geometry.St_point.New();
Ref_obj C_p12___ = C_Geometry.St_point.New();
Ref_obj C_p13___ = C_Geometry.St_point.New();
Ref_obj C_p14___ = C_Geometry.St_point.New();
Ref_obj C_p15___ = C_Geometry.St_point.New();
Ref_obj C_p16___ = C_Geometry.St_point.New();
long C_j___ = 0;
Ref_obj C_p17___ = C_Geometry.St_point.New();
Ref_obj C_p18___ = C_Geometry.St_point.New();
Ref_obj C_p19___ = C_Geometry.St_point.New();
Ref_obj C_p20___ = C_Geometry.St_point.New();
Ref_obj C_p21___ = C_Geometry.St_point.New();
Ref_obj C_p22___ = C_Geometry.St_point.New();
Ref_obj C_p23___ = C_Geometry.St_point.New();
Ref_obj C_inflated___ = C_Geometry.St_rect.New();
// C_c___ starts as the None canvas and is set to the edit canvas only on the table path, which is
// the only path that draws with it.
Ref_obj C_c___ = C_Canvas.NoneObj_C_Canvas.hard_link;
long C_Item___ = 0;
bool C_general_dir___ = false;
long C_Lt___ = 0;
long C_sh___ = 0;
Ref_obj C_r1___ = C_Geometry.St_rect.New();
long C_fore___ = 0;
string C_text___ = "";
Ref_obj C_r___ = C_Geometry.St_rect.New();
Ref_obj C_dt___ = C_Date_time.St_date_time.New();
Ref_obj C_r_bounds_form___ = C_Geometry.St_rect.New();
Ref_obj C_po___ = C_Geometry.St_point.New();
long C_Line___ = 0;
Ref_obj C_cur_point___ = C_Geometry.St_point.New();
Ref_obj C_cur_cacher___ = C_Geometry.St_point.New();
try {
try {
// Tab strip path. It returns at the end of this block and never reaches the table cell code.
if("TABS".Equals(X_Alias)) {
// When the current tab's position differs from the remembered F_last_left by more than 0.1, the
// new position is stored and the filters panel is invalidated. Smaller differences count as no
// movement, so tiny floating differences do not trigger the invalidation.
if(C_Mathematics.M_abs(((C_Directory)(THIS.hard_link.Obj)).F_last_left - ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Tab_position(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current())) > ((double)(0.1))) {
((C_Directory)(THIS.hard_link.Obj.write)).F_last_left = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Tab_position(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current());
((C_Paintbox)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Filters_panel.Obj)).Do.M_Invalidate_all();
}
// Index of the current tab. It is used below as the slot in the F_Highlight flag list.
C_Item_n___ = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current();
// F_Drawing_tab acts as a phase marker: -1 copies the current tab's highlight flag into
// F_highlight_current, -2 writes F_highlight_current back into that slot, and any other value
// touches neither. The bold flag set after this block is true only when the current tab's data
// object is this very directory instance, by reference comparison.
if(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Drawing_tab == ((long)(-1))) {
((C_Directory)(THIS.hard_link.Obj.write)).F_highlight_current = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Highlight.get_bool(((int)(C_Item_n___)));
} else if(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Drawing_tab == ((long)(-2))) {
((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj.write)).F_Highlight.set_bool(((int)(C_Item_n___)), ((C_Directory)(THIS.hard_link.Obj)).F_highlight_current);
}
((C_Font)(((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = (((object)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Data_.get_obj(((int)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current()))).Obj)) == ((object)(THIS.hard_link.Obj)));
// Base color for the tab, replaced by a second fixed value when the commander's F_Dark is set. It
// is the mix partner for depths 1 to 14 below.
C_Back_color_cur___ = 4294967295;
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Dark){
C_Back_color_cur___ = 4278190080;
}
// With F_Use_unique_colors the tab background comes from M_Unique_color of the directory path.
// Otherwise it is picked by the depth of the path.
if(((C_Directory)(THIS.hard_link.Obj)).F_Use_unique_colors) {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Unique_color(((C_Directory)(THIS.hard_link.Obj)).F_Path);
} else {
// Depth is the number of path separators left after one trailing separator is removed. Example
// with separator "/": "/home/user/" becomes "/home/user", which holds 2 separators, so case 2 is
// chosen.
C_Debt___ = (((long)(C_String_functions.M_Count_char(C_String_functions.M_Remove_ending(((C_Directory)(THIS.hard_link.Obj)).F_Path, C_String_functions.M_Path_sep()), C_String_functions.M_Path_sep()))));
// Only depths 0 to 15 enter the switch, and depth 0 has no case, so C_Back_color___ is assigned
// only for depths 1 to 15.
if(C_Debt___ <= ((long)(15)) && C_Debt___ >= ((long)(0))) {
// Cases 1 to 7 each mix one of seven fixed colors with the base color. Cases 8 to 14 take the same
// seven mixes in the same order and mix each once more with one shared fixed value. Case 15 uses a
// single fixed value. Every result passes through M_Themed_back.
switch ((int)C_Debt___) {
case 1:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4278190335, C_Back_color_cur___));
break;
case 2:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4281571839, C_Back_color_cur___));
break;
case 3:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4278255615, C_Back_color_cur___));
break;
case 4:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4278255360, C_Back_color_cur___));
break;
case 5:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4294967040, C_Back_color_cur___));
break;
case 6:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4294901760, C_Back_color_cur___));
break;
case 7:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(4294902015, C_Back_color_cur___));
break;
case 8:
// Same first mix as case 1, then mixed again with the second constant shared by cases 8 to 14.
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4278190335, C_Back_color_cur___), 4290822336));
break;
case 9:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4281571839, C_Back_color_cur___), 4290822336));
break;
case 10:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4278255615, C_Back_color_cur___), 4290822336));
break;
case 11:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4278255360, C_Back_color_cur___), 4290822336));
break;
case 12:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4294967040, C_Back_color_cur___), 4290822336));
break;
case 13:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4294901760, C_Back_color_cur___), 4290822336));
break;
case 14:
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.M_Mix(4294902015, C_Back_color_cur___), 4290822336));
break;
case 15:
// Depth 15 ignores the base color and F_Dark, apart from whatever M_Themed_back applies.
C_Back_color___ = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(4282400832);
break;
}
}
// A depth of 0 leaves the canvas background as it already was.
if(C_Debt___ > ((long)(0))) {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Background = C_Back_color___;
}
}
// When this directory is the commander's current prototype, its tab is flagged as highlighted, the
// background computed above is saved as the highlight color, and the background is replaced by a
// themed foreground value. While the menu is active, the tab is unflagged and given a fixed
// highlight color. Otherwise every tab's flag is cleared.
if((((object)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Current_proto().Obj))) == ((object)(THIS.hard_link.Obj))) {
((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj.write)).F_Highlight.set_bool(((int)(C_Item_n___)), true);
((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj.write)).F_Color_highlight = ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Background;
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(4294967295);
} else if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Menu_active) {
((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj.write)).F_Highlight.set_bool(((int)(C_Item_n___)), false);
((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj.write)).F_Color_highlight = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(4278190335);
} else {
// The loop bound is Count - 1 + 1, that is Count, so indices 0 to Count - 1 are visited and an
// empty tab set runs no iterations. The later loops use the same bound pattern.
long X_to_1 = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Count() - 1;
X_to_1 = X_to_1 + 1;
for(
C_i___ = 0;
C_i___ < X_to_1;
C_i___++) {
((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj.write)).F_Highlight.set_bool(((int)(C_i___)), false);
}
}
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(4278190080);
// In the -2 phase with unique colors, a bar in the unique color is painted across the current tab.
// It starts three quarters down the strip height and is as tall as the strip. Example: a 24-pixel
// strip gives a rectangle at y = 24 - 6 = 18 with height 24.
if(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Drawing_tab == ((long)(-2)) && ((C_Directory)(THIS.hard_link.Obj)).F_Use_unique_colors) {
C_Height___ = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Height();
// An Object_assign_hard of a freshly produced value is followed by Ref_dec_hard on the target,
// here and throughout the method. Keep that pairing when adding similar assignments.
AL4.AL4_object.Object_assign_hard(ref C_Tab_rect___, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Loc, C_Geometry.M_Pt(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Tab_position(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current()) , C_Height___ - AL4.AL4_system.Safe_div(C_Height___ , ((double)(4)))).Obj);
((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Width = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Tab_width(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current());
((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Height = C_Height___;
// Shrinks the bar through M_Inflate with -1 horizontally and 0 vertically before drawing.
AL4.AL4_object.Object_assign_hard(ref C_Tab_rect___, C_Geometry.M_Inflate(C_Tab_rect___, ((double)(-1)), 0).Obj);
C_Tab_rect___.Ref_dec_hard();
// Background and foreground are saved and restored in nested finally blocks, so the canvas colors
// come back even if M_Rect throws. Foreground is set to the same unique color as the background
// before M_Rect is called.
long X_Back_hold_1 = ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Background;
try {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Unique_color(((C_Directory)(THIS.hard_link.Obj)).F_Path);
long X_Fore_hold_2 = ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Foreground;
try {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Background;
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).Do.M_Rect(C_Tab_rect___);
} finally {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Foreground = X_Fore_hold_2;
}
} finally {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Background = X_Back_hold_1;
}
}
// Also in the -2 phase, a waveform is drawn over a tab whose directory holds the file of that
// directory's last audio preview, while that preview is playing.
if(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Drawing_tab == ((long)(-2))) {
long X_to_2 = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Data_.Count - 1;
X_to_2 = X_to_2 + 1;
for(
C_Tab_i___ = ((long)(0));
C_Tab_i___ < X_to_2;
C_Tab_i___++) {
// Temp arrays from the previous iteration are released before this one may create more.
AL4.ArrayAny.clear_list_temps(X_Temp_array_l___);
// As_obj is given the None object of the expected type as its fallback, both for the tab data and
// for its preview.
AL4.AL4_object.Object_assign_hard(ref C_My_d___, AL4.AL4_system.As_obj(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Data_.get_obj(((int)(C_Tab_i___))) , C_Directory.NoneObj_C_Directory.hard_link).Obj);
AL4.AL4_object.Object_assign_hard(ref C_Lp___, AL4.AL4_system.As_obj(((C_Directory)(C_My_d___.Obj)).F_Last_preview_ , C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj);
// Compares the folder part of the preview's path with the tab directory's path through like_str,
// and also requires M_Is_playing.
if(AL4.AL4_system.like_str(C_File_path.M_Extract_path(((C_Preview_audio)(C_Lp___.Obj)).F_Path) , ((C_Directory)(C_My_d___.Obj)).F_Path) && ((C_Preview_audio)(C_Lp___.Obj)).Do.M_Is_playing()) {
C_Height___ = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Height();
AL4.AL4_object.Object_assign_hard(ref C_Tab_rect___, C_Geometry.St_rect.New().Obj);
// Waveform area: starts at the tab's left edge at y = 2, is as wide as the tab, and is the strip
// height minus 4 tall. A 24-pixel strip gives a band from y = 2 to y = 22.
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Loc, C_Geometry.M_Pt(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Tab_position(C_Tab_i___) , ((double)(2))).Obj);
((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Width = ((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Tab_width(C_Tab_i___);
((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Height = C_Height___ - ((double)(4));
// Step is 1/64 of the tab width, and one wave period spans 16 steps, a quarter of the width.
// Example: width 128 gives step 2 and a 32-pixel period.
C_Step___ = AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Width , ((double)(64)));
// M_calc_offset is scaled by -1/100 of the width, which moves the start to the left. With width
// 128, an offset of 50 gives -64, so the wave begins half a tab left of the tab's edge.
C_Off___ = THIS.Do.M_calc_offset();
C_Off___ = C_Off___ * AL4.AL4_system.Safe_div(-((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Width , ((double)(100)));
C_X___ = C_Geometry.M_Left(C_Tab_rect___) + C_Off___;
// Empties the point list before this tab's wave is built; the range 0 to int.MaxValue covers every
// element.
C_P___.Delete_range_struc(((long)(0)) , 2147483647);
// Point 0 sits on the vertical middle of the band. Points 1 to 16 follow at x + k*step: the wave
// reaches the top at point 4, returns to the middle at point 8, reaches the bottom at point 12 and
// ends back on the middle at point 16.
AL4.AL4_object.Object_assign_hard(ref C_Zero___, C_Geometry.M_Pt(C_X___ , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2)))).Obj);
C_Zero___.Ref_dec_hard();
// A clone is added, so the list keeps its own copy while the named point is discarded in the
// finally.
C_P___.Add(((AL4.Structure_any)(C_Zero___.Obj)).Clone());
// Points 1 and 7 lie 22% of the band height above the middle, and points 2 and 6 lie 35% above it.
// Points 9 and 15, and 10 and 14, mirror them below the middle.
AL4.AL4_object.Object_assign_hard(ref C_p1___, C_Geometry.M_Pt(C_X___ + C_Step___ , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.22))).Obj);
C_p1___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p1___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p2___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(2)) , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.35))).Obj);
C_p2___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p2___.Obj)).Clone());
// Points 3 and 5 sit 5% of the height below the top, flanking the peak at point 4. Points 11 and
// 13 mirror them 5% above the bottom.
AL4.AL4_object.Object_assign_hard(ref C_p3___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(3)) , C_Geometry.M_Top(C_Tab_rect___) + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.05))).Obj);
C_p3___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p3___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p4___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(4)) , C_Geometry.M_Top(C_Tab_rect___)).Obj);
C_p4___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p4___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p5___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(5)) , C_Geometry.M_Top(C_Tab_rect___) + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.05))).Obj);
C_p5___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p5___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p6___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(6)) , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.35))).Obj);
C_p6___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p6___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p7___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(7)) , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.22))).Obj);
C_p7___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p7___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p8___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(8)) , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2)))).Obj);
C_p8___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p8___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p9___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(9)) , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.22))).Obj);
C_p9___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p9___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p10___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(10)) , C_Geometry.M_Top(C_Tab_rect___) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.35))).Obj);
C_p10___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p10___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p11___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(11)) , C_Geometry.M_Bottom(C_Tab_rect___) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.05))).Obj);
C_p11___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p11___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p12___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(12)) , C_Geometry.M_Bottom(C_Tab_rect___)).Obj);
C_p12___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p12___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p13___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(13)) , C_Geometry.M_Bottom(C_Tab_rect___) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.05))).Obj);
C_p13___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p13___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p14___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(14)) , C_Geometry.M_Bottom(C_Tab_rect___) - AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.35))).Obj);
C_p14___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p14___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p15___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(15)) , C_Geometry.M_Bottom(C_Tab_rect___) - AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.22))).Obj);
C_p15___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p15___.Obj)).Clone());
AL4.AL4_object.Object_assign_hard(ref C_p16___, C_Geometry.M_Pt(C_X___ + C_Step___ * ((double)(16)) , C_Geometry.M_Bottom(C_Tab_rect___) - AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2)))).Obj);
C_p16___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p16___.Obj)).Clone());
// Each of the seven loops appends, for every existing point after index 0, a point one step right
// of the current last point with that earlier point's y, so the pattern repeats. The bound is
// fixed before the loop while the list grows during it. The 17 points become 33, 65, 129, 257,
// 513, 1025 and finally 2049: 2048 steps, or 32 tab widths.
long X_to_3 = C_P___.Count - 1;
X_to_3 = X_to_3 + 1;
for(
C_j___ = 1;
C_j___ < X_to_3;
C_j___++) {
// Running j from 1 up to the fixed bound copies the y values in order. Each new segment therefore
// starts one step after the old last point and repeats the pattern from its first rising point.
AL4.AL4_object.Object_assign_hard(ref C_p17___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p17___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p17___.Obj)).Clone());
}
long X_to_4 = C_P___.Count - 1;
X_to_4 = X_to_4 + 1;
for(
C_j___ = 1;
C_j___ < X_to_4;
C_j___++) {
AL4.AL4_object.Object_assign_hard(ref C_p18___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p18___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p18___.Obj)).Clone());
}
long X_to_5 = C_P___.Count - 1;
X_to_5 = X_to_5 + 1;
for(
C_j___ = 1;
C_j___ < X_to_5;
C_j___++) {
AL4.AL4_object.Object_assign_hard(ref C_p19___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p19___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p19___.Obj)).Clone());
}
long X_to_6 = C_P___.Count - 1;
X_to_6 = X_to_6 + 1;
for(
C_j___ = 1;
C_j___ < X_to_6;
C_j___++) {
AL4.AL4_object.Object_assign_hard(ref C_p20___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p20___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p20___.Obj)).Clone());
}
long X_to_7 = C_P___.Count - 1;
X_to_7 = X_to_7 + 1;
for(
C_j___ = 1;
C_j___ < X_to_7;
C_j___++) {
AL4.AL4_object.Object_assign_hard(ref C_p21___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p21___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p21___.Obj)).Clone());
}
long X_to_8 = C_P___.Count - 1;
X_to_8 = X_to_8 + 1;
for(
C_j___ = 1;
C_j___ < X_to_8;
C_j___++) {
AL4.AL4_object.Object_assign_hard(ref C_p22___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p22___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p22___.Obj)).Clone());
}
long X_to_9 = C_P___.Count - 1;
X_to_9 = X_to_9 + 1;
for(
C_j___ = 1;
C_j___ < X_to_9;
C_j___++) {
AL4.AL4_object.Object_assign_hard(ref C_p23___, C_Geometry.M_Pt(((C_Geometry.St_point)(C_P___.get_obj(C_P___.Count - 1).Obj)).f_X + C_Step___ , ((C_Geometry.St_point)(C_P___.get_obj(((int)(C_j___))).Obj)).f_Y).Obj);
C_p23___.Ref_dec_hard();
C_P___.Add(((AL4.Structure_any)(C_p23___.Obj)).Clone());
}
// For a tab other than the current one, the area is narrowed with M_Inflate by minus half its
// height and then moved right by half its height. A tab with a lower index than the current one is
// then also shifted left by 0.6 of the height.
if(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current() != C_Tab_i___) {
AL4.AL4_object.Object_assign_hard(ref C_inflated___, C_Geometry.M_Inflate(C_Tab_rect___ , AL4.AL4_system.Safe_div(-((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) , 0).Obj);
C_inflated___.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref C_Tab_rect___, C_Geometry.M_Offset_rectangle_or_point(C_inflated___ , AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height , ((double)(2))) , 0).Obj);
C_Tab_rect___.Ref_dec_hard();
}
if(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).Do.M_Current() > C_Tab_i___) {
AL4.AL4_object.Object_assign_hard(ref C_Tab_rect___, C_Geometry.M_Offset_rectangle_or_point(C_Tab_rect___ , -((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height * ((double)(0.6)) , 0).Obj);
C_Tab_rect___.Ref_dec_hard();
}
// The canvas clip is set to the waveform area, so only the part of the long polyline inside it
// shows. The clip is restored in the finally.
Ref_obj X_Clip_hold_3 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Clip_hold_3, ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Clip.Obj);
try {
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Clip , ((AL4.Structure_any)(C_Tab_rect___.Obj)).Clone().Obj);
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Clip.Ref_dec_hard();
// The polyline over indices 0 to Count - 1 is drawn in a fixed foreground color, and the previous
// foreground is restored afterwards.
long X_Fore_hold_4 = ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).F_Foreground;
try {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Foreground = 4294901760;
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj)).Do.M_Poly(AL4.FixAObj.new_FixAObj(X_Temp_array_l___ , C_P___ , ((long)(0)) , C_P___.Count - 1 ) , false);
} finally {
((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Foreground = X_Fore_hold_4;
}
// The loop stops after the first playing tab it draws. The enclosing finally still restores the
// clip when the break leaves the try.
break;
} finally {
// Runs on every exit from the try, including the break.
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(((C_Paint_tabs)(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Tabs.Obj)).F_Canvas.Obj.write)).F_Clip , X_Clip_hold_3.Obj);
}
}
}
}
// Tab strip work ends here; the rest of the method handles table cells.
return ;
}
// F_top_drawing_rect is captured from the first cell drawn while its width is not positive, and is
// kept after that.
if(((C_Geometry.St_rect)(((C_Directory)(THIS.hard_link.Obj)).F_top_drawing_rect.Obj)).f_Width <= ((double)(0))) {
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)(THIS.hard_link.Obj.write)).F_top_drawing_rect , ((AL4.Structure_any)(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Rect.Obj)).Clone().Obj);
((C_Directory)(THIS.hard_link.Obj)).F_top_drawing_rect.Ref_dec_hard();
}
// Table drawing uses the edit control's canvas, clipped to the cell rectangle, with a font size
// five below the line height. A 20-pixel line gives size 15.
AL4.AL4_object.Object_assign_hard(ref C_c___ , ((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(C_c___.Obj.write)).F_Clip , ((AL4.Structure_any)(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Rect.Obj)).Clone().Obj);
((C_Canvas)(C_c___.Obj)).F_Clip.Ref_dec_hard();
((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj.write)).F_Size = ((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Line_height - ((double)(5));
// f_Item is a row in the filtered view. F_Filtered maps it to an index into F_Cat, and an entry
// whose name ends in the path separator counts as a directory.
C_Item___ = ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Item;
C_general_dir___ = C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___)))))), ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___)))))).Length - ((int)(1))));
// In compact view, the f_Before pass raises f_Erase_r, and rows flow through columns of
// M_Lines_p() lines each, so the column shifts the item index. With 30 lines per column, row 5 of
// column 2 becomes item 5 + 2*30 = 65, and the directory test is redone for that item.
if(((C_Directory)(THIS.hard_link.Obj)).F_Compact_view) {
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before) {
((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj.write)).f_Erase_r = true;
}
C_Lt___ = THIS.Do.M_Lines_p();
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column > ((long)(0))) {
C_Item___ = C_Item___ + ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column * C_Lt___;
C_general_dir___ = C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___)))))), ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___)))))).Length - ((int)(1))));
}
// Colors are set from the filtered entry index, and the foreground also depends on whether the
// entry is a directory.
THIS.Do.M_set_foreground(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))) , C_general_dir___);
THIS.Do.M_set_background(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))));
// M_calc_percents runs only on the f_Before pass in compact view when the commander's
// F_Store_time_used is set. Diagonals follow only when F_highlight_recent is also set.
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before && ((C_Directory)(THIS.hard_link.Obj)).F_Compact_view && ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Store_time_used) {
THIS.Do.M_calc_percents(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))));
if(((C_Directory)(THIS.hard_link.Obj)).F_highlight_recent) {
THIS.Do.M_colors_selected(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))));
THIS.Do.M_draw_diagonals(((C_Directory)(THIS.hard_link.Obj)).F_inverted_colors);
}
}
} else if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Item < ((long)(0)) && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column == ((long)(0))) {
((C_Directory)(THIS.hard_link.Obj.write)).F_expand = false;
} else if(!((C_Directory)(THIS.hard_link.Obj)).F_Compact_view && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column == ((long)(2))) {
// The branch before this one resets F_expand on the header row's column-0 f_Before pass. Here, in
// detailed view, column 2, the font shrinks by the entry's f_Size: below 1024 to 0.6, below 102400
// to 0.75, below 10485760 to 0.9, otherwise unchanged. Example: font size 15 with f_Size 50000
// gives 11.25.
C_sh___ = ((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Item)));
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Item >= ((long)(0))) {
if(((C_File_path.St_file_detail)(((C_Directory)(THIS.hard_link.Obj)).F_Det.get_obj(((int)(C_sh___))).Obj)).f_Size < ((double)(1024))) {
((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj.write)).F_Size = ((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj)).F_Size * ((double)(0.6));
} else if(((C_File_path.St_file_detail)(((C_Directory)(THIS.hard_link.Obj)).F_Det.get_obj(((int)(C_sh___))).Obj)).f_Size < ((double)(102400))) {
((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj.write)).F_Size = ((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj)).F_Size * ((double)(0.75));
} else if(((C_File_path.St_file_detail)(((C_Directory)(THIS.hard_link.Obj)).F_Det.get_obj(((int)(C_sh___))).Obj)).f_Size < ((double)(10485760))) {
((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj.write)).F_Size = ((C_Font)(((C_Canvas)(C_c___.Obj)).F_Font.Obj)).F_Size * ((double)(0.9));
}
}
}
// A negative item is the header row. It gets fixed themed colors and a rectangle inflated by
// -M_Pixels(1) horizontally. Its shadow offset is half a pixel when the commander's scale is below
// 1 and one pixel otherwise.
if(C_Item___ < ((long)(0))) {
((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(4294967295);
((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(4282400832);
AL4.AL4_object.Object_assign_hard(ref C_r1___, C_Geometry.M_Inflate(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Rect , C_AL4_form.M_Pixels(((double)(-1))) , 0).Obj);
C_r1___.Ref_dec_hard();
((C_Canvas)(C_c___.Obj)).Do.M_Rect(C_r1___);
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Shadow = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(4278190080);
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale < ((double)(1))) {
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Offset_shadow = C_AL4_form.M_Pixels(((double)(0.5)));
} else {
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Offset_shadow = C_AL4_form.M_Pixels(((double)(1)));
}
} else if(!C_general_dir___) {
((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Color_by_ext(C_String_functions.M_Lower(C_String_functions.M_Remove_starting(C_File_path.M_Ext(((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))))))) , ".")));
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Offset_shadow = ((double)(0));
} else {
// Directories get the same shadow offset rule as the header row and the F_Highlight_dir color,
// optionally grayscaled. Files, in the branch above, take their color from M_Color_by_ext of the
// extension with a leading "." removed and lowercased, and get no shadow offset. If M_Ext gives
// ".JPG", the lookup key is "jpg".
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale < ((double)(1))) {
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Offset_shadow = C_AL4_form.M_Pixels(((double)(0.5)));
} else {
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Offset_shadow = C_AL4_form.M_Pixels(((double)(1)));
}
((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Highlight_dir;
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Grayscale_fore) {
((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj.write)).F_Foreground = C_Color_commander.M_grayscale(((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj)).F_Foreground);
}
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Shadow = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(4278190080);
}
((C_Font)(((C_Canvas)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = C_general_dir___ && ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Bold_dir || ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_All_bold;
// The bold flag set just above applies when F_All_bold is set, or when a directory meets
// F_Bold_dir, since && binds tighter than ||. C_fore___ is read only after M_colors_selected, so
// it holds the final selection-adjusted color.
THIS.Do.M_colors_selected(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))));
C_fore___ = ((C_Canvas)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Canvas.Obj)).F_Foreground;
// With unique colors, the cell's right background uses the directory's unique color.
if(((C_Directory)(THIS.hard_link.Obj)).F_Use_unique_colors) {
((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj.write)).f_Background_right = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Unique_color(((C_Directory)(THIS.hard_link.Obj)).F_Path);
}
// C_Tab_rect___ now holds a copy of the cell rectangle. In compact view it also becomes the clip.
AL4.AL4_object.Object_assign_hard(ref C_Tab_rect___ , ((AL4.Structure_any)(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Rect.Obj)).Clone().Obj);
C_Tab_rect___.Ref_dec_hard();
if(((C_Directory)(THIS.hard_link.Obj)).F_Compact_view) {
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(C_c___.Obj.write)).F_Clip , ((AL4.Structure_any)(C_Tab_rect___.Obj)).Clone().Obj);
((C_Canvas)(C_c___.Obj)).F_Clip.Ref_dec_hard();
}
// Hover handling on the f_Before pass for the row F_last_mouse_line. Compact view records the
// entry name in F_text_ex. Detailed view, column 0, measures the first string of F_Current_row,
// and when it is wider than the cell it widens the rectangle to the client width and records it in
// F_r_expand. It also stores the foreground in F_ex_fore and the full entry name in F_text_ex,
// sets F_expand, and clears F_Current_row.
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before && C_Item___ == ((C_Directory)(THIS.hard_link.Obj)).F_last_mouse_line && C_Item___ >= ((long)(0))) {
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column == ((long)(0)) || ((C_Directory)(THIS.hard_link.Obj)).F_Compact_view) {
if(((C_Directory)(THIS.hard_link.Obj)).F_Compact_view) {
C_text___ = ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))))));
((C_Directory)(THIS.hard_link.Obj.write)).F_text_ex = C_text___;
} else {
C_text___ = ((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Current_row.get_str(0);
AL4.AL4_object.Object_assign_hard(ref C_r___ , ((C_Canvas)(C_c___.Obj)).Do.M_Measure(C_text___).Obj);
C_r___.Ref_dec_hard();
if(((C_Geometry.St_rect)(C_r___.Obj)).f_Width > ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Width) {
((C_Directory)(THIS.hard_link.Obj.write)).F_expand = true;
((C_Geometry.St_rect)(C_Tab_rect___.Obj.write)).f_Width = ((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).Do.M_Client_width() - C_Geometry.M_Left(C_Tab_rect___);
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)(THIS.hard_link.Obj.write)).F_r_expand , ((AL4.Structure_any)(C_Tab_rect___.Obj)).Clone().Obj);
((C_Directory)(THIS.hard_link.Obj)).F_r_expand.Ref_dec_hard();
((C_Directory)(THIS.hard_link.Obj.write)).F_ex_fore = C_fore___;
((C_Directory)(THIS.hard_link.Obj.write)).F_text_ex = ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___))))));
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Current_row.Clear();
}
}
}
}
// The current time, the form bounds and the mouse position are taken once for the tests below.
AL4.AL4_object.Object_assign_hard(ref C_dt___, C_Date_time.M_Now().Obj);
C_dt___.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref C_r_bounds_form___, ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Bounds().Obj);
C_r_bounds_form___.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref C_po___, C_Form.M_Mouse_cur().Obj);
C_po___.Ref_dec_hard();
// While the mouse button is held in the editor or on the scroll area, drawing stops here once more
// than 600 ms have passed since the press. This skips the hover stripes and the remaining
// coloring, and the outer finally still runs.
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Mouse_down_in_editor.get_bool(((int)(C_Enums.En_mouse_down.Editor))) || ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Mouse_down_in_editor.get_bool(((int)(C_Enums.En_mouse_down.Scroll)))){
if(C_Date_time.M_Milliseconds_diff(C_dt___, ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Time_down_mouse) > ((double)(600))) {
return ;
}
}
// Hover stripes are drawn on the pass after f_Before, for the hovered row, when no expansion is
// active and the mouse lies inside the form bounds. They are clipped to the cell and drawn in a
// fixed color, and both the clip and the color are restored in finally blocks.
if(!((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before && ((long)(0)) <= C_Item___ && C_Item___ == ((C_Directory)(THIS.hard_link.Obj)).F_last_mouse_line && !((C_Directory)(THIS.hard_link.Obj)).F_expand && C_Geometry.M_Contains(C_r_bounds_form___ , C_po___)){
Ref_obj X_Clip_hold_5 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Clip_hold_5, ((C_Canvas)(C_c___.Obj)).F_Clip.Obj);
try {
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(C_c___.Obj.write)).F_Clip , ((AL4.Structure_any)(C_Tab_rect___.Obj)).Clone().Obj);
((C_Canvas)(C_c___.Obj)).F_Clip.Ref_dec_hard();
long X_Fore_hold_6 = ((C_Canvas)(C_c___.Obj)).F_Foreground;
try {
((C_Canvas)(C_c___.Obj.write)).F_Foreground = 4290822336;
// The line count is truncate(width + height + 2) / 4 + 1, with lines four pixels apart. A 100 by
// 20 cell gives 122 / 4 = 30, plus 1, so 31 lines. The lines start height pixels left of the cell,
// so the first ones enter from its lower-left corner.
long X_to_7b = AL4.AL4_system.Safe_div_int(((long)(System.Math.Truncate(((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Width + ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height + ((double)(2))))) , 4);
X_to_7b = X_to_7b + ((long)(1));
for(
C_Line___ = ((long)(0));
C_Line___ < X_to_7b;
C_Line___++) {
// Bottom end of line k. Its top end below is height pixels further right over a rise of height, so
// each stripe leans at 45 degrees.
AL4.AL4_object.Object_assign_hard(ref C_cur_point___, C_Geometry.M_Pt(C_Geometry.M_Left(C_Tab_rect___) - ((C_Geometry.St_rect)(C_Tab_rect___.Obj)).f_Height + C_Line___ * 4 , C_Geometry.M_Bottom(C_Tab_rect___)).Obj);
C_cur_point___.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref C_cur_cacher___, C_Geometry.M_Pt(C_Geometry.M_Left(C_Tab_rect___) + C_Line___ * 4 , C_Geometry.M_Top(C_Tab_rect___)).Obj);
C_cur_cacher___.Ref_dec_hard();
((C_Canvas)(C_c___.Obj)).Do.M_Line(C_cur_point___ , C_cur_cacher___);
}
} finally {
((C_Canvas)(C_c___.Obj.write)).F_Foreground = X_Fore_hold_6;
}
} finally {
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(C_c___.Obj.write)).F_Clip , X_Clip_hold_5.Obj);
}
} else if(!((C_Directory)(THIS.hard_link.Obj)).F_Compact_view && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before && ((C_Directory)(THIS.hard_link.Obj)).F_highlight_recent && !((C_Cached_dir)(((C_Directory)(THIS.hard_link.Obj)).F_scan_dir.Obj)).Do.M_Is_network_addr(((C_Directory)(THIS.hard_link.Obj)).F_Path)){
THIS.Do.M_draw_diagonals(((C_Directory)(THIS.hard_link.Obj)).F_inverted_colors);
}
// Directory entries in column 1 or later get unique-color backgrounds in detailed view on the
// f_Before pass. The header row uses the color of the parent path: the trailing separator is
// removed, then M_Extract_path is applied. Data rows use the color of F_Path plus the entry name,
// with F_Highlight_dir as foreground and a themed shadow.
if(!((C_Directory)(THIS.hard_link.Obj)).F_Compact_view && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Before && ((C_Directory)(THIS.hard_link.Obj)).F_Use_unique_colors && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column >= ((long)(1)) && C_String_functions.M_Ending(((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___)))))) , C_String_functions.M_Path_sep())) {
if(((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Item < ((long)(0))) {
((C_Canvas)(C_c___.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Unique_color(C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(((C_Directory)(THIS.hard_link.Obj)).F_Path , C_String_functions.M_Path_sep())));
} else {
((C_Canvas)(C_c___.Obj.write)).F_Foreground = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Highlight_dir;
((C_Paint_table)(((C_Prototype)(THIS.hard_link.Obj)).F_Edit_.Obj.write)).F_Shadow = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(4278190080);
((C_Canvas)(C_c___.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Unique_color(((C_Directory)(THIS.hard_link.Obj)).F_Path + ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(((int)(((C_Directory)(THIS.hard_link.Obj)).F_Filtered.get_int(((int)(C_Item___)))))));
// F_inverted_colors swaps the roles: the unique color moves to the foreground and F_Highlight_dir
// to the background. The grayscale options then apply to whichever color ends up in each slot.
if(((C_Directory)(THIS.hard_link.Obj)).F_inverted_colors) {
((C_Canvas)(C_c___.Obj.write)).F_Foreground = ((C_Canvas)(C_c___.Obj)).F_Background;
((C_Canvas)(C_c___.Obj.write)).F_Background = ((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Highlight_dir;
}
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Grayscale_fore) {
((C_Canvas)(C_c___.Obj.write)).F_Foreground = C_Color_commander.M_grayscale(((C_Canvas)(C_c___.Obj)).F_Foreground);
}
if(((C_Color_commander)(((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Grayscale_back) {
((C_Canvas)(C_c___.Obj.write)).F_Background = C_Color_commander.M_grayscale(((C_Canvas)(C_c___.Obj)).F_Background);
}
}
} else if(!((C_Directory)(THIS.hard_link.Obj)).F_Compact_view && !((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Fill && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(((C_Directory)(THIS.hard_link.Obj)).F_Edit_.Obj)).F_Drawing.Obj)).f_Column == ((long)(1))) {
// In detailed view, column 1, when f_Fill is false, the clip is replaced with a newly created
// St_rect, and this method does not restore it.
AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)(C_c___.Obj.write)).F_Clip , C_Geometry.St_rect.New().Obj);
}
} catch(System.OutOfMemoryException X_Ex_2){
// Out of memory is reported through Any_exception. A nested call, with the counter above 1,
// rethrows so the calling level sees the exception, while the outermost call swallows it and
// returns.
AL4.AL4_system.Any_exception(X_Ex_2);
if(AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return ;
} catch(AL4.TooDeepRecursionException X_Ex_3){
// Too-deep recursion raised by a deeper call is handled the same way: it is reported, rethrown
// while nested, and ends quietly at the outermost level.
AL4.AL4_system.Any_exception(X_Ex_3);
if(AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return ;
}
} finally {
// Undoes the increment made on entry. The lines after it release every local, so no reference or
// structure outlives the call, whichever branch returned.
AL4_system.Recursion_counter-=1;
// Structures are discarded with Discard_struct, and object links are dropped with Ref_dec_hard. A
// local added above needs a matching line here.
C_Tab_rect___.Discard_struct();
C_My_d___.Ref_dec_hard();
C_Lp___.Ref_dec_hard();
// Empties the point list, which holds clones of the named points.
C_P___.Clear();
C_Zero___.Discard_struct();
C_p1___.Discard_struct();
C_p2___.Discard_struct();
C_p3___.Discard_struct();
C_p4___.Discard_struct();
C_p5___.Discard_struct();
C_p6___.Discard_struct();
C_p7___.Discard_struct();
C_p8___.Discard_struct();
C_p9___.Discard_struct();
C_p10___.Discard_struct();
C_p11___.Discard_struct();
C_p12___.Discard_struct();
C_p13___.Discard_struct();
C_p14___.Discard_struct();
C_p15___.Discard_struct();
C_p16___.Discard_struct();
C_p17___.Discard_struct();
C_p18___.Discard_struct();
C_p19___.Discard_struct();
C_p20___.Discard_struct();
C_p21___.Discard_struct();
C_p22___.Discard_struct();
C_p23___.Discard_struct();
C_inflated___.Discard_struct();
C_c___.Ref_dec_hard();
C_r1___.Discard_struct();
C_r___.Discard_struct();
C_dt___.Discard_struct();
C_r_bounds_form___.Discard_struct();
C_po___.Discard_struct();
C_cur_point___.Discard_struct();
C_cur_cacher___.Discard_struct();
// Returns the temporary list pool taken on entry.
AL4.ArrayAny.release_temp_lists(X_Temp_array_l___);
}
}
}
}
