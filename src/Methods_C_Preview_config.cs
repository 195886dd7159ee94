using System;
using md = AL4.AL4_method_description;
using MDM = AL4.AL4_method_description.MET_DES_MODIF;
using dec = AL4.Ref_obj;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;

namespace EvviTor {
/// <summary>
/// Method holder for the preview settings dialog: builds seven checkboxes and three buttons, loads
/// their state from the owning main window when shown, and writes every change straight back to it.
/// </summary>
public class Methods_C_Preview_config : Methods_C_Dialog_common {
/// <summary>
/// Falls back to the none object when no instance is attached, so calls made after detachment reach
/// inert members instead of a null.
/// </summary>
public C_Preview_config THIS { get { return (C_Preview_config)(This_obj ?? C_Preview_config.NoneObj_C_Preview_config); } }
public Methods_C_Preview_config(C_Preview_config obj_this) { This_obj = obj_this; }
public Methods_C_Preview_config() {
}
public virtual void M_before_CONSTRUCT() {
}
//## md 72 MDM.MY | 0x3 v:"CONSTRUCT" in:"" out:"" o:"" METHD_RET_CONSTRUCT
//## md 1083 MDM.PARENT | METHD_RET_CONSTRUCT >> METHD_RET_CONSTRUCT
public override void CONSTRUCT() { //## mark 2 
base.CONSTRUCT();//## $last_line
// Each method here follows the same guard: refuse to go deeper than the maximum recursion depth,
// count this call, and decrement in the finally. A too-deep exception is reported, rethrown while
// outer calls remain, and swallowed only at the outermost level.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; AL4.Ref_obj L_sizes = C_Form.St_sizes_col.New(); try {
THIS.Do.M_before_CONSTRUCT();
/*QR*///                CONSTRUCT PARENT RET -29 PARS: -1
var saved_in_construct = THIS.hard_link.Obj.F_in_construct; try {
THIS.hard_link.Obj.write.F_in_construct=true;
//              sizes:=(GT(StSizesCol)).New
/*QR*/AL4.AL4_object.Object_assign_hard(ref L_sizes, C_Form.M_DEFAULT_SIZES().Obj);
// The temporary sizes object is released here after assignment; the finally discards it once the
// column exists.
L_sizes.Ref_dec_hard();
//              columns(TEXT_VAL NUM_VAL sizes).#new_column("")
/*QR*/THIS.Do.M_new_column("", 0, L_sizes);
//              chk_texts:=CAN_CAST(new_checkbox("CHK_TEXTS" localize[First_localize_item+0])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_texts, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 31
 "CHK_TEXTS",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 0]).Obj);
// Each checkbox is stored in its own field; its alias string is what the change and click handlers
// later compare, so an alias and its handler case must change together.
THIS.hard_link.Obj.F_Chk_texts.Ref_dec_hard();
//              chk_archives:=CAN_CAST(new_checkbox("CHK_ARCHIVES" localize[First_localize_item+1])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_archives, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 32
 "CHK_ARCHIVES",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 1]).Obj);
THIS.hard_link.Obj.F_Chk_archives.Ref_dec_hard();
//              chk_video:=CAN_CAST(new_checkbox("CHK_VIDEO" localize[First_localize_item+2])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_video, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 33
 "CHK_VIDEO",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 2]).Obj);
THIS.hard_link.Obj.F_Chk_video.Ref_dec_hard();
//              chk_audio:=CAN_CAST(new_checkbox("CHK_AUDIO" localize[First_localize_item+3])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_audio, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 34
 "CHK_AUDIO",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 3]).Obj);
THIS.hard_link.Obj.F_Chk_audio.Ref_dec_hard();
//              chk_images:=CAN_CAST(new_checkbox("CHK_IMAGES" localize[First_localize_item+4])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_images, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 35
 "CHK_IMAGES",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 4]).Obj);
THIS.hard_link.Obj.F_Chk_images.Ref_dec_hard();
//              chk_descr:=CAN_CAST(new_checkbox("CHK_DESCR" localize[First_localize_item+5])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_descr, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 36
 "CHK_DESCR",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 5]).Obj);
THIS.hard_link.Obj.F_Chk_descr.Ref_dec_hard();
//              chk_dir:=CAN_CAST(new_checkbox("CHK_DIR" localize[First_localize_item+6])->C_Checkbox HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_Chk_dir, C_Checkbox.M_New_checkbox(THIS.hard_link,//## line 37
 "CHK_DIR",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 6]).Obj);
THIS.hard_link.Obj.F_Chk_dir.Ref_dec_hard();
//              all_possible:=CAN_CAST(new_button("ALL_POSSIBLE" localize[First_localize_item+7])->C_Button HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_All_possible, C_Button.M_New_button(THIS.hard_link,//## line 38
 "ALL_POSSIBLE",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 7]).Obj);
// The select-all button is made the default, so pressing Enter checks everything.
THIS.hard_link.Obj.F_All_possible.Ref_dec_hard();
//              all_possible.#Make_default
/*QR*/THIS.hard_link.Obj.F_All_possible.Obj.Do.M_Make_default();
//              none:=CAN_CAST(new_button("NONE" localize[First_localize_item+8])->C_Button HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_None, C_Button.M_New_button(THIS.hard_link,//## line 39
 "NONE",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 8]).Obj);
THIS.hard_link.Obj.F_None.Ref_dec_hard();
//              b_close:=CAN_CAST(new_button("B_CLOSE" localize[First_localize_item+9])->C_Button HardObj)
/*QR*/AL4.AL4_object.Object_assign_hard(ref ((C_Preview_config)THIS.hard_link.Obj.write).F_B_close, C_Button.M_New_button(THIS.hard_link,//## line 40
 "B_CLOSE",//## paragraph C_Preview_config
 AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 9]).Obj);
// The close button is made the cancel button, so Escape reaches the same close path.
THIS.hard_link.Obj.F_B_close.Ref_dec_hard();
//              b_close.#Make_cancel
/*QR*/THIS.hard_link.Obj.F_B_close.Obj.Do.M_Make_cancel();
//              #set_size(100)
/*QR*/THIS.Do.M_Set_size(100, 0, 0);
//              #set_caption(localize[First_localize_item+10])
/*QR*/THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[C_Preview_config.First_localize_item_C_Preview_config + 10]);
/*QR*/THIS.Do.M_after_CONSTRUCT();//## noindent
//              #auto_height
/*QR*/THIS.Do.M_Auto_height();
} finally { THIS.hard_link.Obj.write.F_in_construct = saved_in_construct; }
} catch (AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if (AL4.AL4_system.Recursion_counter > 1) throw; return; } finally { AL4.AL4_system.Recursion_counter--; L_sizes.Discard_struct(); }//## break
}
/// <summary>
/// Hook for subclasses, called after the caption is set but before auto height, so controls added
/// here are included in the height.
/// </summary>
public virtual void M_after_CONSTRUCT() {
}
//## md 103 MDM.BASE_V | 0x11 in:"void" out:"void" o:"MY" METHD_RET_shown
//## md 1105 MDM.BASE_V | METHD_RET_shown
//## md 201 MDM.SOURCE v:"base.M_shown();" | METHD_RET_shown
public override void M_shown() { //## mark 4 
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; AL4.Ref_obj L_rect = C_Geometry.St_rect.New(); try {
// Checkbox states are copied from the main window before the shown flag is set; otherwise each
// set-check would raise a value change and write half-loaded states back.
base.M_shown();//## line 15
//              chk_texts.#set_check(Main_.Preview_texts)
/*QR*/THIS.hard_link.Obj.F_Chk_texts.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_texts);
//              chk_archives.#set_check(Main_.Preview_archives)
/*QR*/THIS.hard_link.Obj.F_Chk_archives.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_archives);
//              chk_video.#set_check(Main_.Preview_videos)
/*QR*/THIS.hard_link.Obj.F_Chk_video.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_videos);
//              chk_audio.#set_check(Main_.Preview_sounds)
/*QR*/THIS.hard_link.Obj.F_Chk_audio.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_sounds);
//              chk_images.#set_check(Main_.Preview_images)
/*QR*/THIS.hard_link.Obj.F_Chk_images.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_images);
//              chk_descr.#set_check(Main_.Preview_description)
/*QR*/THIS.hard_link.Obj.F_Chk_descr.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_descript_ion);
//              chk_dir.#set_check(Main_.Preview_dir)
/*QR*/THIS.hard_link.Obj.F_Chk_dir.Obj.Do.M_Set_check(THIS.hard_link.Obj.F_Main_.Obj.F_Preview_dir);
//              shown_ok:=TRUE
/*QR*/THIS.hard_link.Obj.write.F_shown_ok = true;
//              .B_close.#bounds.Do:rect
/*QR*/AL4.AL4_object.Object_assign_hard(ref L_rect, THIS.hard_link.Obj.F_B_close.Obj.Do.M_Bounds().Obj);
// The dialog's client height is fixed to the close button's bottom plus 2, so if the close button
// sits at bottom 60 the client height becomes 62.
L_rect.Ref_dec_hard();
//              #set_client_size(80 rect.bottom+2)
/*QR*/THIS.Do.M_Set_client_size(80, C_Geometry.M_Bottom(L_rect) + 2, 2);
} catch (AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if (AL4.AL4_system.Recursion_counter > 1) throw; return; } finally { AL4.AL4_system.Recursion_counter--; L_rect.Discard_struct(); }//## break
}
//## md 109 MDM.BASE_V | 0x11 in:"void" out:"void" o:"MY" METHD_RET_value_change
//## md 1107 MDM.BASE_V | METHD_RET_value_change
public override void M_value_change() {
// Only the seven checkboxes and the two select buttons trigger an apply, and only after the shown
// flag is set, which skips the change events caused by loading the initial states.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; try {if (/*QR*/THIS.Do.M_sender_alias() == "CHK_TEXTS" || /*QR*/THIS.Do.M_sender_alias() == "CHK_ARCHIVES" || /*QR*/THIS.Do.M_sender_alias() == "CHK_VIDEO" || /*QR*/THIS.Do.M_sender_alias() == "CHK_AUDIO" || /*QR*/THIS.Do.M_sender_alias() == "CHK_IMAGES" || /*QR*/THIS.Do.M_sender_alias() == "CHK_DESCR" || /*QR*/THIS.Do.M_sender_alias() == "CHK_DIR" || /*QR*/THIS.Do.M_sender_alias() == "ALL_POSSIBLE" || /*QR*/THIS.Do.M_sender_alias() == "NONE") { if (!THIS.hard_link.Obj.F_shown_ok) return; THIS.Do.M_apply_value_change(); } } catch (AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if (AL4.AL4_system.Recursion_counter > 1) throw; return; } finally { AL4.AL4_system.Recursion_counter--; }//## break
}
//## md 112 MDM.BASE_V | 0x11 in:"void" out:"void" o:"MY" METHD_RET_click
//## md 1110 MDM.BASE_V | METHD_RET_click
//## md 201 MDM.SOURCE v:"\par alias:=sender(0)->$E Name_;\par switch (alias(0) CHAR)\par {\par case \qA\q\par 	if (alias(0)==\qALL_POSSIBLE\q(0)->$P ALL_POSSIBLE)\par 	{\par 		FOR(controls.#count)\par 		{\par 			control:=controls.\[_loop0_\].Do->$E HardObj$Obj\par 			if (control(0)->$E IS_NONE(0)->$D 0x1)\par 				TO(C_Checkbox)(0)->$E write_$R(0)->$E .#set_check(TRUE);\par 		}\par 		#apply_value_change;\par 	}\par 	else\par 	{\par 		#inherited;\par 	}\par 	\pardk\endash case \qN\q\par 	if (alias(0)==\qNONE\q(0)->$P NONE)\par 	{\par 		FOR(controls.#count)\par 		{\par 			control:=controls.\[_loop0_\].Do->$E HardObj$Obj\par 			if (control(0)->$E IS_NONE(0)->$D 0x2)\par 				TO(C_Checkbox)(0)->$E write_$R(0)->$E .#set_check(FALSE);\par 		}\par 		#apply_value_change;\par 	}\par 	else\par 	{\par 		#inherited;\par 	}\par 	\pardk\endash case \qB\q\par 	if (alias(0)==\qB_CLOSE\q(0)->$P B_CLOSE)\par 	{\par 		#ready(\qOK\q);	//\pardk Cannot just close, because it is modal\par 	}\par 	else\par 	{\par 		#inherited;\par 	}\par 	\pardk\endash default:\par 		#inherited;\par }" | METHD_RET_click
public override void M_click() {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; AL4.Ref_obj L_control = C_Control.NoneObj_C_Control.hard_link; try {
// Appending a null character keeps indexing the first character valid when the sender alias is
// empty; an empty alias then falls to the default case.
switch ((/*QR*/THIS.Do.M_sender_alias() + '\0')[0])//## line 16
{
// The switch looks at the first letter only, so every case checks the full alias again and passes
// anything else to the base handler.
case 'A'://## mark 5 
if (/*QR*/THIS.Do.M_sender_alias() == "ALL_POSSIBLE")//## line 17
{
// The child count is read once before the loop starts. Children that are not checkboxes cast to
// the none object and are skipped.
for (int _loop0_ = THIS.hard_link.Obj.F_Child.Count , i_child = 0;i_child < _loop0_;i_child++)//## line 18
{
/*QR*/AL4.AL4_object.Object_assign_hard(ref L_control, THIS.hard_link.Obj.F_Child.get_obj(i_child).Obj);
//                      IF(control(0)->$E IS_NONE(0)->$D 0x1)
if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(L_control, C_Checkbox.NoneObj_C_Checkbox.hard_link)))//## line 19
{
((C_Checkbox)AL4.AL4_system.As_obj(L_control, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Set_check(true);
}
}
/*QR*/THIS.Do.M_apply_value_change();
}
else//## paragraph C_Preview_config
{
/*QR*/base.M_click();
}
//--------------
break;
// Same loop as select-all but clears every checkbox. The apply after the loop writes all flags at
// once, in addition to any per-box changes already applied.
case 'N'://## mark 6 
if (/*QR*/THIS.Do.M_sender_alias() == "NONE")//## line 27
{
for (int _loop0_ = THIS.hard_link.Obj.F_Child.Count , i_child = 0;i_child < _loop0_;i_child++)//## line 28
{
/*QR*/AL4.AL4_object.Object_assign_hard(ref L_control, THIS.hard_link.Obj.F_Child.get_obj(i_child).Obj);
//                      IF(control(0)->$E IS_NONE(0)->$D 0x2)
if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(L_control, C_Checkbox.NoneObj_C_Checkbox.hard_link)))//## line 29
{
((C_Checkbox)AL4.AL4_system.As_obj(L_control, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Set_check(false);
}
}
/*QR*/THIS.Do.M_apply_value_change();
}
else//## paragraph C_Preview_config
{
/*QR*/base.M_click();
}
//--------------
break;
case 'B'://## mark 7 
// The modal dialog is ended by reporting a ready result instead of being closed directly.
if (/*QR*/THIS.Do.M_sender_alias() == "B_CLOSE")//## line 39
{
/*QR*/THIS.Do.M_ready("OK");	//\pardk Cannot just close, because it is modal
}
else//## paragraph C_Preview_config
{
/*QR*/base.M_click();
}
//--------------
break;
// Clicks from controls other than the three buttons go to the base handler.
default  ://## mark 8 
/*QR*/base.M_click();
break;
}
} catch (AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if (AL4.AL4_system.Recursion_counter > 1) throw; return; } finally { AL4.AL4_system.Recursion_counter--; L_control.Ref_dec_hard(); }//## break
}
//## md 86 MDM.MY | 0x3 v:"apply_value_change" in:"" out:"" o:"" METHD_RET_apply_value_change
//## md 1097 MDM.PARENT | METHD_RET_apply_value_change >> METHD_RET_apply_value_change
//## md 1098 MDM.SYMMETRIC | METHD_RET_apply_value_change <> METHD_RET_SYMMETRIC_apply_value_change
//## md 201 MDM.SOURCE v:"	Main_.write_->$E Preview_texts\par 		=chk_texts.#checked;\par	Main_.write_->$E Preview_archives\par 		=chk_archives.#checked;\par	Main_.write_->$E Preview_videos\par 		=chk_video.#checked;\par	Main_.write_->$E Preview_sounds\par 		=chk_audio.#checked;\par	Main_.write_->$E Preview_images\par 		=chk_images.#checked;\par	Main_.write_->$E Preview_descript_ion\par 		=chk_descr.#checked;\par	Main_.write_->$E Preview_dir\par 		=chk_dir.#checked;\par	Main_.Editor.Do->$E #invalidate_all;\par	Main_.Editor_2.Do->$E #invalidate_all;\par	" | METHD_RET_SYMMETRIC_apply_value_change
public virtual void M_apply_value_change() {
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_texts = THIS.hard_link.Obj.F_Chk_texts.Obj.Do.M_Checked();//## af CSYM => 1
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_archives = THIS.hard_link.Obj.F_Chk_archives.Obj.Do.M_Checked();//## line 47
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_videos = THIS.hard_link.Obj.F_Chk_video.Obj.Do.M_Checked();//## line 49
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_sounds = THIS.hard_link.Obj.F_Chk_audio.Obj.Do.M_Checked();//## line 51
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_images = THIS.hard_link.Obj.F_Chk_images.Obj.Do.M_Checked();//## line 53
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_descript_ion = THIS.hard_link.Obj.F_Chk_descr.Obj.Do.M_Checked();//## line 55
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.write.F_Preview_dir = THIS.hard_link.Obj.F_Chk_dir.Obj.Do.M_Checked();//## line 57
/*QR*///      Main_.Editor.Do->$E #invalidate_all;
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.F_All_preview.Clear();
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Invalidate_all();
/*QR*///      Main_.Editor_2.Do->$E #invalidate_all;
/*QR*/THIS.hard_link.Obj.F_Main_.Obj.F_Editor_2.Obj.Do.M_Invalidate_all();
/*QR*/}
//## md 79 MDM.MY | 0x23 v:"DESTRUCT" in:"" out:"" o:"INIT" METHD_RET_DESTRUCT
//## md 1076 MDM.PARENT | METHD_RET_DESTRUCT >> METHD_RET_DESTRUCT
public override void DESTRUCT() { //## mark 12 
// The empty try still lets the finally release every control reference and the weak link to the
// main window before the base destructor runs.
try {//## phsp line 67
}
finally {
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_texts, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_archives, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_video, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_images, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_descr, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_All_possible, C_Button.NoneObj_C_Button);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_None, C_Button.NoneObj_C_Button);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_B_close, C_Button.NoneObj_C_Button);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_audio, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_hard(ref THIS.F_Chk_dir, C_Checkbox.NoneObj_C_Checkbox);
/*QR*/AL4.AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
//## atr 65
/*QR*/base.DESTRUCT();
}
}
//## md 1 | 3 MDM.MY | 0x23 v:"chk_texts" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"chk_archives" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"chk_video" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"chk_audio" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"chk_images" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"chk_descr" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"chk_dir" none:"NoneObj_C_Checkbox" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"all_possible" none:"NoneObj_C_Button" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"none" none:"NoneObj_C_Button" STR_FIELD_C_Preview_config
//## md 1 | 3 MDM.MY | 0x23 v:"b_close" none:"NoneObj_C_Button" STR_FIELD_C_Preview_config
//## md 64 MDM.MY | 0x23 v:"PARENT" o:"Color_commander" STR_PARENT_C_Preview_config
}
}
