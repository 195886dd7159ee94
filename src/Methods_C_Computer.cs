/*
 * Presents the top-level computer view as a list of disk drives, layered on the directory view it
 * inherits from. M_Refresh rebuilds the F_Disk list from the hardware drive string and reconciles
 * it with the existing entries. M_Adjust sizes the editor to one fixed-height row per disk. The
 * paint, status, keyboard, mouse and menu handlers all read that list by the editor's current
 * line. Opening a row creates a directory view for that disk, registers it in F_Main_.F_All, and
 * either replaces this view or adds a tab. Whenever the path is empty and the main form reports
 * non-Windows, most handlers defer to the inherited directory behaviour instead.
 */
using AL4;
using System;
using System.Windows.Forms;

namespace EvviTor {
/// <summary>
/// Every override here except DESTRUCT, M_time, M_popup_menu and M_Select_disk uses the same depth
/// guard around its body.
/// </summary>
public class Methods_C_Computer : Methods_C_Directory {

/// <summary>
/// Typed view of the bound object; callers go through this rather than This_obj directly.
/// </summary>
public C_Computer THIS {
get {
// An unbound instance yields the shared NoneObj placeholder, so member access through THIS does
// not hit a null reference.
if (This_obj == null) { return C_Computer.NoneObj_C_Computer; }
return (C_Computer)This_obj;
}
}

/// <summary>
/// Binds the method set to the given computer object; THIS then returns it cast to C_Computer.
/// </summary>
public Methods_C_Computer(C_Computer obj_this) {
This_obj = obj_this;
}

/// <summary>
/// Leaves This_obj unset, so THIS returns the NoneObj placeholder until an object is bound.
/// </summary>
public Methods_C_Computer() {
}

/// <summary>
/// Initializes a new computer view: kind 0, root path "/", then an immediate refresh so F_Disk is
/// filled before first use.
/// </summary>
public override void CONSTRUCT() {
// base.CONSTRUCT runs before the depth check. The guard throws when the shared counter already
// exceeds the limit, and otherwise increments it; finally decrements it. The catch reports the
// exception and rethrows only when counter > 1, that is, when an outer guarded call is still
// active. At the outermost call the counter is 1 when the catch runs, so the error is swallowed
// and a default is returned.
base.CONSTRUCT(); if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

try {
// "/" is also the entry pushed onto the back history of every directory opened from this view.
THIS.hard_link.Obj.write.F_Kind = 0;
THIS.hard_link.Obj.write.F_Path = "/";
THIS.Do.M_Refresh();
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Filters are never offered for the disk list; this returns false on every path.
/// </summary>
public override bool M_Show_filters() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
try {
result = false;
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Caption of the view, taken from the first entry of this class's localized string block.
/// </summary>
public override string M_Label() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

string result = "";
try {
result = AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 0];
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return ""; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Uses the inherited path fix-up, but an empty result becomes the platform path separator, so the
/// computer view always reports a non-empty path.
/// </summary>
public override string M_Path_fix() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

string result = "";
try {
result = base.M_Path_fix();
if ("".Equals(result)) {
result = C_String_functions.M_Path_sep();
}
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return ""; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Item count is the number of disk entries, not directory entries.
/// </summary>
public override long M_Count() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

long result = 0;
try {
result = THIS.hard_link.Obj.F_Disk.Count;
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return 0; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Stopwatch-style helper without the depth guard: returns the milliseconds since F_start as a
/// string, then moves F_start to the time it just read. Successive calls therefore measure
/// consecutive intervals.
/// </summary>
public virtual string M_time() {
string result = "";
Ref_obj tm_now = C_Date_time.St_date_time.New();
try {
Object_assign_hard(ref tm_now, C_Date_time.M_Now().Obj);
tm_now.Ref_dec_hard();
// The difference is taken against the old F_start before that field is overwritten on the next
// line.
result = AL4_system.Str(C_Date_time.M_Milliseconds_diff(tm_now, THIS.hard_link.Obj.F_start));
// F_start receives a clone, so it does not share the tm_now structure that finally discards.
Object_assign_hard(ref ((C_Computer)THIS.hard_link.Obj.write).F_start, ((Structure_any)tm_now.Obj).Clone().Obj);
THIS.hard_link.Obj.F_start.Ref_dec_hard();
return result;
}
finally {
tm_now.Discard_struct();
}
}

/// <summary>
/// Rebuilds the disk list from the hardware drive letters and reports whether the last examined
/// drive matched an entry already present. Three passes follow: update or add each accepted drive,
/// add snapshot drives still missing, then delete entries no longer in the snapshot. snap and cur
/// are released in finally on every path.
/// </summary>
public override bool M_Refresh() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
DynAObjHard snap = new DynAObjHard(C_Computer.St_disk.NoneObj_St_disk.hard_link);
string drives = "";
long li_drive = 0;
string S_drive = "";
Ref_obj cur = C_Computer.St_disk.New();
bool exists = false;
long i = 0;
bool found = false;
try {
// F_No_more stops any further refresh; false is returned.
if (THIS.hard_link.Obj.F_No_more) { return result; }
// When the editor is in virtual mode, the row layout is applied before the list is rebuilt.
if (THIS.hard_link.Obj.F_Edit_.Obj.F_Virtual) {
THIS.Do.M_Adjust();
}
// The drive scan runs only when the separator is a backslash and the main form reports Windows;
// otherwise the inherited directory refresh is used.
if (("\\".Equals(C_String_functions.M_Path_sep()))
 && THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) {
// Empties the snapshot so that it ends up holding only drives accepted in this scan.
snap.Delete_range_struc(0, int.MaxValue);
// One character per drive; each character plus ":" forms that drive's path.
drives = C_Hardware.M_Get_drives();
{
long li_drive_end_ = drives.Length-1;
li_drive = 0;
for (;li_drive <= li_drive_end_; li_drive++) {
// For example, a character 'D' produces the entry path "D:".
S_drive = AL4_system.Single_symbol(drives, (int)li_drive);
Object_assign_hard(ref cur, C_Computer.St_disk.New().Obj);
cur.Obj.write.f_Path = S_drive + ":";
cur.Obj.write.f_Type = C_Hardware.M_Get_drive_type(S_drive);
// Drive types 4 and 5 are always accepted. Every other type, including 2, is accepted only when
// M_Directory_exists confirms its "X:" path.
if (cur.Obj.f_Type == 4
 || (AL4_system.ArrayContains(new byte[] { 5, 4, 2 }, cur.Obj.f_Type) || C_File_path.M_Directory_exists(cur.Obj.f_Path)) && (!(cur.Obj.f_Type == 2) || C_File_path.M_Directory_exists(cur.Obj.f_Path))) {
// Snapshot copy is taken before M_get_disk_details runs, so snapshot entries carry only path and
// type.
snap.Add(cur.Obj.Clone().Obj.Clone());
exists = false;
{
long i_end_ = THIS.hard_link.Obj.F_Disk.Count-1;
i = 0;
for (;i <= i_end_; i++) {
// Entries are matched by full path string; only the first match is updated.
if (cur.Obj.f_Path.Equals(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path)) {
Object_assign_hard(ref cur, C_Computer.M_get_disk_details(cur).Obj);
cur.Ref_dec_hard();
// For type 4 drives that kept their type, the previously stored label replaces the freshly fetched
// one.
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type == cur.Obj.f_Type && (cur.Obj.f_Type == 4)) {
cur.Obj.write.f_Label = THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Label;
}
// Replaces the existing slot in place, so the row order of known drives is preserved.
THIS.hard_link.Obj.write.F_Disk.set_obj((int)i, cur.Obj.Clone().Obj.Clone());
exists = true;
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
break;
}
}
}
// New drives are appended with details, except type 5, which is skipped here. A type 5 drive is
// therefore added in the next pass from its snapshot copy, without details.
if (!(exists) && !(cur.Obj.f_Type == 5)) {
Object_assign_hard(ref cur, C_Computer.M_get_disk_details(cur).Obj);
cur.Ref_dec_hard();
THIS.hard_link.Obj.write.F_Disk.Add(cur.Obj.Clone().Obj.Clone());
}
}
}
}
{
// Second pass: any snapshot drive still absent from F_Disk is appended as its undetailed snapshot
// copy.
long j_end_ = snap.Count-1;
li_drive = 0;
for (;li_drive <= j_end_; li_drive++) {
found = false;
{
long i_end_ = THIS.hard_link.Obj.F_Disk.Count-1;
i = 0;
for (;i <= i_end_; i++) {
if (snap.get_obj((int)li_drive).Obj.f_Path.Equals(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path)) {
found = true;
break;
}
}
}
if (!(found)) {
// Appended at the end, so drives discovered later appear after known ones.
THIS.hard_link.Obj.write.F_Disk.Add(snap.get_obj((int)li_drive).Obj.Clone().Obj.Clone());
}
}
}
// exists holds only the outcome for the last drive processed in the first pass.
if (exists) {
result = true;
}
{
long i_end_ = THIS.hard_link.Obj.F_Disk.Count-1;
i = 0;
// Third pass runs from the end so that Del_struc does not shift entries not yet visited; every
// entry whose path is not in the snapshot is removed.
for (i = i_end_; i >= 0; i--) {
found = false;
{
long j_end_ = snap.Count-1;
li_drive = 0;
for (;li_drive <= j_end_; li_drive++) {
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path.Equals(snap.get_obj((int)li_drive).Obj.f_Path)) {
found = true;
break;
}
}
}
if (!(found)) {
THIS.hard_link.Obj.F_Disk.Del_struc((int)i);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
}
}
}
// Final repaint request, issued even when nothing changed.
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
}
else {
// Non-Windows or non-backslash systems keep ordinary directory refresh semantics.
result = base.M_Refresh();
}
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
catch (OutOfMemoryException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--;
// Releases the snapshot contents on every exit, including the early F_No_more return.
snap.Clear();
cur.Discard_struct(); }
}

/// <summary>
/// Reports virtual only in the non-Windows empty-path case, where the view behaves as a plain
/// directory.
/// </summary>
public override bool M_Virtual() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
result = true;
}
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Configures the editor as a non-virtual, headerless list with one row per disk. The non-Windows
/// empty-path case uses the inherited layout instead.
/// </summary>
public override void M_Adjust() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

double row_height = 0;
double width = 0;
double height = 0;
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Adjust();
return;
}
// Rows are 24 units scaled by the main form's factor; at scale 1.5 this gives 36.
row_height = 24 * THIS.hard_link.Obj.F_Main_.Obj.F_Scale;
// Content width is the editor width less 20, never below 100. An editor 400 wide gives 380; one 80
// wide gives 100.
width = C_Sorting.M_Maximum_of_two_values( 100,
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Width()-20);
// For example, 5 disks at row height 36 give a content height of 180.
height = THIS.hard_link.Obj.F_Disk.Count*row_height;
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_show_header(false);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_virtual(false);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_content_size(width,height);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(THIS.hard_link.Obj.F_Disk.Count);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_line_height(row_height);
// Offset -4 is the value every selection change in this class applies.
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_caret_offset(-4);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Only the "LEVEL_UP" button is disabled, since the computer view is the top level.
/// </summary>
public override bool M_Button_disabled(string X_Alias) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
try {
result = "LEVEL_UP".Equals(X_Alias);
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Builds the context menu as CRLF-separated lines of "ALIAS:caption", with an optional tab and
/// shortcut text, and "-" lines as separators. The aliases match the cases handled by M_Menu_item.
/// </summary>
public virtual void M_popup_menu() {
string S_menu = "";
// Captions come from localized entries 1 to 8 of this class's block, one per menu alias.
S_menu = "OPEN_NEW:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 1] + '\r' + '\n';
S_menu = S_menu + "-" + '\r' + '\n';
S_menu = S_menu + "MY_DOC:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 2] + '\t' + "Ctrl-D" + '\r' + '\n';
S_menu = S_menu + "RECYCLE:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 3] + '\t' + "Ctrl-B" + '\r' + '\n';
S_menu = S_menu + "HOME:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 4] + '\t' + "Ctrl-W" + '\r' + '\n';
S_menu = S_menu + "AUTO:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 5] + '\t' + "Ctrl-Alt-A" + '\r' + '\n';
// The list and tree entries are offered only when a row is selected, because M_Menu_item reads the
// current row for them.
if (THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current() >= 0) {
S_menu = S_menu + "LISTCAT:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 6] + '\r' + '\n';
S_menu = S_menu + "VIEWTREE:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 7] + '\r' + '\n';
}
// Eject is offered only when the drive type of F_Current_disk is 2 or 5, and its caption includes
// that disk's path.
if (AL4_system.ArrayContains(
new byte[] { 2, 5 }
,C_Hardware.M_Get_drive_type(THIS.hard_link.Obj.F_Current_disk))) {
S_menu = S_menu + "-" + '\r' + '\n';
S_menu = S_menu + "EJECT:" + AL4_system.Localize_str[C_Computer.First_localize_item_C_Computer + 8] + " " + THIS.hard_link.Obj.F_Current_disk + '\r' + '\n';
}
// The whole menu text is handed to the main form in one call.
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Popup_menu1(S_menu);
}

/// <summary>
/// Selects the first disk whose path starts with the same character as X_Path. X_Path itself is
/// stored as F_Current_disk. If no disk matches, nothing changes.
/// </summary>
public virtual void M_Select_disk(string X_Path) {
long i = 0;
{
long i_end_ = THIS.hard_link.Obj.F_Disk.Count-1;
i = 0;
for (;i <= i_end_; i++) {
// Only the first character is compared, so "C:" and "C:\Data" both select the entry "C:".
if (AL4_system.Single_symbol(X_Path,0).Equals(AL4_system.Single_symbol(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path,0))) {
THIS.hard_link.Obj.write.F_Current_disk = X_Path;
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(i);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_caret_offset(-4);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
return;
}
}
}
}

/// <summary>
/// Handles keys for the disk list. The 13 case opens the selected disk in place, 32 opens the
/// context menu, and 38 and 40 move the selection to the previous or next row. Other keys return
/// false, so the caller can handle them elsewhere.
/// </summary>
public override bool M_Keyboard() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
long cur = 0;
Ref_obj tmp = C_Directory.NoneObj_C_Directory.hard_link;
bool unsupported_key = false;
try {
// In the non-Windows empty-path case, keys follow the inherited directory handling.
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
result = base.M_Keyboard();
return result;
}
// Defaults to handled; only unsupported keys or an invalid row reset it to false.
result = true;
cur = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current();
switch ((int)THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special) {
case 13:
// With no valid current row there is nothing to open, and the key is reported as unhandled.
if (cur < 0 || cur >= THIS.hard_link.Obj.F_Disk.Count) {
result = false;
return result;
}
Object_assign_hard(ref tmp, C_Directory.M_New_dir(THIS.hard_link.Obj.F_Main_, THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Path).Obj);
THIS.hard_link.Obj.F_Main_.Obj.F_All.Add(tmp);
tmp.Ref_dec_hard();
// The new directory's back history starts with "/", the path CONSTRUCT gives this view.
tmp.Obj.write.F_History_back.Add("/");
// Replaces this view with the opened directory; the method returns at once without the scrolling
// step below.
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Replace_current(tmp);
return result;
case 32:
THIS.Do.M_popup_menu();
break;
// Already on the first row: no move, but the scroll adjustment still runs.
case 38:
if (cur <= 0) {
break;
}
THIS.Do.M_Select_disk(THIS.hard_link.Obj.F_Disk.get_obj((int)cur-1).Obj.f_Path);
break;
// Already on the last row: no move.
case 40:
if (cur >= THIS.hard_link.Obj.F_Disk.Count-1) {
break;
}
THIS.Do.M_Select_disk(THIS.hard_link.Obj.F_Disk.get_obj((int)cur+1).Obj.f_Path);
break;
// Flags the key so the method returns false before any scrolling or repaint.
default:
unsupported_key = true;
break;
}
if (unsupported_key) {
result = false;
return result;
}
// Keeps the current row inside the visible window. With top 0, 5 visible rows and current 5, the
// top becomes 5 - 5 + 1 = 1, making row 5 the last visible one.
if (THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current() >= THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()) {
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_top_line(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current()
-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1);
}
else if (THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current() < THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()) {
// A current row above the window becomes the new top line.
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_top_line(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current());
}
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_caret_offset(-4);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
catch (OutOfMemoryException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--;
tmp.Ref_dec_hard(); }
}

/// <summary>
/// Key presses do nothing in the disk list and return false; only the non-Windows empty-path case
/// forwards them to the base.
/// </summary>
public override bool M_Key_press() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
result = base.M_Key_press();
}
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Selects the row under the pointer on press, without opening it.
/// </summary>
public override void M_Mouse_down(Ref_obj X_M, byte X_B) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

long cur = 0;
Ref_obj bounds = C_Geometry.St_rect.New();
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Mouse_down(X_M, X_B);
return;
}
cur = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line();
Object_assign_hard(ref bounds, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj);
bounds.Ref_dec_hard();
// Row = top line + truncated (y - bounds top) / line height. With top 3, y offset 50 and height
// 24: 50/24 = 2.08, which truncates to 2, giving row 5.
cur += (long)Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point)X_M.Obj).f_Y-C_Geometry.M_Top(bounds), THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height));
// Clicks below the last disk or above the first are ignored.
if (cur < 0 || cur >= THIS.hard_link.Obj.F_Disk.Count) {
return;
}
THIS.Do.M_Select_disk(THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Path);
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--;
bounds.Discard_struct(); }
}

/// <summary>
/// Opens the current disk in place of this view, as the 13 key does. The selection was already set
/// by the preceding mouse-down.
/// </summary>
public override bool M_Mouse_double_click(Ref_obj X_M, byte X_B) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
long cur = 0;
Ref_obj tmp = C_Directory.NoneObj_C_Directory.hard_link;
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Mouse_double_click(X_M, X_B);
return result;
}
cur = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current();
if (cur < 0 || cur >= THIS.hard_link.Obj.F_Disk.Count) {
return result;
}
// Builds and registers the directory view for the disk path, with "/" as its first back-history
// entry.
Object_assign_hard(ref tmp, C_Directory.M_New_dir(THIS.hard_link.Obj.F_Main_, THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Path).Obj);
THIS.hard_link.Obj.F_Main_.Obj.F_All.Add(tmp);
tmp.Ref_dec_hard();
tmp.Obj.write.F_History_back.Add("/");
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Replace_current(tmp);
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
catch (OutOfMemoryException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--;
tmp.Ref_dec_hard(); }
}

/// <summary>
/// Button code 2 opens the context menu, and code 3 opens the current disk in a new tab. Other
/// codes do nothing.
/// </summary>
public override void M_Mouse_up(Ref_obj X_M, byte X_B) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

long cur = 0;
Ref_obj tmp = C_Directory.NoneObj_C_Directory.hard_link;
try {
// Checked before the non-Windows delegation, so the menu opens in both modes.
if (X_B == 2) {
THIS.Do.M_popup_menu();
return;
}
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Mouse_up(X_M, X_B);
return;
}
cur = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current();
if (cur < 0 || cur >= THIS.hard_link.Obj.F_Disk.Count) {
return;
}
switch ((int)X_B) {
// Unlike double-click, this keeps the computer view and adds the directory as a separate tab.
case 3:
Object_assign_hard(ref tmp, C_Directory.M_New_dir(THIS.hard_link.Obj.F_Main_, THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Path).Obj);
THIS.hard_link.Obj.F_Main_.Obj.F_All.Add(tmp);
tmp.Ref_dec_hard();
tmp.Obj.write.F_History_back.Add("/");
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Add_tab(tmp);
break;
default:
break;
}
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
catch (OutOfMemoryException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--;
tmp.Ref_dec_hard(); }
}

/// <summary>
/// Executes a context menu alias from M_popup_menu. The alias string is mapped to a case number,
/// and unknown aliases fall to the default, which does nothing.
/// </summary>
public override void M_Menu_item(string X_Item) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

long cur = 0;
Ref_obj tmp = C_Directory.NoneObj_C_Directory.hard_link;
try {
switch(X_Item == "OPEN_NEW" ? 0
: X_Item == "MY_DOC" ? 1
: X_Item == "HOME" ? 2
: X_Item == "AUTO" ? 3
: X_Item == "RECYCLE" ? 4
: X_Item == "LISTCAT" ? 5
: X_Item == "VIEWTREE" ? 6
: X_Item == "EJECT" ? 7
: -1) {
case 0:
// Only OPEN_NEW defers to the base in the non-Windows empty-path case; the other aliases always
// use the main-form actions.
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Menu_item(X_Item);
return;
}
// Opening in a new tab needs a valid current row; otherwise nothing happens.
cur = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current();
if (cur < 0 || cur >= THIS.hard_link.Obj.F_Disk.Count) {
return;
}
Object_assign_hard(ref tmp, C_Directory.M_New_dir(THIS.hard_link.Obj.F_Main_, THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Path).Obj);
THIS.hard_link.Obj.F_Main_.Obj.F_All.Add(tmp);
tmp.Ref_dec_hard();
tmp.Obj.write.F_History_back.Add("/");
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Add_tab(tmp);
break;
// Cases 1 to 4 open fixed locations through the main form and do not depend on the selected disk.
case 1:
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Open_My_Documents();
break;
case 2:
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Open_Home();
break;
case 3:
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Open_autostart();
break;
case 4:
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Open_Recycle_Bin();
break;
// The list and tree actions both act on the path of the current row.
case 5:
THIS.hard_link.Obj.F_Main_.Obj.Do.M_List_cat(THIS.hard_link.Obj.F_Disk.get_obj((int)THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current()).Obj.f_Path);
break;
case 6:
THIS.hard_link.Obj.F_Main_.Obj.Do.M_View_as_tree(THIS.hard_link.Obj.F_Disk.get_obj((int)THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current()).Obj.f_Path);
break;
// Eject targets F_Current_disk, the path last stored by M_Select_disk, not necessarily the current
// row.
case 7:
C_Hardware.M_Eject_drive(THIS.hard_link.Obj.F_Current_disk);
break;
default:
break;
}
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
catch (OutOfMemoryException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--;
tmp.Ref_dec_hard(); }
}

/// <summary>
/// Converts a wheel delta into a line scroll through the main form.
/// </summary>
public override void M_Mouse_wheel(double X_Wheel) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

double wheel = 0;
long lines_to_scroll = 0;
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Mouse_wheel(X_Wheel);
return;
}
// The delta is negated before scrolling, so a positive wheel value scrolls by a negative line
// count.
wheel = -X_Wheel;
lines_to_scroll = (long)Math.Truncate(wheel);
// Fractional deltas still scroll one line. X_Wheel 0.4 truncates to 0, so sign(-0.4) = -1 is used;
// X_Wheel -2.7 scrolls 2 lines.
if (lines_to_scroll == 0) { lines_to_scroll = C_Mathematics.M_sign(wheel); }
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Scroll_lines(lines_to_scroll);
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Draws every disk row onto the editor canvas. Each row shows the path, its label or type text,
/// and, for disks with a known total size, a capacity bar with total and free-space text. Nested
/// try/finally blocks save and restore the font size, face, bold flag, colours, pen style and clip,
/// so each row starts from the same canvas state. Every temporary structure is released in the
/// outer finally.
/// </summary>
public override void M_Paint_content() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

double row_height = 0;
Ref_obj cnv = C_Canvas.NoneObj_C_Canvas.hard_link;
Ref_obj visible = C_Geometry.St_rect.New();
double ypos = 0;
long i = 0;
long cur_color = 0;
Ref_obj icon_rect = C_Geometry.St_rect.New();
Ref_obj icon_rect_out = C_Geometry.St_rect.New();
Ref_obj icon_rect_clip = C_Geometry.St_rect.New();
Ref_obj icon_rect_clip2 = C_Geometry.St_rect.New();
Ref_obj loc_path = C_Geometry.St_point.New();
Ref_obj loc_cur_path = C_Geometry.St_point.New();
Ref_obj loc_drive = C_Geometry.St_point.New();
Ref_obj path_rect = C_Geometry.St_rect.New();
Ref_obj loc_label = C_Geometry.St_point.New();
double label_width = 0;
Ref_obj size_clip_rect = C_Geometry.St_rect.New();
double pie_pt = 0;
double pie_width = 0;
Ref_obj free_rect = C_Geometry.St_rect.New();
string S_total = "";
string S_free = "";
Ref_obj total_rect = C_Geometry.St_rect.New();
double size_offset = 0;
double row_top_offset = 0;
Ref_obj loc_total = C_Geometry.St_point.New();
Ref_obj clip_rect = C_Geometry.St_rect.New();
byte cur_pen_style = 0;
Ref_obj rect = C_Geometry.St_rect.New();
long cur_background = 0;
Ref_obj loc_free = C_Geometry.St_point.New();
long back_color = 0;
try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Paint_content();
return;
}
// Same scaled row height as M_Adjust.
row_height = 24 * THIS.hard_link.Obj.F_Main_.Obj.F_Scale;
if (C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height, row_height)) {
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_line_height(row_height);
}
// Holds a hard reference to the editor canvas for the whole paint; it is released in finally.
Object_assign_hard(ref cnv, THIS.hard_link.Obj.F_Edit_.Obj.F_Canvas.Obj);
cnv.Obj.write.F_Background = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(0xFFFFFFFFL);
cnv.Obj.Do.M_Erase();
cnv.Obj.Do.M_Reset_transform();
Object_assign_hard(ref visible, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Visible_area().Obj);
visible.Ref_dec_hard();
// Shifts the canvas by the visible left edge and by top line × line height. Rows can then be drawn
// at ypos = row index × line height and still appear scrolled.
cnv.Obj.Do.M_Offset(-C_Geometry.M_Left(visible),-THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height*THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line());
cnv.Obj.F_Font.Obj.write.F_Face = "Arial";
cnv.Obj.write.F_Quality = 0;
ypos = 0;
{
long i_end_ = THIS.hard_link.Obj.F_Disk.Count-1;
i = 0;
// ypos advances by one line height per disk; with height 24, row 3 starts at 72.
for (;i <= i_end_; i++) {
// Font size is set to the full line height for the path text and restored after each row.
double save_font_size = cnv.Obj.F_Font.Obj.F_Size;
try {
cnv.Obj.F_Font.Obj.write.F_Size = THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height;
long save_foreground = cnv.Obj.F_Foreground;
try {
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF000000L);
string save_font = cnv.Obj.F_Font.Obj.F_Face;
try {
cnv.Obj.F_Font.Obj.write.F_Face = "Courier New";
bool save_font_bold = cnv.Obj.F_Font.Obj.F_Bold;
try {
cnv.Obj.F_Font.Obj.write.F_Bold = false;
byte disk_type = THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type;
// Drive type picks the themed text colour; types outside 0 to 6 keep the default themed
// foreground. Type 3 is also drawn bold.
switch(disk_type) {
case 0:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF0000FFL);
break;
case 1:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFFC0C0C0L);
break;
case 3:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF000000L);
cnv.Obj.F_Font.Obj.write.F_Bold = true;
break;
case 2:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF008000L);
break;
case 4:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF800000L);
break;
case 5:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFFFF0000L);
break;
case 6:
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF008080L);
break;
}
// The current row draws its first path character inside concentric ellipses filled with its type
// colour, followed by the remaining characters at the measured width.
if (THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current() == i) {
cur_color = cnv.Obj.F_Foreground;
cur_background = cnv.Obj.F_Background;
try {
cnv.Obj.write.F_Background = cur_color;
cur_pen_style = cnv.Obj.F_Pen_style;
try {
cnv.Obj.write.F_Pen_style = 1;
// Measures the single leading character; its rectangle defines the ellipse badge.
Object_assign_hard(ref rect, cnv.Obj.Do.M_Measure(AL4_system.Single_symbol(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path,0)).Obj);
rect.Ref_dec_hard();
Object_assign_hard(ref icon_rect, C_Geometry.M_Offset_rect(rect,4,ypos).Obj);
icon_rect.Ref_dec_hard();
// Narrow glyphs are widened to a square around the same centre. Width 10 and height 24 shift the
// rectangle by -(24 - 10) / 2 = -7 and set the width to 24.
if (((C_Geometry.St_rect)icon_rect.Obj).f_Width < ((C_Geometry.St_rect)icon_rect.Obj).f_Height) {
Object_assign_hard(ref icon_rect, C_Geometry.M_Offset_rect(icon_rect,AL4_system.Safe_div(-(((C_Geometry.St_rect)icon_rect.Obj).f_Height-((C_Geometry.St_rect)icon_rect.Obj).f_Width),2),0).Obj);
icon_rect.Ref_dec_hard();
icon_rect.Obj.write.f_Width = ((C_Geometry.St_rect)icon_rect.Obj).f_Height;
}
long save_background = cnv.Obj.F_Background;
try {
// The background is mixed twice with the themed base before the outer ellipse is drawn, and the
// inner ellipses use progressively less mixed fills.
cnv.Obj.write.F_Background = C_Canvas.M_Mix( cnv.Obj.F_Background,
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(0xFFFFFFFFL));
long save_background_ = cnv.Obj.F_Background;
try {
cnv.Obj.write.F_Background = C_Canvas.M_Mix( cnv.Obj.F_Background,
THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(0xFFFFFFFFL));
// Insets of 2, 3 and 4 units give three nested ellipses.
Object_assign_hard(ref icon_rect_out, C_Geometry.M_Inflate(icon_rect,-2,-2).Obj);
icon_rect_out.Ref_dec_hard();
cnv.Obj.Do.M_Ellipse(icon_rect_out);
}
finally {
cnv.Obj.write.F_Background = save_background_;
}
Object_assign_hard(ref icon_rect_clip, C_Geometry.M_Inflate(icon_rect,-3,-3).Obj);
icon_rect_clip.Ref_dec_hard();
cnv.Obj.Do.M_Ellipse(icon_rect_clip);
long save_foreground_ = cnv.Obj.F_Foreground;
try {
// The innermost ellipse swaps colours: its outline takes the current fill, and it is filled with
// the row's type colour.
cnv.Obj.write.F_Foreground = cnv.Obj.F_Background;
cnv.Obj.write.F_Background = cur_color;
Object_assign_hard(ref icon_rect_clip2, C_Geometry.M_Inflate(icon_rect,-4,-4).Obj);
icon_rect_clip2.Ref_dec_hard();
cnv.Obj.Do.M_Ellipse(icon_rect_clip2);
}
finally {
cnv.Obj.write.F_Foreground = save_foreground_;
}
}
finally {
cnv.Obj.write.F_Background = save_background;
}
}
finally {
cnv.Obj.write.F_Pen_style = cur_pen_style;
}
long save_foreground2 = cnv.Obj.F_Foreground;
try {
// The letter itself uses a themed contrast colour on top of the badge.
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFFFFFFFFL);
Object_assign_hard(ref loc_cur_path, C_Geometry.M_Pt(4,ypos).Obj);
loc_cur_path.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_cur_path,AL4_system.Single_symbol(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path,0));
}
finally {
cnv.Obj.write.F_Foreground = save_foreground2;
}
}
finally {
cnv.Obj.write.F_Background = cur_background;
}
// The rest of the path starts right after the measured letter width, so it lines up with the
// letter drawn in the badge.
Object_assign_hard(ref loc_drive, C_Geometry.M_Pt(4+rect.Obj.f_Width,ypos).Obj);
loc_drive.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_drive,AL4_system.Substring(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path,1,THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path.Length-1));
}
else {
// Rows other than the current one draw the whole path as plain text at x = 4.
Object_assign_hard(ref loc_path, C_Geometry.M_Pt(4,ypos).Obj);
loc_path.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_path,THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path);
}
// The path width positions the label, the bar and the size texts that follow in the row.
Object_assign_hard(ref path_rect, cnv.Obj.Do.M_Measure(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path).Obj);
path_rect.Ref_dec_hard();
// Secondary text uses half the line height minus 2, drawn in the lower half of the row.
cnv.Obj.F_Font.Obj.write.F_Size = AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,2)-2;
Object_assign_hard(ref loc_label, C_Geometry.M_Pt(4+path_rect.Obj.f_Width+2,
ypos+AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,2)).Obj);
loc_label.Ref_dec_hard();
// Types 5 and 4 show fixed localized text (entries 9 and 10) in place of any volume label; other
// types show a non-empty label in brackets.
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type == 5) {
cnv.Obj.Do.M_Text(loc_label,AL4_system.Localize_str[9+C_Computer.First_localize_item_C_Computer]);
}
else if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type == 4) {
cnv.Obj.Do.M_Text(loc_label,AL4_system.Localize_str[10+C_Computer.First_localize_item_C_Computer]);
}
else if (!("".Equals(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Label))) {
cnv.Obj.Do.M_Text(loc_label,"["+THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Label+"]");
}
cnv.Obj.F_Font.Obj.write.F_Bold = true;
// The capacity bar is drawn only when the total size is positive, which also keeps the free/total
// ratio meaningful.
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Total_size > 0) {
// Bar width starts from the space right of the path and shrinks with smaller totals: below
// 500000000 it is 25%, below 100000000000 it is 50%, below 4000000000000 it is 75%, and otherwise
// 100%. Editor width 400 and path width 40 give 340; a total of 200000000000 then gives 255.
label_width = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Width()-20-path_rect.Obj.f_Width;
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Total_size < 500000000) {
label_width = label_width*0.25;
}
else if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Total_size < 100000000000) {
label_width = label_width*0.5;
}
else if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Total_size < 4000000000000) {
label_width = label_width*0.75;
}
Object_assign_hard(ref size_clip_rect, C_Geometry.St_rect.New().Obj);
// The bar sits 2 units right of the path and 2 units below the row top, half a line high.
Object_assign_hard(ref ((C_Geometry.St_rect)size_clip_rect.Obj.write).f_Loc, C_Geometry.M_Pt((6+path_rect.Obj.f_Width),ypos+2).Obj);
size_clip_rect.Obj.f_Loc.Ref_dec_hard();
size_clip_rect.Obj.write.f_Width = label_width;
size_clip_rect.Obj.write.f_Height = AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,2)-2;
// pie_pt is the free fraction; 20 free of 100 total gives 0.2.
pie_pt = AL4_system.Safe_div(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Free_space,THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Total_size);
long save_background3 = cnv.Obj.F_Background;
try {
cnv.Obj.write.F_Background = cnv.Obj.F_Foreground;
// Free fractions under 0.01, 0.05 and 0.15 switch the fill to fixed warning colours; larger ones
// use the current foreground.
if (pie_pt < 0.01) {
cnv.Obj.write.F_Background = 0xFF0000FFL;
}
else if (pie_pt < 0.05) {
cnv.Obj.write.F_Background = 0xFF3399FFL;
}
else if (pie_pt < 0.15) {
cnv.Obj.write.F_Background = 0xFF008080L;
}
pie_width = pie_pt*size_clip_rect.Obj.f_Width;
Object_assign_hard(ref free_rect, C_Geometry.St_rect.New().Obj);
Object_assign_hard(ref ((C_Geometry.St_rect)free_rect.Obj.write).f_Loc, size_clip_rect.Obj.f_Loc.Obj.Clone().Obj);
free_rect.Obj.f_Loc.Ref_dec_hard();
free_rect.Obj.write.f_Height = size_clip_rect.Obj.f_Height;
// The filled part is the used share. With a bar 255 wide and 0.2 free, the pie width is 51 and the
// fill is 204 wide.
free_rect.Obj.write.f_Width = size_clip_rect.Obj.f_Width-pie_width;
cnv.Obj.Do.M_Rect(free_rect);
}
finally {
cnv.Obj.write.F_Background = save_background3;
}
byte save_brush = cnv.Obj.F_Brush;
try {
// The full bar rectangle is drawn again with brush 1 over the fill.
cnv.Obj.write.F_Brush = 1;
cnv.Obj.Do.M_Rect(size_clip_rect);
}
finally {
cnv.Obj.write.F_Brush = save_brush;
}
}
// Total and free texts are omitted for types 5 and 4.
if (!AL4_system.ArrayContains(new byte[] { 5, 4 }, THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type)) {
S_total = AL4_system.Localize_str[11+C_Computer.First_localize_item_C_Computer]+" "+C_Computer.M_Size_format(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Total_size);
S_free = AL4_system.Localize_str[12+C_Computer.First_localize_item_C_Computer]+" "+C_Computer.M_Size_format(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Free_space)+" ("
+AL4_system.Str(Math.Truncate(pie_pt*100))+"%)";
Object_assign_hard(ref total_rect, cnv.Obj.Do.M_Measure(S_total).Obj);
total_rect.Ref_dec_hard();
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFFFFFFFFL);
size_offset = 0;
row_top_offset = 0;
{
// The same texts are drawn in two passes with different clips and colours. The first pass is
// clipped to the filled part of the bar; the second is clipped to the region right of it. Each
// part of the text thus takes the colour chosen for its own region.
Ref_obj save_clip_rect = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
Object_assign_hard(ref save_clip_rect, cnv.Obj.F_Clip.Obj);
try {
Object_assign_hard(ref ((C_Canvas)cnv.Obj.write).F_Clip, free_rect.Obj.Clone().Obj);
cnv.Obj.F_Clip.Ref_dec_hard();
size_offset = 6+path_rect.Obj.f_Width;
Object_assign_hard(ref loc_total, C_Geometry.M_Pt(size_offset+row_top_offset,ypos+2+row_top_offset).Obj);
loc_total.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_total,S_total);
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type != 5) {
// The free text starts at least 4 units past the total text, or halfway across the remaining
// width. Path width 40 gives offset 46; in an editor 400 wide, (400 - 20 - 46) / 2 = 167 beats a
// total width of 80 + 4, so the free text starts at 213.
size_offset += C_Sorting.M_Maximum_of_two_values( total_rect.Obj.f_Width+4,
AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Width()-20-size_offset,2));
Object_assign_hard(ref loc_free, C_Geometry.M_Pt(size_offset+row_top_offset,ypos+2+row_top_offset).Obj);
loc_free.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_free,S_free);
}
}
finally {
Object_assign_hard(ref ((C_Canvas)cnv.Obj.write).F_Clip, save_clip_rect.Obj);
}
}
// The second clip starts at the right edge of the filled part and spans the editor width.
Object_assign_hard(ref clip_rect, C_Geometry.St_rect.New().Obj);
Object_assign_hard(ref ((C_Geometry.St_rect)clip_rect.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Right(free_rect),
C_Geometry.M_Top(free_rect)).Obj);
clip_rect.Obj.f_Loc.Ref_dec_hard();
clip_rect.Obj.write.f_Height = size_clip_rect.Obj.f_Height;
clip_rect.Obj.write.f_Width = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Width();
{
Ref_obj save_clip_rect2 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
Object_assign_hard(ref save_clip_rect2, cnv.Obj.F_Clip.Obj);
try {
Object_assign_hard(ref ((C_Canvas)cnv.Obj.write).F_Clip, clip_rect.Obj.Clone().Obj);
cnv.Obj.F_Clip.Ref_dec_hard();
back_color = cnv.Obj.F_Foreground;
try {
// The second pass uses a different themed foreground, restored from back_color afterwards.
cnv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(0xFF000000L);
size_offset = 6+path_rect.Obj.f_Width;
Object_assign_hard(ref loc_total, C_Geometry.M_Pt(size_offset+row_top_offset,ypos+2+row_top_offset).Obj);
loc_total.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_total,S_total);
if (THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Type != 5) {
size_offset += C_Sorting.M_Maximum_of_two_values( total_rect.Obj.f_Width+4,
AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Width()-20-size_offset,2));
Object_assign_hard(ref loc_free, C_Geometry.M_Pt(size_offset+row_top_offset,ypos+2+row_top_offset).Obj);
loc_free.Ref_dec_hard();
cnv.Obj.Do.M_Text(loc_free,S_free);
}
}
finally {
cnv.Obj.write.F_Foreground = back_color;
}
}
finally {
Object_assign_hard(ref ((C_Canvas)cnv.Obj.write).F_Clip, save_clip_rect2.Obj);
}
}
}
}
finally {
cnv.Obj.F_Font.Obj.write.F_Bold = save_font_bold;
}
}
finally {
cnv.Obj.F_Font.Obj.write.F_Face = save_font;
}
}
finally {
cnv.Obj.write.F_Foreground = save_foreground;
}
}
finally {
cnv.Obj.F_Font.Obj.write.F_Size = save_font_size;
}
// Advances after the row's state has been restored, so each row is laid out from the same font
// settings.
ypos += THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height;
}
}
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--;
// Releases the canvas reference and discards every temporary geometry structure, whatever path the
// paint took.
cnv.Ref_dec_hard();
visible.Discard_struct();
icon_rect.Discard_struct();
icon_rect_out.Discard_struct();
icon_rect_clip.Discard_struct();
icon_rect_clip2.Discard_struct();
loc_path.Discard_struct();
loc_cur_path.Discard_struct();
loc_drive.Discard_struct();
path_rect.Discard_struct();
loc_label.Discard_struct();
size_clip_rect.Discard_struct();
free_rect.Discard_struct();
total_rect.Discard_struct();
loc_total.Discard_struct();
clip_rect.Discard_struct();
rect.Discard_struct();
loc_free.Discard_struct(); }
}

/// <summary>
/// After-paint work exists only in the non-Windows empty-path case; the disk list draws nothing
/// extra.
/// </summary>
public override void M_Post_paint() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

try {
if (THIS.Do.M_empty_path() && !(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows())) {
base.M_Post_paint();
}
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Selects the first disk whose path matches X_Item and returns true; returns false when none
/// match.
/// </summary>
public override bool M_Select_items(string X_Item) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

bool result = false;
long i = 0;
try {
{
long i_end_ = THIS.hard_link.Obj.F_Disk.Count-1;
i = 0;
for (;i <= i_end_; i++) {
// Both sides pass through M_Trailing_slash before comparing, so they are compared in the same
// normalized form.
if (C_String_functions.M_Trailing_slash(X_Item).Equals(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Disk.get_obj((int)i).Obj.f_Path))) {
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(i);
THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_caret_offset(-4);
result = true;
return result;
}
}
}
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return false; }
finally { AL4_system.Recursion_counter--; }
}

/// <summary>
/// Draws the status bar for the current disk and returns the width it used, 4 plus the measured
/// text width. With no valid current row it only erases the bar and returns 0.
/// </summary>
public override double M_Paint_status() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } AL4_system.Recursion_counter++;

double result = 0;
Ref_obj cnv = C_Canvas.NoneObj_C_Canvas.hard_link;
long cur = 0;
string s_path = "";
bool disallow = false;
Ref_obj rect = C_Geometry.St_rect.New();
Ref_obj pos = C_Geometry.St_point.New();
try {
Object_assign_hard(ref cnv, THIS.hard_link.Obj.F_Main_.Obj.F_Paint_status.Obj.F_Canvas.Obj);
// Custom colours from the main form take priority over system colour 4.
if (THIS.hard_link.Obj.F_Main_.Obj.F_Custom_colors) {
cnv.Obj.write.F_Background = THIS.hard_link.Obj.F_Main_.Obj.F_Custom_background;
}
else {
cnv.Obj.write.F_Background = C_Canvas.M_System_color(4);
}
cnv.Obj.Do.M_Erase();
cnv.Obj.F_Font.Obj.write.F_Face = "Arial";
cnv.Obj.F_Font.Obj.write.F_Size = 10*THIS.hard_link.Obj.F_Main_.Obj.F_Scale;
cnv.Obj.F_Font.Obj.write.F_Bold = false;
cur = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current();
// Erasing happens before this check, so an empty selection still clears the status bar.
if (cur < 0 || cur >= THIS.hard_link.Obj.F_Disk.Count) {
return result;
}
// Status text is the path, a space, and the localized name for the drive type (entries 20 to 26).
// Unknown types keep just the path and trailing space.
s_path = THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Path+" ";
switch ((long)THIS.hard_link.Obj.F_Disk.get_obj((int)THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current()).Obj.f_Type) {
case 5:
s_path += AL4_system.Localize_str[20+C_Computer.First_localize_item_C_Computer];
break;
case 0:
s_path += AL4_system.Localize_str[21+C_Computer.First_localize_item_C_Computer];
break;
case 1:
s_path += AL4_system.Localize_str[22+C_Computer.First_localize_item_C_Computer];
break;
case 2:
s_path += AL4_system.Localize_str[23+C_Computer.First_localize_item_C_Computer];
disallow = true;
break;
case 3:
s_path += AL4_system.Localize_str[24+C_Computer.First_localize_item_C_Computer];
disallow = true;
break;
case 4:
s_path += AL4_system.Localize_str[25+C_Computer.First_localize_item_C_Computer];
break;
case 6:
s_path += AL4_system.Localize_str[26+C_Computer.First_localize_item_C_Computer];
disallow = true;
break;
default:
break;
}
// Only types 2, 3 and 6 append a non-empty volume label in brackets.
if (disallow && !("".Equals(THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Label))) {
s_path = s_path + " [" + THIS.hard_link.Obj.F_Disk.get_obj((int)cur).Obj.f_Label + "]";
}
Object_assign_hard(ref rect, cnv.Obj.Do.M_Measure(s_path).Obj);
rect.Ref_dec_hard();
// Text is placed at x = 4, bottom-aligned by subtracting its measured height from the status bar
// height.
Object_assign_hard(ref pos, C_Geometry.M_Pt(4,THIS.hard_link.Obj.F_Main_.Obj.F_Paint_status.Obj.Do.M_Height()-rect.Obj.f_Height).Obj);
pos.Ref_dec_hard();
cnv.Obj.Do.M_Text(pos,s_path);
result = 4+rect.Obj.f_Width;
return result;
}
catch (TooDeepRecursionException ex) { AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) { throw; } return 0; }
finally { AL4_system.Recursion_counter--;
cnv.Ref_dec_hard();
rect.Discard_struct();
pos.Discard_struct(); }
}

/// <summary>
/// Releases the disk list and the timer start structure before the inherited teardown. The finally
/// block makes these steps run in that order.
/// </summary>
public override void DESTRUCT() {
try {
}
finally {
// Clearing F_Disk before base.DESTRUCT means the inherited teardown no longer sees any disk
// entries.
THIS.F_Disk.Clear();
THIS.F_start.Discard_struct();
base.DESTRUCT();
}
}

}
}
