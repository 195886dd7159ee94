/*
 * Builds and drives a modal-style form that asks what to do when a file at F_Path1 meets an
 * existing file at F_Path2. CONSTRUCT lays out a message label, a file memo, a preview paint box
 * with a "same answer" checkbox and a timer, and two rows of buttons. M_shown resets the answer
 * and both previews. M_paint then draws a size row and a modified-time row for the two files,
 * creates the previews on demand through M_create_preview and, for text previews, selects the
 * first difference. M_timer keeps repainting while previews prepare, the mouse handlers forward
 * drags into a preview, and M_click stores the answer string in F_Answer before hiding the form.
 */
using System;
using System.Security.Cryptography;
namespace EvviTor
{
/// <summary>
/// Event and layout methods for a C_Ask_overwrite object. Every member reaches that object's fields
/// through THIS, and handlers shared by several controls branch on THIS.Do.M_sender_alias().
/// </summary>
public class Methods_C_Ask_overwrite : Methods_C_Form_common {
/// <summary>
/// Falls back to the shared NoneObj_C_Ask_overwrite placeholder while This_obj is unset, so callers
/// always get an object and never a null reference.
/// </summary>
public C_Ask_overwrite THIS {
get {
if (This_obj == null) {
return C_Ask_overwrite.NoneObj_C_Ask_overwrite;
}
return (C_Ask_overwrite)This_obj;
}
}
/// <summary>
/// Binds these methods to the form object they act on; THIS casts This_obj back to C_Ask_overwrite.
/// </summary>
public Methods_C_Ask_overwrite(C_Ask_overwrite obj_this ) {
This_obj  = obj_this;
}
/// <summary>
/// Leaves This_obj unset, so THIS yields the none placeholder until an object is assigned.
/// </summary>
public Methods_C_Ask_overwrite () {
}
/// <summary>
/// Empty hook that CONSTRUCT calls first, before F_in_construct is raised and before any column or
/// control exists.
/// </summary>
public virtual void M_before_CONSTRUCT ()
{
}
/// <summary>
/// Builds five columns in a fixed order: message, file, preview, buttons, second buttons. Each
/// M_new_column call makes the following M_Set_column_* calls and control factories apply to that
/// new column, so reordering these blocks moves controls between rows.
/// </summary>
public override void CONSTRUCT ()
{
 base.CONSTRUCT ( );
// Recursion guard shared by every handler here. The check and throw come before the try, so a
// refused call never increments Recursion_counter and its finally never decrements it.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
// All five size structures are created before the try so the finally can discard each one even
// when construction fails partway.
AL4.Ref_obj loc_size = C_Form.St_sizes_col.New();
AL4.Ref_obj loc_size1 = C_Form.St_sizes_col.New();
AL4.Ref_obj loc_size2 = C_Form.St_sizes_col.New();
AL4.Ref_obj loc_size3 = C_Form.St_sizes_col.New();
AL4.Ref_obj loc_size5 = C_Form.St_sizes_col.New();
try {
// WRITE_ENSURE_TYPE C_Form_common
// WRITE_ENSURE_TYPE C_Ask_overwrite
 THIS.Do.M_before_CONSTRUCT ();
// Saves the current F_in_construct value so the finally restores it rather than forcing false; an
// outer construction that is still running keeps its flag.
bool auto_1 = ((C_Ask_overwrite)THIS.hard_link.Obj).F_in_construct;
try{
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_in_construct = true;
// Each column receives its own fresh copy of the default sizes from C_Form.M_DEFAULT_SIZES.
AL4.AL4_object.Object_assign_hard(ref loc_size, C_Form.M_DEFAULT_SIZES().Obj);
loc_size.Ref_dec_hard ();

 // The message row is 20 high and holds only the label.
 THIS.Do.M_new_column ("COL_MESSAGE", 3, loc_size);
 THIS.Do.M_Set_column_height (20);
 THIS.Do.M_Set_column_controls_layout (5);
// Unlike the other controls, the label is made with New and wired by hand. The weak F_Form_ link
// and the alias must be set before its CONSTRUCT runs, and the text is set afterwards from the
// first localized item of this form.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Label_message, C_Label.New().Obj);
// WRITE_ENSURE_TYPE C_Label
// WRITE_ENSURE_TYPE C_Form_common
AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Ask_overwrite)THIS.hard_link.Obj).F_Label_message.Obj.write).F_Form_, THIS.hard_link.Obj);
// WRITE_ENSURE_TYPE C_Label
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Frame_control
// WRITE_ENSURE_TYPE C_Label
 ((C_Label)((C_Ask_overwrite)THIS.hard_link.Obj).F_Label_message.Obj.write).F_Alias = "LABEL_MESSAGE";
 ((C_Control)((C_Ask_overwrite)THIS.hard_link.Obj).F_Label_message.Obj).Do.CONSTRUCT ();
 ((C_Label)((C_Ask_overwrite)THIS.hard_link.Obj).F_Label_message.Obj).Do.M_Set_text (AL4.AL4_system.Localize_str[C_Ask_overwrite.First_localize_item_C_Ask_overwrite]);
// Localized strings are indexed from First_localize_item_C_Ask_overwrite: +0 message, +1 checkbox,
// +2 to +6 buttons, +7 caption, +8 size marker and +9 date marker in M_paint.
AL4.AL4_object.Object_assign_hard(ref loc_size1, C_Form.M_DEFAULT_SIZES().Obj);
loc_size1.Ref_dec_hard ();

 // The file row is 50 high. The memo is anchored to the bottom and created through M_New_memo with
 // the form link, so it needs no manual CONSTRUCT.
 THIS.Do.M_new_column ("COL_FILE", 3, loc_size1);
 THIS.Do.M_Set_column_height (50);
 THIS.Do.M_Set_column_controls_layout (5);
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Label_file, C_Memo.M_New_memo(THIS.hard_link, "LABEL_FILE", 3).Obj);
// WRITE_ENSURE_TYPE C_Memo
((C_Ask_overwrite)THIS.hard_link.Obj).F_Label_file.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Memo
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Frame_control
// WRITE_ENSURE_TYPE C_Memo
 ((C_Memo)((C_Ask_overwrite)THIS.hard_link.Obj).F_Label_file.Obj).Do.M_Set_anchor_bottom (true);
// The preview column gets no explicit height. M_column_hidden can hide it when both paths are
// empty.
AL4.AL4_object.Object_assign_hard(ref loc_size2, C_Form.M_DEFAULT_SIZES().Obj);
loc_size2.Ref_dec_hard ();

 THIS.Do.M_new_column ("COL_PREVIEW", 0, loc_size2);
// The paint box is the only control M_paint draws into. Its alias PREVIEW_BOX is what M_paint,
// M_mouse_move and M_timer test for.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Preview_box, C_Paintbox.M_New_paintbox(THIS.hard_link, "PREVIEW_BOX", "").Obj);
// WRITE_ENSURE_TYPE C_Paintbox
((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Paintbox
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Frame_control
// WRITE_ENSURE_TYPE C_Paintbox
 ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Set_anchor_bottom (true);
// The checkbox sits in the preview column. M_key_down toggles it from the keyboard.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Same_answer, C_Checkbox.M_New_checkbox(THIS.hard_link, "FOR_ALL_FILES", AL4.AL4_system.Localize_str[1+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]).Obj);
// WRITE_ENSURE_TYPE C_Checkbox
((C_Ask_overwrite)THIS.hard_link.Obj).F_Same_answer.Ref_dec_hard ();
// The timer is created with 100 and then switched off. M_paint switches it on only when it creates
// a preview, and M_timer switches it off again.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Timer_invalid, C_Timer.M_New_timer(THIS.hard_link, "TIMER_INVALID", 100).Obj);
// WRITE_ENSURE_TYPE C_Timer
((C_Ask_overwrite)THIS.hard_link.Obj).F_Timer_invalid.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Timer
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Timer
 ((C_Timer)((C_Ask_overwrite)THIS.hard_link.Obj).F_Timer_invalid.Obj).Do.M_Set_active (false);
AL4.AL4_object.Object_assign_hard(ref loc_size3, C_Form.M_DEFAULT_SIZES().Obj);
loc_size3.Ref_dec_hard ();

 // First button row. Overwrite is added to F_grayable, and M_disabled answers for the OVERWRITE
 // alias.
 THIS.Do.M_new_column ("COL_BUTTONS", 4, loc_size3);
 THIS.Do.M_Set_column_controls_layout (4);
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Button_overwrite, C_Button.M_New_button(THIS.hard_link, "OVERWRITE", AL4.AL4_system.Localize_str[2+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]).Obj);
// WRITE_ENSURE_TYPE C_Button
((C_Ask_overwrite)THIS.hard_link.Obj).F_grayable.Add (((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_overwrite);
((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_overwrite.Ref_dec_hard ();
// Skip gets no extra settings. Its click is handled in M_click together with OVERWRITE and CANCEL.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Button_skip, C_Button.M_New_button(THIS.hard_link, "SKIP", AL4.AL4_system.Localize_str[3+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]).Obj);
// WRITE_ENSURE_TYPE C_Button
((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_skip.Ref_dec_hard ();
// Cancel is made the form's cancel button through M_Make_cancel.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[4+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]).Obj);
// WRITE_ENSURE_TYPE C_Button
((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Button
 ((C_Button)((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel ();
AL4.AL4_object.Object_assign_hard(ref loc_size5, C_Form.M_DEFAULT_SIZES().Obj);
loc_size5.Ref_dec_hard ();

 // Second button row. Rename-source is made the default button, and M_shown also focuses it on the
 // first show.
 THIS.Do.M_new_column ("COL_BUTTONS1", 4, loc_size5);
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Button_rename_source, C_Button.M_New_button(THIS.hard_link, "RENAME_SOURCE", AL4.AL4_system.Localize_str[5+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]).Obj);
// WRITE_ENSURE_TYPE C_Button
((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_rename_source.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Button
 ((C_Button)((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_rename_source.Obj).Do.M_Make_default ();
// Rename-dest is added to F_can_hide. M_hidden_control reports it hidden whenever
// F_Can_rename_dest is false.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Button_rename_dest, C_Button.M_New_button(THIS.hard_link, "RENAME_DEST", AL4.AL4_system.Localize_str[6+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]).Obj);
// WRITE_ENSURE_TYPE C_Button
((C_Ask_overwrite)THIS.hard_link.Obj).F_can_hide.Add (((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_rename_dest);
((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_rename_dest.Ref_dec_hard ();
 // Fixed form size of 500 by 430, set after all columns exist.
 THIS.Do.M_Set_size (500, 430, 0);
 THIS.Do.M_Set_caption (AL4.AL4_system.Localize_str[7+C_Ask_overwrite.First_localize_item_C_Ask_overwrite]);
 // Runs inside the inner try, so F_in_construct is still raised while M_after_CONSTRUCT applies
 // colours.
 THIS.Do.M_after_CONSTRUCT ();
}

finally { ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_in_construct =auto_1;}
}
catch(System.OutOfMemoryException exc) {
// Out-of-memory and recursion failures are reported through Any_exception. They are rethrown only
// when this call is nested (counter above 1), so the outermost call swallows them and returns with
// the form half built.
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
// Runs on every exit path. It undoes this call's counter increment and discards the five size
// structures.
AL4.AL4_system.Recursion_counter--;
loc_size.Discard_struct(); 
loc_size1.Discard_struct(); 
loc_size2.Discard_struct(); 
loc_size3.Discard_struct(); 
loc_size5.Discard_struct(); 
}
}
/// <summary>
/// Shows the application button and sets form colours. The background mixes the same two constants
/// that M_shown uses for every F_Kind except 4, and both colours pass through the main object's
/// theme functions.
/// </summary>
public virtual void M_after_CONSTRUCT ()
{
 THIS.Do.M_Show_application_button (true);
 THIS.Do.M_Set_colors (((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080), ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(4278255615,4290822336)));
}
/// <summary>
/// Called on each show. It clears F_Answer and both previews so that M_paint rebuilds them for the
/// current F_Path1 and F_Path2, and it invalidates the box before base.M_shown runs.
/// </summary>
public override void M_shown ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
// Holds a hard reference to each child in turn. The finally releases the last one.
AL4.Ref_obj current_control = C_Control.NoneObj_C_Control.hard_link;
Int64 num_long = 0;
try {
// WRITE_ENSURE_TYPE C_Form
// WRITE_ENSURE_TYPE C_Ask_overwrite
((C_Form)THIS.hard_link.Obj.write).F_Answer = "";
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj).F_ask_previews.Clear ();
// Resetting both previews to the none object is what makes M_paint's Is_none checks create new
// previews and search for differences again.
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Preview1, C_Preview.NoneObj_C_Preview.hard_link.Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Preview2, C_Preview.NoneObj_C_Preview.hard_link.Obj);
 ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Invalidate_all ();
base. M_shown ();
// The child count is read once before the loop. Each child gets font size 10 × F_Scale, so a scale
// of 1.5 gives 15.
for (int auto_1=((C_Ask_overwrite)THIS.hard_link.Obj).F_Child.Count, ctr=0;ctr<auto_1; ++ctr)  {
AL4.AL4_object.Object_assign_hard(ref current_control, ((C_Ask_overwrite)THIS.hard_link.Obj).F_Child.get_obj(ctr).Obj);
 ((C_Control)current_control.Obj).Do.M_Set_font_size (10*((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
} // enum_chk current_control
 // Both button rows are scaled the same way: 40 × F_Scale, for example 60 at scale 1.5.
 THIS.Do.M_Set_column_height_by_alias ("COL_BUTTONS", 40*((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
 THIS.Do.M_Set_column_height_by_alias ("COL_BUTTONS1", 40*((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
// F_shown_1st is cleared after the first show, so focus moves to rename-source only once. Later
// shows keep whatever control was last active.
if (((C_Ask_overwrite)THIS.hard_link.Obj).F_shown_1st) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_shown_1st = false;
 THIS.Do.M_Set_active (((C_Ask_overwrite)THIS.hard_link.Obj).F_Button_rename_source);
}
// F_Kind 4 selects a different first colour for the mix. The second colour and the foreground are
// the same for every kind.
if (((C_Ask_overwrite)THIS.hard_link.Obj).F_Kind==(4)) {
num_long = 4286578816;
}
else {
num_long = 4278255615;
}
 THIS.Do.M_Set_colors (((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080), ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(num_long,4290822336)));
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
current_control.Ref_dec_hard (); 
}
}
/// <summary>
/// Toggles the "same answer" checkbox only when F_Key reports special code 65 with Ctrl held. The
/// checkbox state is inverted via M_Checked() == false, and the method returns 0 on every path.
/// </summary>
public override byte M_key_down ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
byte retval = 0;
try {
if ((((C_Form.St_key_info)((C_Ask_overwrite)THIS.hard_link.Obj).F_Key.Obj).f_Special == ((65))&&((C_Form.St_key_info)((C_Ask_overwrite)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)) {
 ((C_Checkbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Same_answer.Obj).Do.M_Set_check (((C_Checkbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Same_answer.Obj).Do.M_Checked() == false);
}
return retval;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return 0;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Maps the sender alias to a branch. OVERWRITE, SKIP and CANCEL share branch 2, which stores the
/// alias itself as the answer. An unknown alias leaves c_index at -1, so nothing is stored and the
/// form stays visible.
/// </summary>
public override void M_click ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
try {
 int c_index = -1; string c_text_switch = THIS.Do.M_sender_alias();
switch(c_text_switch) {
// The rename buttons store fixed strings ("RenameDest", "RenameSource") rather than their aliases,
// so code reading F_Answer must compare against these spellings.
case "RENAME_DEST":
c_index = 0;
break;
case "RENAME_SOURCE":
c_index = 1;
break;
case "OVERWRITE":
c_index = 2;
break;
case "SKIP":
c_index = 2;
break;
case "CANCEL":
c_index = 2;
break;
 }
switch(c_index) {
case 0: 
// WRITE_ENSURE_TYPE C_Form
{
// WRITE_ENSURE_TYPE C_Ask_overwrite
((C_Form)THIS.hard_link.Obj.write).F_Answer = "RenameDest";
 // The answer is written before M_Hide in every branch, so it is already set by the time the form
 // hides.
 THIS.Do.M_Hide ();
 } break;
case 1: 
// WRITE_ENSURE_TYPE C_Form
{
// WRITE_ENSURE_TYPE C_Ask_overwrite
((C_Form)THIS.hard_link.Obj.write).F_Answer = "RenameSource";
 THIS.Do.M_Hide ();
 } break;
case 2: 
// WRITE_ENSURE_TYPE C_Form
{
// WRITE_ENSURE_TYPE C_Ask_overwrite
((C_Form)THIS.hard_link.Obj.write).F_Answer = THIS.Do.M_sender_alias();
 THIS.Do.M_Hide ();
 } break;
}
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Only the RENAME_DEST control can be reported hidden. It is hidden when F_Can_rename_dest is
/// false, and every other sender gets false.
/// </summary>
public override bool M_hidden_control ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
bool retval = false;
try {
 int c_index = -1; string c_text_switch = THIS.Do.M_sender_alias();
switch(c_text_switch) {
case "RENAME_DEST":
c_index = 0;
break;
 }
switch(c_index) {
case 0: 
retval = ((C_Ask_overwrite)THIS.hard_link.Obj).F_Can_rename_dest == false;
break;
}
return retval;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return false;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Hides the preview column only when the sender alias is COL_PREVIEW and both paths are empty.
/// Concatenating them gives "" only when each is "", so one non-empty path keeps the column
/// visible.
/// </summary>
public override bool M_column_hidden (string X_Alias)
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
bool retval = false;
try {
if (("COL_PREVIEW").Equals(THIS.Do.M_sender_alias())) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
retval = (((C_Ask_overwrite)THIS.hard_link.Obj).F_Path1 + ((C_Ask_overwrite)THIS.hard_link.Obj).F_Path2).Equals("");
}
return retval;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return false;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Draws only for the PREVIEW_BOX sender, and every other sender falls to base.M_paint. The method
/// splits the box into two equal halves, then draws a size row and a date row when they apply, and
/// shifts the halves down by the rows' height. It then paints or creates each preview and, after a
/// reset, selects the first text difference.
/// </summary>
public override void M_paint ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
// All temporaries are created before the try so the finally can release or discard each one on any
// exit path.
AL4.Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
AL4.Ref_obj box1_r = C_Geometry.St_rect.New();
AL4.Ref_obj box2_r = C_Geometry.St_rect.New();
AL4.Ref_obj file1_detail = C_File_path.St_file_detail.New();
AL4.Ref_obj file2_detail = C_File_path.St_file_detail.New();
double h = 0;
double text_h = 0;
string s1 = "";
string s2 = "";
string diff = "";
AL4.Ref_obj area1 = C_Geometry.St_rect.New();
AL4.Ref_obj area2 = C_Geometry.St_rect.New();
string dt1 = "";
AL4.Ref_obj date1 = C_Date_time.St_date_time.New();
string dt2 = "";
AL4.Ref_obj date2 = C_Date_time.St_date_time.New();
string diffd = "";
AL4.Ref_obj area3 = C_Geometry.St_rect.New();
AL4.Ref_obj area4 = C_Geometry.St_rect.New();
AL4.Ref_obj ptt1 = C_Geometry.St_point.New();
AL4.Ref_obj ptt2 = C_Geometry.St_point.New();
bool preview_needs_search = false;
AL4.DynAStr text1 = new AL4.DynAStr();
AL4.DynAStr text2 = new AL4.DynAStr();
AL4.Ref_obj text_1 = C_Text_file.NoneObj_C_Text_file.hard_link;
AL4.DynAObjHard diffs = new AL4.DynAObjHard(C_Preview_text.St_coord.NoneObj_St_coord.hard_link);
AL4.DynAObjHard selects = new AL4.DynAObjHard(C_Preview_text.St_coord.NoneObj_St_coord.hard_link);
AL4.Ref_obj sl1 = C_Preview_text.St_coord.New();
AL4.Ref_obj sl2 = C_Preview_text.St_coord.New();
try {
// WRITE_ENSURE_TYPE C_Ask_overwrite
 int c_index = -1; string c_text_switch = THIS.Do.M_sender_alias();
switch(c_text_switch) {
case "PREVIEW_BOX":
c_index = 0;
break;
 }
switch(c_index) {
case 0: 
// WRITE_ENSURE_TYPE C_Ask_overwrite
{
AL4.AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).F_Canvas.Obj);
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj.write).F_Background = 4290822336;
 ((C_Canvas)canvas.Obj).Do.M_Erase ();
// Each half is (box width − 10) / 2 wide through Safe_div, and the right half starts at box width
// − half width. For a width of 500 each half is 245 wide, and box2 starts at x = 255, leaving a
// 10-pixel gap.
AL4.AL4_object.Object_assign_hard(ref box1_r, C_Geometry.St_rect.New().Obj);
 ((C_Geometry.St_rect)box1_r.Obj.write).f_Width = AL4.AL4_system.Safe_div(((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Width()-10, 2);
 ((C_Geometry.St_rect)box1_r.Obj.write).f_Height = ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Height();

AL4.AL4_object.Object_assign_hard(ref box2_r, C_Geometry.St_rect.New().Obj);

 ((C_Geometry.St_rect)box2_r.Obj.write).f_Width = ((C_Geometry.St_rect)box1_r.Obj).f_Width;
 ((C_Geometry.St_rect)box2_r.Obj.write).f_Height = ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Height();
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)box2_r.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Width()-((C_Geometry.St_rect)box1_r.Obj).f_Width, 0).Obj);
((C_Geometry.St_rect)box2_r.Obj).f_Loc.Ref_dec_hard ();
// File details for both paths supply f_Size and f_Modified for the comparison rows below.
AL4.AL4_object.Object_assign_hard(ref file1_detail, C_File_path.M_File_detail(((C_Ask_overwrite)THIS.hard_link.Obj).F_Path1).Obj);
file1_detail.Ref_dec_hard ();
AL4.AL4_object.Object_assign_hard(ref file2_detail, C_File_path.M_File_detail(((C_Ask_overwrite)THIS.hard_link.Obj).F_Path2).Obj);
file2_detail.Ref_dec_hard ();
// h accumulates the height of the header rows drawn, and text_h is the y position where the next
// row starts.
h = 0;
text_h = 0;
// WRITE_ENSURE_TYPE C_Canvas
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Control_common
// WRITE_ENSURE_TYPE C_Font
string auto_1 = ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).F_Face;
// Face, bold, foreground and background are each saved and then restored in nested finally blocks
// in reverse order, so the canvas font and colours are unchanged after the header rows even if
// drawing throws.
try{
// WRITE_ENSURE_TYPE C_Canvas
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Control_common
// WRITE_ENSURE_TYPE C_Font
 ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face = "Arial";
bool auto_2 = ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).F_Bold;
try{
// WRITE_ENSURE_TYPE C_Canvas
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Control_common
// WRITE_ENSURE_TYPE C_Font
 ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Bold = true;
Int64 auto_3 = ((C_Canvas)canvas.Obj).F_Foreground;
try{
 ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190335);
Int64 auto_4 = ((C_Canvas)canvas.Obj).F_Background;
try{
 ((C_Canvas)canvas.Obj.write).F_Background = ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4294967295);
// The size row is drawn when either size is positive or the sizes differ by M_Near. It adds 12 to
// h, and the marker string at offset 8 is appended only to the larger file; equal sizes get no
// marker.
if (((C_File_path.St_file_detail)file1_detail.Obj).f_Size > 0||((C_File_path.St_file_detail)file2_detail.Obj).f_Size > 0||C_Mathematics.M_Near(((C_File_path.St_file_detail)file1_detail.Obj).f_Size,((C_File_path.St_file_detail)file2_detail.Obj).f_Size) == false) {
h = h+12;
s1 = C_Directory.M_Size_short_format(((C_File_path.St_file_detail)file1_detail.Obj).f_Size);
s2 = C_Directory.M_Size_short_format(((C_File_path.St_file_detail)file2_detail.Obj).f_Size);
diff = AL4.AL4_system.Localize_str[8+C_Ask_overwrite.First_localize_item_C_Ask_overwrite];
if (((C_File_path.St_file_detail)file1_detail.Obj).f_Size > ((C_File_path.St_file_detail)file2_detail.Obj).f_Size) {
s1 = s1+" ("+diff+")";
}
else {
if (((C_File_path.St_file_detail)file1_detail.Obj).f_Size < ((C_File_path.St_file_detail)file2_detail.Obj).f_Size) {
s2 = s2+" ("+diff+")";
}
}
Int64 auto_5 = ((C_Canvas)canvas.Obj).F_Foreground;
try{
 ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Canvas)canvas.Obj).F_Background;
AL4.AL4_object.Object_assign_hard(ref area1, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)area1.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)box1_r.Obj).f_Loc.Obj).Clone().Obj);
((C_Geometry.St_rect)area1.Obj).f_Loc.Ref_dec_hard ();
 ((C_Geometry.St_rect)area1.Obj.write).f_Width = ((C_Geometry.St_rect)box1_r.Obj).f_Width;
 ((C_Geometry.St_rect)area1.Obj.write).f_Height = 12;
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj).Do.M_Rect (area1);
AL4.AL4_object.Object_assign_hard(ref area2, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)area2.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)box2_r.Obj).f_Loc.Obj).Clone().Obj);
((C_Geometry.St_rect)area2.Obj).f_Loc.Ref_dec_hard ();
 ((C_Geometry.St_rect)area2.Obj.write).f_Width = ((C_Geometry.St_rect)box2_r.Obj).f_Width;
 ((C_Geometry.St_rect)area2.Obj.write).f_Height = 12;
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj).Do.M_Rect (area2);
}
finally { ((C_Canvas)canvas.Obj.write).F_Foreground =auto_5;}
Int64 auto_6 = ((C_Canvas)canvas.Obj).F_Foreground;
try{
// Only when the sizes are near equal does the text switch to another themed colour. Otherwise it
// keeps the foreground set before the size check.
if (C_Mathematics.M_Near(((C_File_path.St_file_detail)file1_detail.Obj).f_Size,((C_File_path.St_file_detail)file2_detail.Obj).f_Size)) {
 ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
}
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj).Do.M_Text (((C_Geometry.St_rect)box1_r.Obj).f_Loc , s1);
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj).Do.M_Text (((C_Geometry.St_rect)box2_r.Obj).f_Loc , s2);
}
finally { ((C_Canvas)canvas.Obj.write).F_Foreground =auto_6;}
// text_h = h places the date row directly below the size row. With both rows drawn, dates start at
// y = 12 and h ends at 24; without the size row they start at 0.
text_h = h;
} // on_detail ?F_Size
// The date row appears only when the modification values differ by more than 2500. Because that
// excludes equality, the else branch always marks file2 as the greater value with the offset-9
// string.
if (C_Mathematics.M_abs(((C_File_path.St_file_detail)file1_detail.Obj).f_Modified-((C_File_path.St_file_detail)file2_detail.Obj).f_Modified)>2500) {
h = h+12;
AL4.AL4_object.Object_assign_hard(ref date1, C_Date_time.M_Date_time(((C_File_path.St_file_detail)file1_detail.Obj).f_Modified).Obj);
date1.Ref_dec_hard ();
dt1 = C_Date_time.M_S(date1);
AL4.AL4_object.Object_assign_hard(ref date2, C_Date_time.M_Date_time(((C_File_path.St_file_detail)file2_detail.Obj).f_Modified).Obj);
date2.Ref_dec_hard ();
dt2 = C_Date_time.M_S(date2);
diffd = AL4.AL4_system.Localize_str[9+C_Ask_overwrite.First_localize_item_C_Ask_overwrite];
if (((C_File_path.St_file_detail)file1_detail.Obj).f_Modified > ((C_File_path.St_file_detail)file2_detail.Obj).f_Modified) {
dt1 = dt1+" ("+ diffd +")";
}
else {
dt2 = dt2+" ("+ diffd +")";
}
Int64 auto_7 = ((C_Canvas)canvas.Obj).F_Foreground;
try{
 ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Canvas)canvas.Obj).F_Background;
AL4.AL4_object.Object_assign_hard(ref area3, C_Geometry.St_rect.New().Obj);
// The left date strip starts at x 0 and the right one at box2's left edge, both at y = text_h.
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)area3.Obj.write).f_Loc, C_Geometry.M_Pt(0, text_h).Obj);
((C_Geometry.St_rect)area3.Obj).f_Loc.Ref_dec_hard ();
 ((C_Geometry.St_rect)area3.Obj.write).f_Width = ((C_Geometry.St_rect)box1_r.Obj).f_Width;
 ((C_Geometry.St_rect)area3.Obj.write).f_Height = 12;
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj).Do.M_Rect (area3);
AL4.AL4_object.Object_assign_hard(ref area4, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)area4.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(box2_r), text_h).Obj);
((C_Geometry.St_rect)area4.Obj).f_Loc.Ref_dec_hard ();
 ((C_Geometry.St_rect)area4.Obj.write).f_Width = ((C_Geometry.St_rect)box2_r.Obj).f_Width;
 ((C_Geometry.St_rect)area4.Obj.write).f_Height = 12;
// WRITE_ENSURE_TYPE C_Canvas
 ((C_Canvas)canvas.Obj).Do.M_Rect (area4);
}
finally { ((C_Canvas)canvas.Obj.write).F_Foreground =auto_7;}
// Date text is drawn at the same points as the strips, after the foreground is restored.
AL4.AL4_object.Object_assign_hard(ref ptt1, C_Geometry.M_Pt(0, text_h).Obj);

ptt1.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Canvas
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Control_common
// WRITE_ENSURE_TYPE C_Font
 ((C_Canvas)canvas.Obj).Do.M_Text (ptt1, dt1);
AL4.AL4_object.Object_assign_hard(ref ptt2, C_Geometry.M_Pt(C_Geometry.M_Left(box2_r), text_h).Obj);

ptt2.Ref_dec_hard ();
// WRITE_ENSURE_TYPE C_Canvas
// WRITE_ENSURE_TYPE C_Control
// WRITE_ENSURE_TYPE C_Control_common
// WRITE_ENSURE_TYPE C_Font
 ((C_Canvas)canvas.Obj).Do.M_Text (ptt2, dt2);
text_h = h;
} // on_file1_modified/2
}
finally { ((C_Canvas)canvas.Obj.write).F_Background =auto_4;}
}
finally { ((C_Canvas)canvas.Obj.write).F_Foreground =auto_3;}
}
finally { ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Bold =auto_2;}
}
finally { ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face =auto_1;}
// Both halves lose the header height from the top. For example, with h = 24 a half 300 high
// starting at y 0 becomes 276 high starting at y 24, so previews never cover the rows.
if (h > 0) {
 ((C_Geometry.St_rect)box1_r.Obj.write).f_Height = ((C_Geometry.St_rect)box1_r.Obj).f_Height - h;
 ((C_Geometry.St_point)((C_Geometry.St_rect)box1_r.Obj).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)box1_r.Obj).f_Loc.Obj).f_Y + h;
 ((C_Geometry.St_rect)box2_r.Obj.write).f_Height = ((C_Geometry.St_rect)box2_r.Obj).f_Height - h;
 ((C_Geometry.St_point)((C_Geometry.St_rect)box2_r.Obj).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)box2_r.Obj).f_Loc.Obj).f_Y + h;
}
// Previews are shown only when both sizes lie strictly between 0 and 10000000, or when M_Is_video
// accepts the lower-cased extension of F_Path1. A zero-size file therefore gets no preview unless
// it passes the video test.
if ((0 < ((C_File_path.St_file_detail)file1_detail.Obj).f_Size && ((C_File_path.St_file_detail)file1_detail.Obj).f_Size < 10000000 && 10000000 > ((C_File_path.St_file_detail)file2_detail.Obj).f_Size && ((C_File_path.St_file_detail)file2_detail.Obj).f_Size > 0) || C_Color_commander.M_Is_video(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Ask_overwrite)THIS.hard_link.Obj).F_Path1)))) {
// preview_needs_search is true only on a paint where at least one preview was still the none
// object, which means the first paint after M_shown cleared them. Later repaints skip the costly
// text comparison.
if (AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1) || AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2)) {
preview_needs_search = true;
}
if (AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1) == true) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Preview1, THIS.Do.M_create_preview (((C_Ask_overwrite)THIS.hard_link.Obj).F_Path1, box1_r).Obj);
((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1.Ref_dec_hard ();
 ((C_Timer)((C_Ask_overwrite)THIS.hard_link.Obj).F_Timer_invalid.Obj).Do.M_Set_active (true);
}
else {
// Existing previews are painted with F_Allow_select forced false, reached through As_obj with the
// C_Preview_text none object as fallback. The saved value is restored in the finally.
bool auto_8 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_Allow_select;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select = false;
// WRITE_ENSURE_TYPE C_Preview
 ((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1.Obj).Do.M_Paint (canvas, box1_r);
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select =auto_8;}
}
if (AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2) == true) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
AL4.AL4_object.Object_assign_hard(ref ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_Preview2, THIS.Do.M_create_preview (((C_Ask_overwrite)THIS.hard_link.Obj).F_Path2, box2_r).Obj);
((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2.Ref_dec_hard ();
 ((C_Timer)((C_Ask_overwrite)THIS.hard_link.Obj).F_Timer_invalid.Obj).Do.M_Set_active (true);
}
else {
bool auto_9 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_Allow_select;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select = false;
// WRITE_ENSURE_TYPE C_Preview
 ((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2.Obj).Do.M_Paint (canvas, box2_r);
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select =auto_9;}
}
// The difference search runs only when Preview1 resolves to a text preview. Both files are loaded
// into text1 and text2 through one C_Text_file object whose F_Path is changed between loads, with
// F_Encoding set to 2.
if (preview_needs_search && !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link))) {
// Deleting the range 0 to int.MaxValue empties the lists before they are reused.
text1.Delete_range (0, 2147483647);
text2.Delete_range (0, 2147483647);
AL4.AL4_object.Object_assign_hard(ref text_1, C_Text_file.New().Obj);
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Text_file)text_1.Obj.write).F_Path = ((C_Ask_overwrite)THIS.hard_link.Obj).F_Path1;
// WRITE_ENSURE_TYPE C_Text_file
// WRITE_ENSURE_TYPE C_File_common
 ((C_Text_file)text_1.Obj.write).F_Encoding = 2;
 ((C_Text_file)text_1.Obj).Do.M_Load (text1);
// WRITE_ENSURE_TYPE C_Text_file
// WRITE_ENSURE_TYPE C_File_common
 ((C_Text_file)text_1.Obj.write).F_Path = ((C_Ask_overwrite)THIS.hard_link.Obj).F_Path2;
 ((C_Text_file)text_1.Obj).Do.M_Load (text2);
// diffs and selects are emptied the same way. The code then relies on M_find_1st_diff adding a
// coordinate for text1 at index 0 and for text2 at index 1.
diffs.Delete_range_struc (0, 2147483647);
selects.Delete_range_struc (0, 2147483647);
C_Ask_overwrite.M_find_1st_diff (text1, text2, diffs);
// Each selection runs from the difference to column 0 of the line after the last, since f_Y equals
// the line count. Everything from the first difference to the end is selected.
AL4.AL4_object.Object_assign_hard(ref sl1, C_Preview_text.St_coord.New().Obj);
// WRITE_ENSURE_TYPE C_Preview_text.St_coord
 ((C_Preview_text.St_coord)sl1.Obj.write).f_Y = text1.Count;
// WRITE_ENSURE_TYPE C_Preview_text.St_coord
 ((C_Preview_text.St_coord)sl1.Obj.write).f_X = 0;
selects.Add (((AL4.Structure_any)sl1.Obj).Clone());
AL4.AL4_object.Object_assign_hard(ref sl2, C_Preview_text.St_coord.New().Obj);
// WRITE_ENSURE_TYPE C_Preview_text.St_coord
 ((C_Preview_text.St_coord)sl2.Obj.write).f_Y = text2.Count;
// WRITE_ENSURE_TYPE C_Preview_text.St_coord
 ((C_Preview_text.St_coord)sl2.Obj.write).f_X = 0;
selects.Add (((AL4.Structure_any)sl2.Obj).Clone());
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).Do.M_Set_selection (diffs.get_obj(0), selects.get_obj(0));
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).Do.M_Set_selection (diffs.get_obj(1), selects.get_obj(1));
// WRITE_ENSURE_TYPE C_Preview_text
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Top_line = C_Sorting.M_Max1(((C_Preview_text.St_coord)diffs.get_obj(0).Obj).f_Y-10, 0);
// WRITE_ENSURE_TYPE C_Preview_text
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Top_line = C_Sorting.M_Max1(((C_Preview_text.St_coord)diffs.get_obj(1).Obj).f_Y-10, 0);
}
} // on_preview
 } break;
 // Senders other than PREVIEW_BOX keep the base form's painting.
 default: 
 base.M_paint ();
 break;
}
}
catch(System.OutOfMemoryException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
// Releases the canvas and the text-file reference, discards every rectangle, point, date and
// detail structure, and clears the line and coordinate lists.
canvas.Ref_dec_hard (); 
box1_r.Discard_struct(); 
box2_r.Discard_struct(); 
file1_detail.Discard_struct(); 
file2_detail.Discard_struct(); 
area1.Discard_struct(); 
area2.Discard_struct(); 
date1.Discard_struct(); 
date2.Discard_struct(); 
area3.Discard_struct(); 
area4.Discard_struct(); 
ptt1.Discard_struct(); 
ptt2.Discard_struct(); 
text1.Clear ();
text2.Clear ();
text_1.Ref_dec_hard (); 
diffs.Clear ();
selects.Clear ();
sl1.Discard_struct(); 
sl2.Discard_struct(); 
}
}
/// <summary>
/// Asks the main object for a preview of X_path inside X_area, collected into F_ask_previews.
/// M_Want_preview returns an index, and the entry at that index is returned. F_Ignore_descript_ion
/// is forced true and F_Preview_descript_ion false only for the duration of the call, and both are
/// restored by finally even when the call throws.
/// </summary>
public virtual AL4.Ref_obj M_create_preview (string X_path ,AL4.Ref_obj X_area )
{
AL4.Ref_obj retval = C_Preview.NoneObj_C_Preview.hard_link;
Int64 i = 0;
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Color_commander
bool auto_1 = ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).F_Ignore_descript_ion;
try{
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Color_commander
 ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ignore_descript_ion = true;
bool auto_2 = ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).F_Preview_descript_ion;
try{
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Color_commander
 ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj.write).F_Preview_descript_ion = false;
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Color_commander
i = ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Want_preview (X_path, X_area, ((C_Ask_overwrite)THIS.hard_link.Obj).F_ask_previews);
}
finally { ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj.write).F_Preview_descript_ion =auto_2;}
// The returned index is narrowed to int to read F_ask_previews. The list keeps its own entries
// until M_shown or DESTRUCT clears it.
AL4.AL4_object.Object_assign_hard(ref retval, ((C_Ask_overwrite)THIS.hard_link.Obj).F_ask_previews.get_obj( (int)(i)).Obj);
}
finally { ((C_Color_commander)((C_Ask_overwrite)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ignore_descript_ion =auto_1;}
return retval;
}
/// <summary>
/// Serves only TIMER_INVALID, and other timers fall to base.M_timer. Each tick repaints the preview
/// box. Ticks where neither preview is preparing increment F_count_stop, and the fourth such tick
/// (count above 3) stops the timer and resets the count to 0. Ticks while a preview is still
/// preparing leave the count unchanged.
/// </summary>
public override void M_timer ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
try {
// WRITE_ENSURE_TYPE C_Ask_overwrite
 int c_index = -1; string c_text_switch = THIS.Do.M_sender_alias();
switch(c_text_switch) {
case "TIMER_INVALID":
c_index = 0;
break;
 }
switch(c_index) {
case 0: 
// WRITE_ENSURE_TYPE C_Ask_overwrite
{
// A hidden form stops the timer immediately without repainting, so the timer does not keep running
// after the dialog closes.
if (THIS.Do.M_Visible() == false) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Timer
 ((C_Timer)((C_Ask_overwrite)THIS.hard_link.Obj).F_Timer_invalid.Obj).Do.M_Set_active (false);
return;
}
 ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Invalidate_all ();
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Preview
if (((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1.Obj).F_Is_preparing == false&& ((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2.Obj).F_Is_preparing == false) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_count_stop = ((C_Ask_overwrite)THIS.hard_link.Obj).F_count_stop+1;
if (((C_Ask_overwrite)THIS.hard_link.Obj).F_count_stop > 3) {
// WRITE_ENSURE_TYPE C_Ask_overwrite
// WRITE_ENSURE_TYPE C_Timer
 ((C_Timer)((C_Ask_overwrite)THIS.hard_link.Obj).F_Timer_invalid.Obj).Do.M_Set_active (false);
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_count_stop = 0;
}
}
}
 break;
 default: 
 base.M_timer ();
 break;
}
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Forwards a left-button drag to the preview under the pointer. base.M_mouse_move runs first, and
/// nothing more happens unless F_is_down is set and Preview1 exists.
/// </summary>
public override void M_mouse_move ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
AL4.Ref_obj mouse = C_Geometry.St_point.New();
AL4.Ref_obj ptt2 = C_Geometry.St_point.New();
AL4.Ref_obj area = C_Geometry.St_rect.New();
try {
 base.M_mouse_move ();
// WRITE_ENSURE_TYPE C_Ask_overwrite
if (((C_Ask_overwrite)THIS.hard_link.Obj).F_is_down && !AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1)) {
// The pointer is moved into preview-box coordinates by subtracting the box's left and its bounds'
// top. For example, a pointer at (300, 220) over a box at left 10 and top 200 becomes (290, 20),
// which is the space F_Area uses.
AL4.AL4_object.Object_assign_hard(ref ptt2, THIS.Do.M_mouse().Obj);

ptt2.Ref_dec_hard ();
AL4.AL4_object.Object_assign_hard(ref area, ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Bounds().Obj);

area.Ref_dec_hard ();
AL4.AL4_object.Object_assign_hard(ref mouse, C_Geometry.M_Offset_pt(ptt2, -((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Left(), -C_Geometry.M_Top(area)).Obj);

mouse.Ref_dec_hard ();
// Preview1 is tested first and Preview2 only in the else branch, so only one preview receives each
// move.
if (!AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1) && C_Geometry.M_Contains(((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1.Obj).F_Area, mouse)) {
// Copying, selection and main-window behaviour are switched off only for the forwarded
// M_Mouse_move and restored in nested finally blocks.
bool auto_1 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_Allow_copy;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_copy = false;
bool auto_2 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_Allow_select;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select = false;
bool auto_3 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_In_main;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_In_main = false;
// WRITE_ENSURE_TYPE C_Preview
 ((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1.Obj).Do.M_Mouse_move (mouse , THIS.Do.M_mouse_button());
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_In_main =auto_3;}
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select =auto_2;}
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview1, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_copy =auto_1;}
 ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Invalidate_all ();
}
else if (!AL4.AL4_system.Is_none(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2) && C_Geometry.M_Contains(((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2.Obj).F_Area, mouse)) {
bool auto_4 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_Allow_copy;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_copy = false;
bool auto_5 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_Allow_select;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select = false;
bool auto_6 = ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_In_main;
try{
// WRITE_ENSURE_TYPE C_Preview_text
 ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_In_main = false;
// WRITE_ENSURE_TYPE C_Preview
 ((C_Preview)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2.Obj).Do.M_Mouse_move (mouse , THIS.Do.M_mouse_button());
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_In_main =auto_6;}
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_select =auto_5;}
}
finally { ((C_Preview_text)AL4.AL4_system.As_obj(((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview2, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj.write).F_Allow_copy =auto_4;}
 ((C_Paintbox)((C_Ask_overwrite)THIS.hard_link.Obj).F_Preview_box.Obj).Do.M_Invalidate_all ();
}
} // if F_is_down
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
mouse.Discard_struct(); 
ptt2.Discard_struct(); 
area.Discard_struct(); 
}
}
/// <summary>
/// F_is_down is true only for mouse button 1, so other buttons pressed alone never start a
/// forwarded drag.
/// </summary>
public override void M_mouse_down ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
try {
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_is_down = THIS.Do.M_mouse_button() == 1;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Releasing any button clears F_is_down, which ends forwarding in M_mouse_move.
/// </summary>
public override void M_mouse_up ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
try {
// WRITE_ENSURE_TYPE C_Ask_overwrite
 ((C_Ask_overwrite)THIS.hard_link.Obj.write).F_is_down = false;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Only OVERWRITE can be disabled. It is disabled when M_Extract_path returns equal strings for
/// F_Path1 and F_Path2, and every other sender gets false.
/// </summary>
public override bool M_disabled ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
bool retval = false;
try {
 int c_index = -1; string c_text_switch = THIS.Do.M_sender_alias();
switch(c_text_switch) {
case "OVERWRITE":
c_index = 0;
break;
 }
switch(c_index) {
case 0: 
// WRITE_ENSURE_TYPE C_File_path
// WRITE_ENSURE_TYPE C_Ask_overwrite
retval = C_File_path.M_Extract_path(((C_Ask_overwrite)THIS.hard_link.Obj).F_Path2).Equals(C_File_path.M_Extract_path(((C_Ask_overwrite)THIS.hard_link.Obj).F_Path1));
break;
}
return retval;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return false;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Stores X_Result as the answer before passing it to M_ready, so F_Answer already holds the value
/// during that call. Unlike the handlers, it has no recursion guard.
/// </summary>
public virtual void M_Ready_now (string X_Result )
{
// WRITE_ENSURE_TYPE C_Form
// WRITE_ENSURE_TYPE C_Ask_overwrite
((C_Form)THIS.hard_link.Obj.write).F_Answer = X_Result;
 THIS.Do.M_ready (X_Result );
}
/// <summary>
/// Returns 1 on every normal call. Only a recursion exception caught at the outermost level yields
/// 0.
/// </summary>
public override byte M_closing ()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
byte retval = 0;
try {
retval = 1;
return retval;
}
catch(AL4.TooDeepRecursionException exc) {
AL4.AL4_system.Any_exception(exc);
  if (AL4.AL4_system.Recursion_counter>1) { throw; }
return 0;
}
finally{
AL4.AL4_system.Recursion_counter--;
}
}
/// <summary>
/// All releases sit in the finally of an empty try. The weak links F_Called_by_ and F_Main_ are
/// cleared with Object_assign_weak and the owned controls and previews with Object_assign_hard.
/// F_ask_previews is emptied, and base.DESTRUCT runs only after this form's fields are released.
/// </summary>
public override void DESTRUCT ()
{
 try{
}finally{

// WRITE_ENSURE_TYPE C_Ask_overwrite
AL4.AL4_object.Object_assign_weak(ref THIS.F_Called_by_, C_Form.NoneObj_C_Form );
// WRITE_ENSURE_TYPE C_Ask_overwrite
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_overwrite, C_Button.NoneObj_C_Button );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_skip, C_Button.NoneObj_C_Button );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_rename_source, C_Button.NoneObj_C_Button );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_rename_dest, C_Button.NoneObj_C_Button );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Preview_box, C_Paintbox.NoneObj_C_Paintbox );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_invalid, C_Timer.NoneObj_C_Timer );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_message, C_Label.NoneObj_C_Label );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_file, C_Memo.NoneObj_C_Memo );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Same_answer, C_Checkbox.NoneObj_C_Checkbox );
AL4.AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Preview1, C_Preview.NoneObj_C_Preview );
AL4.AL4_object.Object_assign_hard(ref THIS.F_Preview2, C_Preview.NoneObj_C_Preview );
 THIS.F_ask_previews.Clear ();

 base.DESTRUCT ();
}
}
} // class Methods_C_Ask_overwrite
} // end of namespace EvviTor
