/*
 * Supplies the none object for C_Search_dupes: each override here does nothing, and each that
 * returns a value yields false or 0.
 */
using AL4;
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.IO;
using global::System.Linq;
using global::System.Windows.Forms;

namespace EvviTor {
public class Noneclass_C_Search_dupes: Methods_C_Search_dupes {
/// <summary>
/// Passes the bound object to the base, so THIS resolves against it.
/// </summary>
public Noneclass_C_Search_dupes(C_Search_dupes obj_this) : base(obj_this){}
public override void Erase() {
}
public override void M_before_CONSTRUCT() {
}
public override void M_after_CONSTRUCT() {
}
/// <summary>
/// Reports no column as hidden, so callers see every column.
/// </summary>
public override bool M_column_hidden(string X_Alias) {
return false;
}
/// <summary>
/// Returns 0 from closing, the same neutral value the other byte overrides give.
/// </summary>
public override byte M_closing() {
return 0;
}
public override bool M_disabled() {
return false;
}
public override void M_click() {
}
public override void M_timer() {
}
public override void M_do_searching() {
}
public override void M_start_group(long X_i,Ref_obj X_group) {
}
public override void M_collect_dirs(ArrayStr X_dd,string X_dir) {
}
/// <summary>
/// Hash and comparison give 0 and false, so no two files ever match through the none object.
/// </summary>
public override long M_provide_hash(long X_i) {
return 0;
}
public override bool M_same_files(long X_i,long X_j) {
return false;
}
public override void M_Get_info() {
}
public override void M_paint_item() {
}
public override void M_selection_change() {
}
public override bool M_hidden_control() {
return false;
}
public override void M_shown() {
}
public override void M_mouse_up() {
}
public override void M_menu_item() {
}
public override void M_delete_file() {
}
public override void M_Wipe_file(string X_Path) {
}
/// <summary>
/// Group bounds are 0 for any start index.
/// </summary>
public override long M_group_start(long X_from) {
return 0;
}
public override long M_group_end(long X_from) {
return 0;
}
public override void M_rename_file() {
}
public override byte M_key_down() {
return 0;
}
public override void M_scale_fonts() {
}
public override void M_activated() {
}
public override void M_mouse_double_click() {
}
public override void M_decorate_ask_message_dialog(Ref_obj X_d) {
}
} // Noneclass_C_Search_dupes
} // namespace EvviTor
