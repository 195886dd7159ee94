/*
 * Decides how one row of a directory listing looks and what text it holds, for the entry at index
 * X_i of the path list F_Cat and its detail record in F_Det. M_calc_percents turns creation times
 * into a brightness value from 0 to 100 and sets diagonal, shadow and background colors from it.
 * M_colors_selected picks the name color by extension or directory status and inverts colors for
 * selected rows, while M_get_line_1 fills F_Current_row with name, extension, size and a shortened
 * date cell. The three methods share state through fields of THIS.hard_link.Obj and the paint
 * table in F_Edit_, and each of them treats a trailing path separator as the mark of a directory.
 * The creation-time range in F_minimal_time and F_maximal_time is cached across calls until
 * F_minimal_time is reset to a non-positive value.
 */
namespace EvviTor
{
using System;

public partial class Methods_C_Directory : Methods_C_Prototype
{

/// <summary>
/// Computes F_Percents for entry X_i from where its creation time falls between the newest and
/// oldest creation times of the loaded entries, with the newest getting 100. Only a positive result
/// sets diagonal colors and shadow on the paint table. Timestamps are ignored, leaving 0, when the
/// setting is off, the path is a network address, no item is being drawn, or the creation and
/// modification comparison fails.
/// </summary>
public virtual void M_calc_percents( long X_i )
{
// Just to store whether input path ends with path separator or not.
string L_s = "";
// True when the entry ends with the path separator; it selects the directory shadow color later
// and keeps a directory's shadow offset when no highlight applies.
bool L_b = false;

// Whether the time stamps and internet address should be
// also considered when deciding the brightness of the object.
bool L_use_time;
// Every date holder is created before the try so the finally block can discard all of them,
// whichever branch ran.
AL4.Ref_obj L_date_created = C_Date_time.St_date_time.New();



AL4.Ref_obj L_date_modified = C_Date_time.St_date_time.New();

long L_i = 0;
AL4.Ref_obj L_minimal_is_min_now = C_Date_time.St_date_time.New();
double L_duration = 0;
double L_from_minimal;
AL4.Ref_obj L_date_current = C_Date_time.St_date_time.New();

double L_a;

bool L_hide_diag = false;

try {
// Reset colors to default.
THIS.hard_link.Obj.write.F_Background_main = ((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).F_Background;
// Starting from 0 means any rule below that turns timestamps off leaves the row unhighlighted.
THIS.hard_link.Obj.write.F_Percents = 0;

      // Pick the path from index i.
      L_s = THIS.hard_link.Obj.F_Cat.get_str((int)(X_i));
L_b = C_String_functions.M_Ending(L_s, C_String_functions.M_Path_sep());

// Whether the time stamps and internet address should be
// also considered when deciding the brightness of the object.
L_use_time = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Store_time_used;

// Time stamps are treated as unreliable on network paths
// and when no item is being drawn.
L_use_time = L_use_time && !(((C_Cached_dir)(THIS.hard_link.Obj.F_scan_dir.Obj)).Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path));
L_use_time = L_use_time && !(((C_Paint_table.St_drawing_item)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Drawing.Obj)).f_Item < 0);

AL4.AL4_object.Object_assign_hard(ref L_date_created, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Creation).Obj);
// Each Object_assign_hard into a date holder is followed at once by Ref_dec_hard on that holder;
// this pair repeats throughout the file and the two calls should stay together.
L_date_created.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref L_date_modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Modified).Obj);
L_date_modified.Ref_dec_hard();

         // File should be created before they are modified, and
         // file can't be the result of recent activity
         // if it is already finished.
         L_use_time = L_use_time && (C_Date_time.M_Compare(L_date_created, L_date_modified) > 0);

// The condition above needs M_Compare(created, modified) to be positive; an equal or opposite
// result skips the entry, which then stays at 0 percent.
if (L_use_time) {
            // Recalculate the range of creation times by
            // linear search after resetting the range.
            if (C_Date_time.M_DT(THIS.hard_link.Obj.F_minimal_time) <= 0) {
// A non-positive F_minimal_time means the range must be rebuilt; otherwise the range from an
// earlier call is reused, so the scan over all entries runs once per reset rather than once per
// row. The maximum starts at M_Date_time(0) and the minimum at entry 0's creation time, so the
// first comparisons replace them.
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_maximal_time, C_Date_time.M_Date_time(0).Obj);
                  THIS.hard_link.Obj.F_maximal_time.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_minimal_time, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj(0).Obj)).f_Creation).Obj);
                  THIS.hard_link.Obj.F_minimal_time.Ref_dec_hard();

long L_first = 0;
// L_last ends up equal to Count, so the loop visits every index from 0 to Count-1.
long L_last = THIS.hard_link.Obj.F_Det.Count-1;
L_last++;

for (L_i = L_first; L_i < L_last; L_i++) {
// Running minimum and maximum over the raw f_Creation values, compared against M_DT of the cached
// holders.
if (((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(L_i)).Obj)).f_Creation < C_Date_time.M_DT(THIS.hard_link.Obj.F_minimal_time)) {
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_minimal_time, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(L_i)).Obj)).f_Creation).Obj);
THIS.hard_link.Obj.F_minimal_time.Ref_dec_hard();
}
if (((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(L_i)).Obj)).f_Creation > C_Date_time.M_DT(THIS.hard_link.Obj.F_maximal_time)) {
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_maximal_time, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(L_i)).Obj)).f_Creation).Obj);
THIS.hard_link.Obj.F_maximal_time.Ref_dec_hard();
}
} // for

               // Clamping maximum from top by current time in case
               // of other process already created new file prior
               // of refreshing the directory content.
AL4.AL4_object.Object_assign_hard(ref L_minimal_is_min_now, C_Date_time.M_Now().Obj);
                  L_minimal_is_min_now.Ref_dec_hard();
// If the newest creation time lies after now, M_Difference(now, max) is negative and the maximum
// is pulled back to now.
if (C_Date_time.M_Difference(L_minimal_is_min_now, THIS.hard_link.Obj.F_maximal_time) < 0) {
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_maximal_time, C_Date_time.M_Now().Obj);
                  THIS.hard_link.Obj.F_maximal_time.Ref_dec_hard();
}
}

         // Normalizing brightness between minimal and
         // maximal creation time of loaded directory,
         // which always spans from 0 to 100 percents,
         // but clamped by maximal difference of 100 hours,
         // because older strings might not have creation
         // times in current operating system(s).
         L_duration = C_Sorting.M_Minimum_of_two_values(C_Date_time.M_Difference(THIS.hard_link.Obj.F_maximal_time, THIS.hard_link.Obj.F_minimal_time), 100.0);

// A zero span, such as when every entry has the same creation time, skips the mapping and
// F_Percents stays 0.
if (L_duration > 0) {
AL4.AL4_object.Object_assign_hard(ref L_date_current, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Creation).Obj);
L_date_current.Ref_dec_hard();
            // Distance from the newest entry, capped at the duration so the ratio below is at most
            // 1; every entry older than the capped window gets ratio 1 and therefore 0 percent.
            L_from_minimal = C_Sorting.M_Minimum_of_two_values(C_Date_time.M_Difference(THIS.hard_link.Obj.F_maximal_time, L_date_current), L_duration);
               
if (L_duration > 0) {
L_a = AL4.AL4_system.Safe_div(L_from_minimal, L_duration);
} else {
               L_a = 0;
}

// Worked values: ratio 0.01 gives 0.01^0.3 ≈ 0.251, so 100 − 25 = 75; ratio 0.5 gives ≈ 0.812, so
// 19; ratio 1 gives 0. A ratio of 0 or below, as for the newest entry, takes the else branch and
// gets 100.
if (L_a > 0) {
                  // Use nonlinear mapping for brightness,
                  // because strings are easier to notice
                  // at beginning of range.
                  THIS.hard_link.Obj.write.F_Percents = (100 - (long)(Math.Truncate(C_Mathematics.M_Pow(L_a, 0.3) * 100)));
} else {
                  THIS.hard_link.Obj.write.F_Percents = 100;
}
}
} // L_use_time

      if (THIS.hard_link.Obj.F_Percents > 0) {
            THIS.hard_link.Obj.write.F_Background_main = ((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).F_Background;
            var L_show_percents = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Highlight_percents;

            // Above 40 means a ratio below about 0.18 of the span, since 0.18^0.3 ≈ 0.60; rows at
            // 40 or under are reset to 0 in the else branch below.
            THIS.hard_link.Obj.write.F_highlight_recent = (THIS.hard_link.Obj.F_Percents > 40);

if (THIS.hard_link.Obj.F_highlight_recent) {
// A selected entry is forced to full strength, and L_show_percents, otherwise taken from
// F_Highlight_percents, becomes 100 as well.
if (THIS.hard_link.Obj.F_Selected.IndexOf(X_i) >= 0) {
               THIS.hard_link.Obj.write.F_Percents = 100;
               
               L_show_percents = 100;
}

            // L_backing takes the canvas foreground and L_text the canvas background; the diagonal
            // lines are drawn in the canvas background color.
            var L_backing = ((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).F_Foreground;
            var L_text = ((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).F_Background;
            THIS.hard_link.Obj.write.F_diagonal_lines = L_text;

            if (L_hide_diag) {
               THIS.hard_link.Obj.write.F_diagonal_lines = L_backing;
            }
            // Two nested mixes: the inner one blends text and backing with weight 100 −
            // F_Percents/2, so 60 percent gives 70 and 100 percent gives 50; the outer one blends
            // text with that result at 100 − L_show_percents, which is 0 for a selected row.
            THIS.hard_link.Obj.write.F_diagonal_bends = C_Canvas.M_Mix_percents(L_text, C_Canvas.M_Mix_percents(L_text, L_backing, 100 - AL4.AL4_system.Safe_div_int(THIS.hard_link.Obj.F_Percents, 2)), 100 - L_show_percents);

            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = C_AL4_form.M_Pixels(1);

            // Directories get the shadow from M_Themed_back(0xFF000000) and files one in L_text; a
            // selected row overrides both below with M_Themed_back(0xFFFFFFFF) and a one-pixel
            // offset in the opposite direction.
            if (L_b) {
               ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(0xFF000000);
} else {
               ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow = L_text;
}

if (THIS.hard_link.Obj.F_Selected.IndexOf(X_i) >= 0) {
               ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(0xFFFFFFFF);
               ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = C_AL4_form.M_Pixels(-1);
}

((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow_both_sides = true;
} else {
            // Values from 1 to 40 end here, so a row is either strongly highlighted or not
            // highlighted at all.
            THIS.hard_link.Obj.write.F_Percents = 0;
}
} else if (!L_b) {
// Do not enlarge shadow for regular files if
// there is not reliable hints about time creation.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = (double)(0);
}
}
finally {
// The four date holders are discarded on every exit, including exceptions thrown by the casts
// above.
L_date_created.Discard_struct();
L_date_modified.Discard_struct();
L_minimal_is_min_now.Discard_struct();
L_date_current.Discard_struct();
}
} // M_calc_percents


/// <summary>
/// Sets name colors for entry X_i. The first-column pass before drawing, or any pass in compact
/// view, stores F_fore0 and F_back0; later calls for the same row reuse those stored fields, so
/// that pass must run first. Selected rows that are being drawn get inverted canvas colors and a
/// shadow in the name color.
/// </summary>
public virtual void M_colors_selected( long X_i )
{
long L_shade;
long L_back;

// Entries whose attribute has bit 0x8 set get a fixed foreground color, whatever their selection
// state.
if ((((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Attrib & 0x8) != 0) {
((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Foreground = 0xFFC0C0C0;
}

// && binds tighter than ||, so the test reads as (f_Before and column 0) or compact view.
if (((C_Paint_table.St_drawing_item)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Drawing.Obj)).f_Before && ((C_Paint_table.St_drawing_item)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Drawing.Obj)).f_Column == 0 || THIS.hard_link.Obj.F_Compact_view) {
THIS.hard_link.Obj.write.F_back0 = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(0xFFFFFFFF);
         // Files without trailing separator are colored by their extension.
         if (!C_String_functions.M_Path_sep().Equals((AL4.AL4_system.Single_symbol(
            THIS.hard_link.Obj.F_Cat.get_str((int)(X_i)), THIS.hard_link.Obj.F_Cat.get_str((int)(X_i)).Length-1)))) {
// The extension text is lowercased before lookup, so upper-case and lower-case forms of one
// extension share a color.
THIS.hard_link.Obj.write.F_fore0 = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Color_by_ext(
               C_String_functions.M_Lower(
               C_String_functions.M_After(
               C_File_path.M_Ext(
               THIS.hard_link.Obj.F_Cat.get_str((int)(X_i))),
               ".")));
} else {
// Indicate directories by its name color.
THIS.hard_link.Obj.write.F_fore0 = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Highlight_dir;

            // Maybe convert highlight_directory color to grayscale.
            if (((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Grayscale_fore)
               THIS.hard_link.Obj.write.F_fore0 = C_Color_commander.M_grayscale(THIS.hard_link.Obj.F_fore0);
}
}

// Output detail colors respectively.
L_shade = THIS.hard_link.Obj.F_fore0;
L_back = THIS.hard_link.Obj.F_back0;

// Inverted colors for a selected item.
if (((C_Paint_table.St_drawing_item)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Drawing.Obj)).f_Item >= 0 && THIS.hard_link.Obj.F_Selected.IndexOf(X_i) >= 0) {
((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Background = C_Paintbox.M_Invert_back(L_back);
((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Foreground = L_back;
         // Keep the text readable when shade and background match.
         if (L_shade == L_back)
         {
            // The foreground is rebuilt from a mix of the shade with 0xFFFFFFFF when M_Is_dark
            // reports it dark, and with 0xFF000000 otherwise, then passed through M_Themed_back.
            if (C_Paintbox.M_Is_dark(L_shade)) {
               ((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Foreground = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(0xFFFFFFFF, L_shade));
} else {
               ((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Foreground = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(C_Canvas.M_Mix(0xFF000000, L_shade));
}
}

((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow = THIS.hard_link.Obj.F_fore0;
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow_both_sides = C_String_functions.M_Path_sep().Equals((AL4.AL4_system.Single_symbol(
THIS.hard_link.Obj.F_Cat.get_str((int)(X_i)), THIS.hard_link.Obj.F_Cat.get_str((int)(X_i)).Length-1)));

// Enlarge shadow by one pixel in inverted colors.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = C_AL4_form.M_Pixels(1);
// The shadow takes the name color and is two-sided only for directories; F_inverted_colors records
// which branch ran for this row.
THIS.hard_link.Obj.write.F_inverted_colors = true;
} else {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow_both_sides = false;
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(0xFF000000);
THIS.hard_link.Obj.write.F_inverted_colors = false;
}
} // M_colors_selected


/// <summary>
/// Appends the cells of row X_i to F_Current_row. Name and extension are split four ways:
/// directories, dot-files whose whole name is the extension, compact view, and ordinary files. In
/// full view every branch adds exactly four cells (name, extension, size, date), and in compact
/// view one, so keep that count when adding a branch.
/// </summary>
public virtual void M_get_line_1( long X_i )
// The input is the index of the current file
// and the output is one row of the file list.
{
string L_a = "";
string L_ext = "";
AL4.Ref_obj L_t = C_Date_time.St_date_time.New();
AL4.Ref_obj L_file_day = C_Date_time.St_date_time.New();
AL4.Ref_obj L_now = C_Date_time.St_date_time.New();
AL4.Ref_obj L_today = C_Date_time.St_date_time.New();

string L_from_day = "";
string L_to_day = "";
string L_short_to_day = "";

AL4.Ref_obj L_day_start = C_Date_time.St_date_time.New();
AL4.Ref_obj L_day_base = C_Date_time.St_date_time.New();
AL4.Ref_obj L_day_later = C_Date_time.St_date_time.New();
long L_i;
AL4.Ref_obj L_file_day_2 = C_Date_time.St_date_time.New();
AL4.Ref_obj L_now_2 = C_Date_time.St_date_time.New();
AL4.Ref_obj L_day_ago = C_Date_time.St_date_time.New();
AL4.Ref_obj L_yesterday = C_Date_time.St_date_time.New();
AL4.Ref_obj L_y_day_start = C_Date_time.St_date_time.New();
AL4.Ref_obj L_y_day_base = C_Date_time.St_date_time.New();
AL4.Ref_obj L_y_day_later = C_Date_time.St_date_time.New();
try {
try {
// The shadow offset and the two-sided flag are cleared before branching, so values left in the
// shared paint table do not carry over; only the directory branch sets a new offset.
L_a = THIS.hard_link.Obj.F_Cat.get_str((int)(X_i));

// No shadow by default.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = (double)(0);
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow_both_sides = false;

// For a directory the trailing separator is stripped for display and F_Dir_ext fills the extension
// column.
if (C_String_functions.M_Ending(L_a, C_String_functions.M_Path_sep())) {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(
C_String_functions.M_Remove_ending(L_a, C_String_functions.M_Path_sep()));

if (!THIS.hard_link.Obj.F_Compact_view) {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Dir_ext);
}

// At a scale below 1 the shadow offset is halved to 0.5 pixel.
if (((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Scale < 1) {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = (double)(C_AL4_form.M_Pixels(0.5));
} else {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Offset_shadow = (double)(C_AL4_form.M_Pixels(1));
}

            // Highlight the directory name unless the
            // background already has the directory color.
            if (((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).F_Background !=
               ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Highlight_dir) {
((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Foreground = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Highlight_dir;
               
               // Maybe convert highlight_directory color to grayscale.
               if (((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Grayscale_fore) {
((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).write.F_Foreground = C_Color_commander.M_grayscale(((C_Canvas)(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Canvas.Obj)).F_Foreground);
}
}

((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Shadow = ((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).Do.M_Themed_back(0xFF000000);
} else if ((".".Equals(AL4.AL4_system.Single_symbol(L_a, 0))) && (L_a.Equals(C_File_path.M_Ext(L_a)))) {
// Don't split extension of hidden unix files.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(THIS.hard_link.Obj.F_Cat.get_str((int)(X_i)));
// This branch applies only when the name starts with a dot and M_Ext returns the whole name; the
// empty cell keeps the extension column present in full view.
if (!THIS.hard_link.Obj.F_Compact_view) {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add("");
}
} else if (THIS.hard_link.Obj.F_Compact_view) {
// Output just the file name, w/o splitting extension.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(L_a);
} else {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(C_File_path.M_Change_ext(L_a, ""));


// F_Handle_unfinished_torrent_files is searched for the lowercased extension followed by a space,
// so every entry in that setting, the last one included, must end with a space. For
// movie.mp4.parts the name cell becomes movie, and both extensions are joined into one cell shown
// without its leading dot.
L_ext = C_File_path.M_Ext(L_a);
               // Handle unfinished torrent files here.
               if (((C_Color_commander)(THIS.hard_link.Obj.F_Main_.Obj)).F_Handle_unfinished_torrent_files.IndexOf(C_String_functions.M_Lower(L_ext) + " ") >= 0) {
                  // Append second filename extension such as "mp4" datafile from "mp4.parts" control info file,
                  // fetch datafile name from control info file without both file extensions.
                  L_ext = C_File_path.M_Ext(C_File_path.M_Change_ext(L_a, "")) + L_ext;
                  ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.set_str(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).F_Current_row.Count-1, C_File_path.M_Change_ext(C_File_path.M_Change_ext(L_a, ""), ""));
               }
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(C_String_functions.M_Remove_starting(L_ext, "."));
}

// Output file date, size and time, but only if
// output is not reduced by compact view.
if (!THIS.hard_link.Obj.F_Compact_view) {

// L_t holds the modification time, and every date cell below is derived from it.
AL4.AL4_object.Object_assign_hard(ref L_t, C_Date_time.M_Date_time(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Modified).Obj);
L_t.Ref_dec_hard();
         // Directories show no size.
         if (C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)(X_i)),
         C_String_functions.M_Path_sep())) {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add("");
} else {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(C_Directory.M_Size_short_format(((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Size));
}

           // Compare the file date with today and yesterday.
AL4.AL4_object.Object_assign_hard(ref L_file_day, C_Date_time.M_Only_date(L_t).Obj);
              L_file_day.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref L_now, C_Date_time.M_Now().Obj);
              L_now.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref L_today, C_Date_time.M_Only_date(L_now).Obj);
              L_today.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref L_file_day_2, C_Date_time.M_Only_date(L_t).Obj);
              L_file_day_2.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref L_now_2, C_Date_time.M_Now().Obj);
              L_now_2.Ref_dec_hard();
// Yesterday is the date part of now minus 24 hours, compared against the file's date part through
// the copies L_file_day_2 and L_now_2.
AL4.AL4_object.Object_assign_hard(ref L_day_ago, C_Date_time.M_Add_hours(L_now_2, -24).Obj);
              L_day_ago.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref L_yesterday, C_Date_time.M_Only_date(L_day_ago).Obj);
              L_yesterday.Ref_dec_hard();


if (C_Mathematics.M_Near(C_Date_time.M_Compare(L_file_day, L_today), 0)) {
                  // The file was modified today.
AL4.AL4_object.Object_assign_hard(ref L_day_start, C_Date_time.M_Only_date(L_t).Obj);
                  L_day_start.Ref_dec_hard();
                  L_from_day = C_Date_time.M_S(L_day_start);

AL4.AL4_object.Object_assign_hard(ref L_day_base, C_Date_time.M_Only_date(L_t).Obj);
                  L_day_base.Ref_dec_hard();
// Eleven hours after midnight the first hour digit changes from 0 to 1, so the loop below finds
// its first difference where the hour starts. If M_S printed 'DAY 00:00' and 'DAY 11:00', the cut
// would fall at index 4 and 'DAY 14:35' would shrink to '14:35'.
AL4.AL4_object.Object_assign_hard(ref L_day_later, C_Date_time.M_Add_hours(L_day_base, 11).Obj);
                  L_day_later.Ref_dec_hard();
                  L_to_day = C_Date_time.M_S(L_day_later);

                  L_short_to_day = C_Date_time.M_S(L_t);
                  // Select common day without prefix when there is one.

long L_first = 0;
long L_last = (L_to_day.Length-1);
L_last++;

// The scan stops at the first differing character; if none differs, L_short_to_day keeps the full
// date and time.
for (L_i = L_first; L_i < L_last; L_i++) {
if (!((AL4.AL4_system.Single_symbol(L_to_day, (int)(L_i))).Equals(AL4.AL4_system.Single_symbol(L_from_day, (int)(L_i))))) {
L_short_to_day = AL4.AL4_system.Substring(L_short_to_day, (int)(L_i), L_short_to_day.Length-1);
break;
}
} // for


((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(" " + AL4.AL4_system.Localize_str[5 + C_Directory.First_localize_item_C_Directory] + " " + C_String_functions.M_Trim(L_short_to_day));
} else if (C_Mathematics.M_Near(C_Date_time.M_Compare(L_file_day_2, L_yesterday), 0)) {
                  // The file was modified yesterday.

AL4.AL4_object.Object_assign_hard(ref L_y_day_start, C_Date_time.M_Only_date(L_t).Obj);
                  L_y_day_start.Ref_dec_hard();
                  L_from_day = C_Date_time.M_S(L_y_day_start);

AL4.AL4_object.Object_assign_hard(ref L_y_day_base, C_Date_time.M_Only_date(L_t).Obj);
                  L_y_day_base.Ref_dec_hard();
// Same prefix stripping as in the today branch, based on the file's own day.
AL4.AL4_object.Object_assign_hard(ref L_y_day_later, C_Date_time.M_Add_hours(L_y_day_base, 11).Obj);
                  L_y_day_later.Ref_dec_hard();
                  L_to_day = C_Date_time.M_S(L_y_day_later);

                  L_short_to_day = C_Date_time.M_S(L_t);
                  // Select common day without prefix when there is one.

long L_first = 0;
long L_last = (L_to_day.Length-1);
L_last++;

for (L_i = L_first; L_i < L_last; L_i++) {
if (!((AL4.AL4_system.Single_symbol(L_to_day, (int)(L_i))).Equals(AL4.AL4_system.Single_symbol(L_from_day, (int)(L_i))))) {
L_short_to_day = AL4.AL4_system.Substring(L_short_to_day, (int)(L_i), L_short_to_day.Length-1);
break;
}
} // for


((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(" " + AL4.AL4_system.Localize_str[6 + C_Directory.First_localize_item_C_Directory] + " " + C_String_functions.M_Trim(L_short_to_day));
} else if ((((((2100L) > (C_Date_time.M_Year(L_t)))) && ((C_Date_time.M_Year(L_t) >= (2000))))))  {
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(" " + C_String_functions.M_Replace(C_Date_time.M_S(L_t), AL4.AL4_system.Str(C_Date_time.M_Year(L_t)), AL4.AL4_system.Str(AL4.AL4_system.Safe_rest(C_Date_time.M_Year(L_t), (long)(100)))));
} else if (((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)(X_i)).Obj)).f_Modified > 0) {
// Show the full date and time.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add(" " + C_Date_time.M_S(L_t));
} else {
// Timestamp still unknown.
((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).write.F_Current_row.Add("");
}
}
} catch (System.OutOfMemoryException L_exception) {
// An out-of-memory failure is reported through Any_exception. It is rethrown when
// Recursion_counter is above 1 and otherwise swallowed, leaving F_Current_row with whatever cells
// were already added.
AL4.AL4_system.Any_exception(L_exception);
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
} else {
return;
}
}
}
finally {
// All fourteen date holders are discarded whether the method finished normally, swallowed the
// exception or rethrew it.
L_t.Discard_struct();
L_file_day.Discard_struct();
L_now.Discard_struct();
L_today.Discard_struct();
L_day_start.Discard_struct();
L_day_base.Discard_struct();
L_day_later.Discard_struct();
L_file_day_2.Discard_struct();
L_now_2.Discard_struct();
L_day_ago.Discard_struct();
L_yesterday.Discard_struct();
L_y_day_start.Discard_struct();
L_y_day_base.Discard_struct();
L_y_day_later.Discard_struct();
}
} // M_get_line_1
} // Methods_C_Directory
} // namespace EvviTor
