/*
 * Builds and runs a dialog that changes the timestamps, the hidden, system and read-only
 * attributes, and the owner or access rights of the files listed in F_Files. CONSTRUCT lays out
 * the controls in named columns. M_shown fills in the name box, the current time and the attribute
 * counts. M_click dispatches each button by its sender alias and then recounts attributes through
 * M_refresh_info. M_disabled and M_hidden_control answer for each control from the shared
 * F_in_progress flag and the time fields. M_become_owner writes one command per file into a
 * temporary script, runs it and deletes it.
 */
using ft = System.IO;
using mb = System.Windows.Forms;
using md = System.Drawing;
using System;
using System.IO;
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
/// <summary>
/// Holds the behaviour of the attributes dialog; the dialog's data (controls, F_Files, flags) lives
/// on the C_Change_attributes object reached through THIS and its hard_link.
/// </summary>
public class Methods_C_Change_attributes:Methods_C_Dialog_common
{
/// <summary>
/// Returns the shared NoneObj placeholder instead of null when no object is bound, so chained calls
/// such as THIS.Do or THIS.hard_link still find an object.
/// </summary>
public C_Change_attributes THIS{get{if (This_obj==null){return C_Change_attributes.NoneObj_C_Change_attributes;}return ((C_Change_attributes)(This_obj));}}
/// <summary>
/// Binds these methods to the dialog object they act on; every later THIS access reads through this
/// binding.
/// </summary>
public Methods_C_Change_attributes(C_Change_attributes obj_this):base()
{
This_obj=(obj_this);
}
/// <summary>
/// Leaves This_obj unset, so THIS yields the NoneObj placeholder until an object is bound.
/// </summary>
public Methods_C_Change_attributes():base()
{
}
/// <summary>
/// Empty virtual hook that CONSTRUCT calls before it creates any control, so a subclass can prepare
/// state first.
/// </summary>
public virtual void M_before_CONSTRUCT()
{
}
/// <summary>
/// Creates every control in a fixed order, column by column; controls appear in the column most
/// recently opened by M_new_column, so moving a creation block moves the control on screen.
/// </summary>
public override void CONSTRUCT()
{
base.CONSTRUCT();
// Recursion guard shared by the guarded methods here: refuse when the global depth limit is
// exceeded, count this call, and undo the count in the outer finally.
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
    {
    throw new TooDeepRecursionException();
    }
AL4_system.Recursion_counter++;
// All seven size structures are created before the try so that the outer finally can discard each
// one, whatever point construction fails at.
Ref_obj v_st_sizes_col=C_Form.St_sizes_col.New();
Ref_obj v_st_sizes_col_2=C_Form.St_sizes_col.New();
Ref_obj v_st_sizes_col_3=C_Form.St_sizes_col.New();
Ref_obj v_st_sizes_col_4=C_Form.St_sizes_col.New();
Ref_obj v_st_sizes_col_5=C_Form.St_sizes_col.New();
Ref_obj v_st_sizes_col_6=C_Form.St_sizes_col.New();
Ref_obj v_st_sizes_col_7=C_Form.St_sizes_col.New();
try {
try {
// The before-hook runs first, ahead of any control creation.
THIS.Do.M_before_CONSTRUCT();
// The previous in-construct flag is saved and restored in the finally below, so a nested
// construction puts back the outer value instead of clearing it.
bool saved_construct_flag_=((C_Change_attributes)(THIS.hard_link.Obj)).F_in_construct;
try {
((C_Change_attributes)(THIS.hard_link.Obj.write)).F_in_construct=true;
// Each column gets a fresh copy of the default sizes, followed by one Ref_dec_hard, before it is
// passed to M_new_column.
AL4_object.Object_assign_hard(ref v_st_sizes_col,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col.Ref_dec_hard();
// First column, aliased COL_FILE, holds the heading label, a spacer and the file name memo; it is
// the only column opened with 0 rather than 4.
THIS.Do.M_new_column("COL_FILE",0,v_st_sizes_col);
// Labels are built with New() and wired up by hand: a weak back link to the form, then the alias,
// then CONSTRUCT, then the text. Form and alias are set before CONSTRUCT, so it runs with them
// already in place.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Label_1,C_Label.New().Obj);
// Weak rather than hard link, so the label does not hold its own form by a hard reference.
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_1.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_1.Obj.write)).F_Alias=(string)("LABEL_1");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_1.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_1.Obj)).Do.M_Set_text(AL4_system.Localize_str[C_Change_attributes.First_localize_item_C_Change_attributes]);
// The paintbox, memo, buttons and progress bar come from M_New_* factories that take the form link
// and alias directly, so they need no separate CONSTRUCT call here.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Paintbox_1,C_Paintbox.M_New_paintbox(THIS.hard_link,(string)("PAINTBOX_1"),(string)("")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_1.Ref_dec_hard();
((C_Paintbox)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_1.Obj)).Do.M_Set_height(20);
// NAME memo is anchored to the bottom; M_shown later fills it with a single path or with a count
// summary.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Name,C_Memo.M_New_memo(THIS.hard_link,(string)("NAME"),(long)(3)).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Name.Ref_dec_hard();
((C_Memo)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Name.Obj)).Do.M_Set_anchor_bottom(true);
// Second column, COL_B2, is switched to layout 4 right after it opens; M_shown later sets its
// height to 40 times the scale.
AL4_object.Object_assign_hard(ref v_st_sizes_col_2,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col_2.Ref_dec_hard();
THIS.Do.M_new_column("COL_B2",4,v_st_sizes_col_2);
THIS.Do.M_Set_column_controls_layout(4);
// Every button added to F_grayable has its alias handled in M_disabled (BECOME_OWNER, GRANT,
// SET_CREATED, SET_MODIFIED, SET_ACCESSED), which decides when it is grayed.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Become_owner,C_Button.M_New_button(THIS.hard_link,(string)("BECOME_OWNER"),AL4_system.Localize_str[1 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_grayable.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Become_owner);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Become_owner.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Grant,C_Button.M_New_button(THIS.hard_link,(string)("GRANT"),AL4_system.Localize_str[2 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_grayable.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Grant);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Grant.Ref_dec_hard();
// The cancel button and the progress bar are the two entries in F_can_hide, and both of their
// aliases are handled in M_hidden_control, which shows them only while F_in_progress is set.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Cancel_progress,C_Button.M_New_button(THIS.hard_link,(string)("CANCEL_PROGRESS"),AL4_system.Localize_str[3 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Cancel_progress);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Cancel_progress.Ref_dec_hard();
// Progress bar that M_become_owner advances per file.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Progress_1,C_Progress.M_New_progress(THIS.hard_link,(string)("PROGRESS_1")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Progress_1);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Progress_1.Ref_dec_hard();
((C_Progress)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Progress_1.Obj)).Do.M_Set_anchor_bottom(true);
// The alias CANCEL is what M_click matches to pass the click on to the base handler.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Button_10,C_Button.M_New_button(THIS.hard_link,(string)("CANCEL"),AL4_system.Localize_str[4 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Button_10.Ref_dec_hard();
((C_Button)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Button_10.Obj)).Do.M_Make_cancel();
// Third column, COL_BUTTONS, holds the three timestamp buttons; these apply the date and time
// entered in the next column.
AL4_object.Object_assign_hard(ref v_st_sizes_col_3,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col_3.Ref_dec_hard();
THIS.Do.M_new_column("COL_BUTTONS",4,v_st_sizes_col_3);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Set_created,C_Button.M_New_button(THIS.hard_link,(string)("SET_CREATED"),AL4_system.Localize_str[5 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_grayable.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_created);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_created.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Set_modified,C_Button.M_New_button(THIS.hard_link,(string)("SET_MODIFIED"),AL4_system.Localize_str[6 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_grayable.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_modified);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_modified.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Set_accessed,C_Button.M_New_button(THIS.hard_link,(string)("SET_ACCESSED"),AL4_system.Localize_str[7 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_grayable.Add(((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_accessed);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_accessed.Ref_dec_hard();
// Fourth column, COL_1: labels interleaved with the date picker and the three time edits that
// M_click combines into one timestamp.
AL4_object.Object_assign_hard(ref v_st_sizes_col_4,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col_4.Ref_dec_hard();
THIS.Do.M_new_column("COL_1",4,v_st_sizes_col_4);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Label_3,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_3.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_3.Obj.write)).F_Alias=(string)("LABEL_3");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_3.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_3.Obj)).Do.M_Set_text(AL4_system.Localize_str[8 + C_Change_attributes.First_localize_item_C_Change_attributes]);
// The date control is built by hand like the labels, and its width is then fixed at 160.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Date,C_Date.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Date)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Date)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj.write)).F_Alias=(string)("DATE");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj)).Do.CONSTRUCT();
((C_Date)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj)).Do.M_Set_width(160);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Paintbox_2,C_Paintbox.M_New_paintbox(THIS.hard_link,(string)("PAINTBOX_2"),(string)("")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_2.Ref_dec_hard();
((C_Paintbox)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_2.Obj)).Do.M_Set_width(10);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Label_4,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_4.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_4.Obj.write)).F_Alias=(string)("LABEL_4");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_4.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_4.Obj)).Do.M_Set_text(AL4_system.Localize_str[9 + C_Change_attributes.First_localize_item_C_Change_attributes]);
// Hour edit; the "N" argument is passed to the factory for all three time edits. M_shown fills the
// edit with the current hour, and M_disabled grays the timestamp buttons when its value is outside
// 0..23.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Time_HH,C_Edit.M_New_text_edit(THIS.hard_link,(string)("TIME_HH"),(string)("N")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Label_5,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_5.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_5.Obj.write)).F_Alias=(string)("LABEL_5");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_5.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_5.Obj)).Do.M_Set_text(AL4_system.Localize_str[10 + C_Change_attributes.First_localize_item_C_Change_attributes]);
// Minute edit; M_disabled accepts 0..59.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Time_MM,C_Edit.M_New_text_edit(THIS.hard_link,(string)("TIME_MM"),(string)("N")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Label_6,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_6.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_6.Obj.write)).F_Alias=(string)("LABEL_6");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_6.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_6.Obj)).Do.M_Set_text(AL4_system.Localize_str[11 + C_Change_attributes.First_localize_item_C_Change_attributes]);
// Seconds edit; M_disabled accepts 0..59.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Time_SS,C_Edit.M_New_text_edit(THIS.hard_link,(string)("TIME_SS"),(string)("N")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Label_7,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_7.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_7.Obj.write)).F_Alias=(string)("LABEL_7");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_7.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Label_7.Obj)).Do.M_Set_text(AL4_system.Localize_str[12 + C_Change_attributes.First_localize_item_C_Change_attributes]);
// COL_HIDDEN, COL_SYSTEM and COL_RONLY share one pattern: a set button, a reset button, a 10-wide
// spacer and an info label. M_shown sets each row to 30 times the scale.
AL4_object.Object_assign_hard(ref v_st_sizes_col_5,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col_5.Ref_dec_hard();
THIS.Do.M_new_column("COL_HIDDEN",4,v_st_sizes_col_5);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Set_hidden,C_Button.M_New_button(THIS.hard_link,(string)("SET_HIDDEN"),AL4_system.Localize_str[13 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_hidden.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Reset_hidden,C_Button.M_New_button(THIS.hard_link,(string)("RESET_HIDDEN"),AL4_system.Localize_str[14 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Reset_hidden.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Paintbox_5,C_Paintbox.M_New_paintbox(THIS.hard_link,(string)("PAINTBOX_5"),(string)("")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_5.Ref_dec_hard();
((C_Paintbox)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_5.Obj)).Do.M_Set_width(10);
// Info labels get a starting text here that M_refresh_info replaces with localized counts once the
// dialog is shown.
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Info_hidden,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_hidden.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_hidden.Obj.write)).F_Alias=(string)("I");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_hidden.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_hidden.Obj)).Do.M_Set_text((string)("Now X are hidden from Y"));
AL4_object.Object_assign_hard(ref v_st_sizes_col_6,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col_6.Ref_dec_hard();
THIS.Do.M_new_column("COL_SYSTEM",4,v_st_sizes_col_6);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Set_system,C_Button.M_New_button(THIS.hard_link,(string)("SET_SYSTEM"),AL4_system.Localize_str[15 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_system.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Reset_system,C_Button.M_New_button(THIS.hard_link,(string)("RESET_SYSTEM"),AL4_system.Localize_str[16 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Reset_system.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Paintbox_4,C_Paintbox.M_New_paintbox(THIS.hard_link,(string)("PAINTBOX_4"),(string)("")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_4.Ref_dec_hard();
((C_Paintbox)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_4.Obj)).Do.M_Set_width(10);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Info_system,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_system.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_system.Obj.write)).F_Alias=(string)("I");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_system.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_system.Obj)).Do.M_Set_text((string)("Now X are system from Y"));
AL4_object.Object_assign_hard(ref v_st_sizes_col_7,C_Form.M_DEFAULT_SIZES().Obj);
v_st_sizes_col_7.Ref_dec_hard();
THIS.Do.M_new_column("COL_RONLY",4,v_st_sizes_col_7);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Set_ronly,C_Button.M_New_button(THIS.hard_link,(string)("SET_RONLY"),AL4_system.Localize_str[17 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Set_ronly.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Reset_ronly,C_Button.M_New_button(THIS.hard_link,(string)("RESET_RONLY"),AL4_system.Localize_str[18 + C_Change_attributes.First_localize_item_C_Change_attributes]).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Reset_ronly.Ref_dec_hard();
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Paintbox_3,C_Paintbox.M_New_paintbox(THIS.hard_link,(string)("PAINTBOX_3"),(string)("")).Obj);
((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_3.Ref_dec_hard();
((C_Paintbox)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Paintbox_3.Obj)).Do.M_Set_width(10);
AL4_object.Object_assign_hard(ref ((C_Change_attributes)(THIS.hard_link.Obj.write)).F_Info_ronly,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_ronly.Obj.write)).F_Form_,THIS.hard_link.Obj);
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_ronly.Obj.write)).F_Alias=(string)("I");
((C_Control)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_ronly.Obj)).Do.CONSTRUCT();
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_ronly.Obj)).Do.M_Set_text((string)("Now X are r/only from Y"));
// Fixes the dialog at 400 by 400, centred; M_shown later rescales fonts and row heights rather
// than the form size.
THIS.Do.M_Set_size(400,400,AL4_types.E_position.Position_center);
// The caption is a literal string, unlike most texts here, which come from Localize_str at offsets
// from First_localize_item.
THIS.Do.M_Set_caption((string)("Change file attribute"));
// The after-hook runs while the in-construct flag is still set, since the finally comes after it.
THIS.Do.M_after_CONSTRUCT();
}
finally
{
((C_Change_attributes)(((C_Change_attributes)(THIS.hard_link.Obj.write)))).F_in_construct=saved_construct_flag_;
}
}
catch(System.OutOfMemoryException e)
{
{
// Out of memory is reported first. It is then rethrown only if an outer guarded call is still
// counted; the counter still includes this call, so a value above 1 means a caller exists. A
// top-level construction simply returns.
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return;
}
}
catch(TooDeepRecursionException e)
{
{
// Same report-then-rethrow rule for the depth-limit exception.
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return;
}
}
}
finally
{
// Runs on every exit path, so the depth count and all seven size structures are released even
// after a rethrow.
AL4_system.Recursion_counter--;
v_st_sizes_col.Discard_struct();
v_st_sizes_col_2.Discard_struct();
v_st_sizes_col_3.Discard_struct();
v_st_sizes_col_4.Discard_struct();
v_st_sizes_col_5.Discard_struct();
v_st_sizes_col_6.Discard_struct();
v_st_sizes_col_7.Discard_struct();
}
}
/// <summary>
/// Applies colours from the main window object F_Main_ for this form's link. The long constant is
/// passed through unchanged.
/// </summary>
public virtual void M_after_CONSTRUCT()
{
((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Set_colors_by_session(THIS.hard_link,4294967295L);
}
/// <summary>
/// Prepares the dialog for display from the current file list. It runs the base handling, rescales
/// fonts and row heights by F_Main_.F_Scale, fills the name and time fields, then counts
/// attributes.
/// </summary>
public override void M_shown()
{
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
    {
    throw new TooDeepRecursionException();
    }
AL4_system.Recursion_counter++;
// Starts from the NoneObj control link so that the Ref_dec_hard in the finally has a valid object
// even if the loop never runs.
Ref_obj v_shown_control=C_Control.NoneObj_C_Control.hard_link;
Ref_obj v_st_date_time=C_Date_time.St_date_time.New();
try {
base.M_shown();
((C_Memo)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Name.Obj)).Do.M_Set_background(((C_Change_attributes)(THIS.hard_link.Obj)).F_Custom_background);
// Every child control gets font size F_Scale*10: scale 1 gives 10, and scale 2 gives 20.
int child_count=((C_Change_attributes)(THIS.hard_link.Obj)).F_Child.Count;
int chi_j=0;
while (chi_j<child_count)
    {
    // The loop variable is reassigned hard on each pass; only the last child's reference is
    // dropped by the finally.
    AL4_object.Object_assign_hard(ref v_shown_control,((C_Change_attributes)(THIS.hard_link.Obj)).F_Child.get_obj(chi_j).Obj);
    ((C_Control)(v_shown_control.Obj)).Do.M_Set_font_size(((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale*10);
    chi_j++;
    }
// Attribute rows get 30 per scale unit and button rows 40: at scale 2, COL_RONLY is 60 high and
// COL_BUTTONS is 80.
THIS.Do.M_Set_column_height_by_alias((string)("COL_RONLY"),30*((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale);
THIS.Do.M_Set_column_height_by_alias((string)("COL_SYSTEM"),30*((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale);
THIS.Do.M_Set_column_height_by_alias((string)("COL_HIDDEN"),30*((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale);
THIS.Do.M_Set_column_height_by_alias((string)("COL_BUTTONS"),40*((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale);
THIS.Do.M_Set_column_height_by_alias((string)("COL_B2"),40*((C_Color_commander)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale);
// With one file the memo shows its full entry. Otherwise it shows the count, a localized word and
// the folder of the first entry, for example "3 <word>: <folder of first file>".
if (((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count==1)
    {
    ((C_Memo)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Name.Obj)).Do.M_Set_text(((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(0));
    }
    else
    {
    {
    ((C_Memo)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Name.Obj)).Do.M_Set_text(AL4_system.Str(((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count)+" "+AL4_system.Localize_str[19 + C_Change_attributes.First_localize_item_C_Change_attributes]+": "+C_File_path.M_Extract_path(((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(0)));
    }
    }
// The time edits start at the current clock time, each value passed through M_S0 with width 2; the
// date control is left as it is.
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Now().Obj);
v_st_date_time.Ref_dec_hard();
((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Obj)).Do.M_Set_text(C_String_functions.M_S0(C_Date_time.M_Hour(v_st_date_time),2));
((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Obj)).Do.M_Set_text(C_String_functions.M_S0(C_Date_time.M_Minute(v_st_date_time),2));
((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Obj)).Do.M_Set_text(C_String_functions.M_S0(C_Date_time.M_Second(v_st_date_time),2));
// The refresh comes last, so the info labels reflect the files as they are at the moment of
// showing.
THIS.Do.M_refresh_info();
}
catch(TooDeepRecursionException e)
{
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return;
}
}
finally
{
AL4_system.Recursion_counter--;
v_shown_control.Ref_dec_hard();
v_st_date_time.Discard_struct();
}
}
/// <summary>
/// Recounts the three attribute flags over all of F_Files and writes one summary per info label. It
/// has no recursion guard of its own and is called at the end of M_shown and of every M_click.
/// </summary>
public virtual void M_refresh_info()
{
string v_a="";
Ref_obj v_st_file_detail=C_File_path.St_file_detail.New();
long v_file_ronly_counter=0L;
long v_file_system_counter=0L;
long v_file_hidden_counter=0L;
try {
// Each flag is tested on its own, so one file can count in several totals. For three files where
// only one is read-only and hidden, the counts are read-only 1, system 0, hidden 1, each shown
// against the total of 3.
int file_count=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_2=0;
while (file_index_2<file_count)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_2);
    // File details are fetched again on every call rather than cached, so changes made by M_click
    // show up immediately.
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    // f_Attrib is masked with the System.IO.FileAttributes bit for each flag; any nonzero result
    // counts the file.
    if ((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.ReadOnly))!=0)
        {
        v_file_ronly_counter++;
        }
    if ((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.System))!=0)
        {
        v_file_system_counter++;
        }
    if ((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.Hidden))!=0)
        {
        v_file_hidden_counter++;
        }
    file_index_2++;
    }
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_ronly.Obj)).Do.M_Set_text(AL4_system.Localize_str[20 + C_Change_attributes.First_localize_item_C_Change_attributes]+" "+AL4_system.Str(v_file_ronly_counter)+" "+AL4_system.Localize_str[21 + C_Change_attributes.First_localize_item_C_Change_attributes]+" "+AL4_system.Str(((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count));
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_system.Obj)).Do.M_Set_text(AL4_system.Localize_str[22 + C_Change_attributes.First_localize_item_C_Change_attributes]+" "+AL4_system.Str(v_file_system_counter)+" "+AL4_system.Localize_str[23 + C_Change_attributes.First_localize_item_C_Change_attributes]+" "+AL4_system.Str(((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count));
((C_Label)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Info_hidden.Obj)).Do.M_Set_text(AL4_system.Localize_str[24 + C_Change_attributes.First_localize_item_C_Change_attributes]+" "+AL4_system.Str(v_file_hidden_counter)+" "+AL4_system.Localize_str[25 + C_Change_attributes.First_localize_item_C_Change_attributes]+" "+AL4_system.Str(((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count));
}
finally
{
// Only the detail structure needs releasing; the counters and the path string are locals.
v_st_file_detail.Discard_struct();
}
}
/// <summary>
/// Handles every button click in two steps: the sender alias is mapped to a number, and the number
/// selects the action. An alias not listed leaves -1, which matches no case, but the attribute
/// counts are still refreshed.
/// </summary>
public override void M_click()
{
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
    {
    throw new TooDeepRecursionException();
    }
AL4_system.Recursion_counter++;
// All date and detail structures are created up front so that the finally can discard each of them
// whichever branch ran.
Ref_obj v_st_date_time=C_Date_time.St_date_time.New();
Ref_obj v_st_date_time_2=C_Date_time.St_date_time.New();
string v_a="";
Ref_obj v_st_date_time_3=C_Date_time.St_date_time.New();
Ref_obj v_st_date_time_4=C_Date_time.St_date_time.New();
Ref_obj v_st_file_detail=C_File_path.St_file_detail.New();
try {
int event_alternative_result_4=-1;
switch (THIS.Do.M_sender_alias())
    {
    // Aliases match the names given in CONSTRUCT; renaming a control there without changing it
    // here makes its click do nothing but refresh.
    case "CANCEL_PROGRESS" :
    {
    event_alternative_result_4=0;
    }
    break;
    case "BECOME_OWNER" :
    {
    event_alternative_result_4=1;
    }
    break;
    case "GRANT" :
    {
    event_alternative_result_4=2;
    }
    break;
    case "SET_CREATED" :
    {
    event_alternative_result_4=3;
    }
    break;
    case "SET_MODIFIED" :
    {
    event_alternative_result_4=4;
    }
    break;
    case "SET_ACCESSED" :
    {
    event_alternative_result_4=5;
    }
    break;
    case "CANCEL" :
    {
    event_alternative_result_4=6;
    }
    break;
    case "SET_HIDDEN" :
    {
    event_alternative_result_4=7;
    }
    break;
    case "RESET_HIDDEN" :
    {
    event_alternative_result_4=8;
    }
    break;
    case "SET_SYSTEM" :
    {
    event_alternative_result_4=9;
    }
    break;
    case "RESET_SYSTEM" :
    {
    event_alternative_result_4=10;
    }
    break;
    case "SET_RONLY" :
    {
    event_alternative_result_4=11;
    }
    break;
    case "RESET_RONLY" :
    {
    event_alternative_result_4=12;
    }
    break;
    default:
    break;
    }
switch (event_alternative_result_4)
{
// Clearing F_in_progress is how Cancel stops M_become_owner: that loop checks the flag after each
// M_Process call and breaks when it is false.
case 0 :
{
((C_Change_attributes)(THIS.hard_link.Obj.write)).F_in_progress=false;
}
break;
case 1 :
{
// BECOME_OWNER and GRANT share one routine; the flag chooses between setting the owner (false) and
// granting access (true).
THIS.Do.M_become_owner(false);
}
break;
case 2 :
{
THIS.Do.M_become_owner(true);
}
break;
// Timestamp buttons build the time the same way: date part of the picker, then the hours, minutes
// and seconds parsed from the edits are added. For example, HH "14", MM "05", SS "30" give
// 14:05:30 on the chosen day.
case 3 :
{
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.St_date_time.New().Obj);
AL4_object.Object_assign_hard(ref v_st_date_time_2,((C_Date)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj)).Do.M_Date().Obj);
v_st_date_time_2.Ref_dec_hard();
// M_Only_date drops whatever time of day the picker carries, so only the edits decide the time.
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Only_date(v_st_date_time_2).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_hours(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_minutes(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_seconds(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
int file_count_3=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_3=0;
while (file_index_3<file_count_3)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_3);
    // The same computed time is written as the creation time of every file in the list.
    C_File_path.M_Set_file_creation_time(v_a,v_st_date_time);
    file_index_3++;
    }
}
break;
case 4 :
{
AL4_object.Object_assign_hard(ref v_st_date_time_3,((C_Date)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj)).Do.M_Date().Obj);
v_st_date_time_3.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Only_date(v_st_date_time_3).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_hours(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_minutes(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_seconds(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
int file_count_4=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_4=0;
while (file_index_4<file_count_4)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_4);
    // SET_MODIFIED writes the time through M_Set_file_time_age.
    C_File_path.M_Set_file_time_age(v_a,v_st_date_time);
    file_index_4++;
    }
}
break;
case 5 :
{
AL4_object.Object_assign_hard(ref v_st_date_time_4,((C_Date)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Date.Obj)).Do.M_Date().Obj);
v_st_date_time_4.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Only_date(v_st_date_time_4).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_hours(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_minutes(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_st_date_time,C_Date_time.M_Add_seconds(v_st_date_time,AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Obj)).Do.M_Text())).Obj);
v_st_date_time.Ref_dec_hard();
int file_count_8=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_8=0;
while (file_index_8<file_count_8)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_8);
    // SET_ACCESSED writes the time as the last access time.
    C_File_path.M_Set_file_last_access_time(v_a,v_st_date_time);
    file_index_8++;
    }
}
break;
case 6 :
{
// CANCEL defers to the base dialog's click handling.
base.M_click();
}
break;
case 7 :
{
// Attribute cases rebuild the whole flag string for each file from its current details. The flag
// being set is always included, the flag being reset is always left out, and each of the other two
// is kept only if the file has it now.
AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.St_file_detail.New().Obj);
int file_count_9=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_9=0;
while (file_index_9<file_count_9)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_9);
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    // For a file that is only read-only, SET_HIDDEN passes "HR" and RESET_HIDDEN passes "R"; a
    // file that is system and read-only gets "HSR" here.
    C_File_path.M_Set_file_attr(v_a,(string)("H")+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.System))!=0L,(string)("S"))+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.ReadOnly))!=0L,(string)("R")));
    file_index_9++;
    }
}
break;
case 8 :
{
int file_count_10=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_10=0;
while (file_index_10<file_count_10)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_10);
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    // Reset passes only the other two flags; for a file with none of them the string is empty.
    C_File_path.M_Set_file_attr(v_a,C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.System))!=0L,(string)("S"))+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.ReadOnly))!=0L,(string)("R")));
    file_index_10++;
    }
}
break;
case 9 :
{
int file_count_11=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_11=0;
while (file_index_11<file_count_11)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_11);
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    // SET_SYSTEM leads with "S" and keeps the hidden and read-only flags as they are.
    C_File_path.M_Set_file_attr(v_a,(string)("S")+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.Hidden))!=0L,(string)("H"))+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.ReadOnly))!=0L,(string)("R")));
    file_index_11++;
    }
}
break;
case 10 :
{
int file_count_12=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_12=0;
while (file_index_12<file_count_12)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_12);
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    C_File_path.M_Set_file_attr(v_a,C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.Hidden))!=0L,(string)("H"))+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.ReadOnly))!=0L,(string)("R")));
    file_index_12++;
    }
}
break;
case 11 :
{
int file_count_13=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_13=0;
while (file_index_13<file_count_13)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_13);
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    // SET_RONLY leads with "R" and keeps the system and hidden flags as they are.
    C_File_path.M_Set_file_attr(v_a,(string)("R")+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.System))!=0L,(string)("S"))+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.Hidden))!=0L,(string)("H")));
    file_index_13++;
    }
}
break;
case 12 :
{
int file_count_14=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_14=0;
while (file_index_14<file_count_14)
    {
    v_a=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_14);
    AL4_object.Object_assign_hard(ref v_st_file_detail,C_File_path.M_File_detail(v_a).Obj);
    v_st_file_detail.Ref_dec_hard();
    C_File_path.M_Set_file_attr(v_a,C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.System))!=0L,(string)("S"))+C_String_functions.M_if((((C_File_path.St_file_detail)(v_st_file_detail.Obj)).f_Attrib&(long)(FileAttributes.Hidden))!=0L,(string)("H")));
    file_index_14++;
    }
}
break;
}
// Runs after every click, including unknown aliases and Cancel, so the info labels always reflect
// the latest file state.
THIS.Do.M_refresh_info();
}
catch(TooDeepRecursionException e)
{
{
// Same rethrow rule as elsewhere: rethrow only when an outer guarded call is counted.
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return;
}
}
finally
{
AL4_system.Recursion_counter--;
v_st_date_time.Discard_struct();
v_st_date_time_2.Discard_struct();
v_st_date_time_3.Discard_struct();
v_st_date_time_4.Discard_struct();
v_st_file_detail.Discard_struct();
}
}
/// <summary>
/// Answers whether the control currently being asked about (by sender alias) is disabled. The owner
/// buttons are disabled while work is in progress, and the timestamp buttons while any time field
/// is out of range. Any other alias gets false.
/// </summary>
public override bool M_disabled()
{
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
    {
    throw new TooDeepRecursionException();
    }
AL4_system.Recursion_counter++;
bool v_result=false;
try {
int event_alternative_result_5=-1;
switch (THIS.Do.M_sender_alias())
    {
    // Both owner buttons map to 0, so they are grayed together while F_in_progress is set, which
    // stops a second run from starting.
    case "GRANT" :
    {
    event_alternative_result_5=0;
    }
    break;
    case "BECOME_OWNER" :
    {
    event_alternative_result_5=0;
    }
    break;
    case "SET_CREATED" :
    {
    event_alternative_result_5=1;
    }
    break;
    case "SET_MODIFIED" :
    {
    event_alternative_result_5=1;
    }
    break;
    case "SET_ACCESSED" :
    {
    event_alternative_result_5=1;
    }
    break;
    default:
    break;
    }
switch (event_alternative_result_5)
{
case 0 :
{
v_result=((C_Change_attributes)(THIS.hard_link.Obj)).F_in_progress;
}
break;
case 1 :
{
// Disabled when the hour is outside 0..23 or the minute or second is outside 0..59: "24" hours or
// "60" seconds grays all three timestamp buttons, and "23:59:59" leaves them enabled.
v_result=0>AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Obj)).Do.M_Text())||AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_HH.Obj)).Do.M_Text())>23||0>AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Obj)).Do.M_Text())||AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_MM.Obj)).Do.M_Text())>59||0>AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Obj)).Do.M_Text())||AL4_system.Int(((C_Edit)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Time_SS.Obj)).Do.M_Text())>59;
}
break;
}
return v_result;
}
catch(TooDeepRecursionException e)
{
{
// The fallback result false leaves the control enabled when the depth limit stops this check.
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return false;
}
}
finally
{
AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Collects one command line per file into a list while updating progress and allowing cancel. It
/// then saves the list to a free temporary .cmd file, runs it and deletes it. X_grant_access
/// chooses the /grant form over the /setowner form.
/// </summary>
public virtual void M_become_owner(bool X_grant_access)
{
string v_a="";
long v_b=0L;
string v_st_path="";
DynAStr v_dyn_astr=new DynAStr();
string v_st_path_2="";
try {
// Looks for the first unused name setowner1.cmd, setowner2.cmd and so on in the temp folder. If
// every name up to 1000000 exists, the loop ends with the path of the last one tried.
v_a=C_System_functions.M_Get_temp_dir();
v_st_path="";
long b_limit=1000000L+1L;
v_b=1L;
while (v_b<b_limit)
    {
    v_st_path=v_a+"setowner"+AL4_system.Str(v_b)+".cmd";
    if (!C_File_path.M_Exists(v_st_path))
        {
        break;
        }
    v_b+=1;
    }
// Clears the command list; the length given covers the whole int range.
v_dyn_astr.Delete_range(0,2147483647L);
// F_in_progress is saved and put back in the finally, so it returns to its previous value whether
// the loop finishes, is cancelled or throws.
bool saved_in_progress_=((C_Change_attributes)(THIS.hard_link.Obj)).F_in_progress;
try {
((C_Change_attributes)(THIS.hard_link.Obj.write)).F_in_progress=true;
int file_count_4=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count;
int file_index_15=0;
while (file_index_15<file_count_4)
    {
    v_st_path_2=((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.get_str(file_index_15);
    ((C_Progress)(((C_Change_attributes)(THIS.hard_link.Obj)).F_Progress_1.Obj)).Do.M_Set_progress(AL4_system.Safe_div_int(file_index_15*100,((C_Change_attributes)(THIS.hard_link.Obj)).F_Files.Count));
    // M_Process lets pending UI events run, which is how a Cancel click can clear F_in_progress
    // before the next file.
    THIS.Do.M_Process();
    // On cancel the loop stops, but the lines already collected are still saved and run below.
    if (!((C_Change_attributes)(THIS.hard_link.Obj)).F_in_progress)
        {
        break;
        }
    if (X_grant_access)
        {
        // A trailing path separator is removed, and each % is doubled because cmd scripts treat %
        // as variable expansion; the path is quoted so spaces survive.
        v_dyn_astr.Add(("icacls ")+('"')+C_String_functions.M_Remove_ending(v_st_path_2,C_String_functions.M_Path_sep()).Replace("%","%%")+('"'));
        // The option part is appended to the same line just added: /grant for the current user
        // with :F (full access), plus /C, /L and /Q as icacls switches.
        v_dyn_astr.set_str(v_dyn_astr.Count-1,v_dyn_astr.get_str(v_dyn_astr.Count-1)+" /grant "+('"')+C_System_functions.M_User_name().Replace("%","%%")+('"')+":F /C /L /Q");
        }
        else
        {
        v_dyn_astr.Add(("icacls ")+('"')+C_String_functions.M_Remove_ending(v_st_path_2,C_String_functions.M_Path_sep()).Replace("%","%%")+('"'));
        // The owner form names the current user as the new owner with the same /C /L /Q switches.
        v_dyn_astr.set_str(v_dyn_astr.Count-1,v_dyn_astr.get_str(v_dyn_astr.Count-1)+" /setowner "+('"')+C_System_functions.M_User_name().Replace("%","%%")+('"')+" /C /L /Q");
        }
    file_index_15++;
    }
}
finally
{
((C_Change_attributes)(((C_Change_attributes)(THIS.hard_link.Obj.write)))).F_in_progress=saved_in_progress_;
}
// The script is written only after the flag is restored, so the dialog's controls return to normal
// before it runs.
C_Text_file.M_Save_to(v_dyn_astr,v_st_path);
C_System_functions.M_Execute_program(v_st_path,(string)(""),(long)(16)|(long)(8));
// The temporary script is deleted once the execute call has returned.
C_File_path.M_Delete_file(v_st_path);
}
catch(System.OutOfMemoryException e)
{
{
// Only out-of-memory is caught here. The counter it tests belongs to the calling M_click, since
// this method does not count itself.
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return;
}
}
finally
{
// The command list is emptied on every exit path.
v_dyn_astr.Clear();
}
}
/// <summary>
/// Answers whether the control being asked about is hidden: the cancel button and the progress bar
/// are hidden whenever no owner run is in progress, and all other controls report false.
/// </summary>
public override bool M_hidden_control()
{
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
    {
    throw new TooDeepRecursionException();
    }
AL4_system.Recursion_counter++;
bool v_result=false;
try {
int event_alternative_result_6=-1;
switch (THIS.Do.M_sender_alias())
    {
    case "CANCEL_PROGRESS" :
    {
    event_alternative_result_6=0;
    }
    break;
    case "PROGRESS_1" :
    {
    event_alternative_result_6=0;
    }
    break;
    default:
    break;
    }
if (event_alternative_result_6==0)
    {
    v_result=!((C_Change_attributes)(THIS.hard_link.Obj)).F_in_progress;
    }
return v_result;
}
catch(TooDeepRecursionException e)
{
{
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter>1)
    {
    throw;
    }
return false;
}
}
finally
{
AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Releases every control field by hard-assigning the NoneObj placeholder, and the main window link
/// by a weak assignment. It then empties the file list and runs the base destruction last, after
/// all of this dialog's own fields are dropped.
/// </summary>
public override void DESTRUCT()
{
try {
}
finally
{
AL4_object.Object_assign_hard(ref THIS.F_Label_1,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1,C_Paintbox.NoneObj_C_Paintbox);
AL4_object.Object_assign_hard(ref THIS.F_Name,C_Memo.NoneObj_C_Memo);
AL4_object.Object_assign_hard(ref THIS.F_Label_3,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Paintbox_2,C_Paintbox.NoneObj_C_Paintbox);
AL4_object.Object_assign_hard(ref THIS.F_Label_4,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Label_5,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Label_6,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Label_7,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Paintbox_3,C_Paintbox.NoneObj_C_Paintbox);
AL4_object.Object_assign_hard(ref THIS.F_Paintbox_4,C_Paintbox.NoneObj_C_Paintbox);
AL4_object.Object_assign_hard(ref THIS.F_Paintbox_5,C_Paintbox.NoneObj_C_Paintbox);
AL4_object.Object_assign_hard(ref THIS.F_Set_ronly,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Reset_ronly,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Set_system,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Reset_system,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Info_ronly,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Info_system,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Set_hidden,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Reset_hidden,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Info_hidden,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Date,C_Date.NoneObj_C_Date);
AL4_object.Object_assign_hard(ref THIS.F_Time_HH,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_Time_MM,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_Time_SS,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_Set_created,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Set_modified,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Set_accessed,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Button_10,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Become_owner,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Progress_1,C_Progress.NoneObj_C_Progress);
AL4_object.Object_assign_hard(ref THIS.F_Cancel_progress,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Grant,C_Button.NoneObj_C_Button);
// F_Main_ was never held hard by this object, so it is released with a weak assignment, unlike the
// controls.
AL4_object.Object_assign_weak(ref THIS.F_Main_,C_Color_commander.NoneObj_C_Color_commander);
THIS.F_Files.Clear();
// Base destruction runs only after this class's fields are released.
base.DESTRUCT();
}
}
}
}
