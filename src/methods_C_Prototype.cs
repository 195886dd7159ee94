/*
 * Supplies default behaviour for a view object built on the sorting base. Most hooks return false,
 * 0 or an empty string, or do nothing, so a subclass overrides only the ones it needs. CONSTRUCT
 * weakly links the editor, M_Paint_content clears the editor's canvas, and DESTRUCT unlinks and
 * empties the view's state before it calls the base.
 */
using AL4;
namespace EvviTor {
public class Methods_C_Prototype: Methods_C_Sorting {
public C_Prototype THIS {
get{if (This_obj == null) return C_Prototype.NoneObj_C_Prototype;
return (C_Prototype)(object)This_obj;}
}
public Methods_C_Prototype(C_Prototype obj_this) { This_obj =obj_this; }
public Methods_C_Prototype() { }
public override void CONSTRUCT() {
    base.CONSTRUCT();
    // Runs after base.CONSTRUCT and reads F_Main_ as a colour commander, so F_Main_ must already
    // point at one. That commander's F_Editor becomes the weak F_Edit_ link.
    AL4_object.Object_assign_weak(ref ((C_Prototype)(object)THIS.hard_link.Obj.write).F_Edit_,((C_Color_commander)(object)((C_Prototype)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj);
    }
public virtual string M_Class_name() {
    string LR_D = "";
    return LR_D;
    }
public virtual string M_Label() {
    string LR_D = "";
    return LR_D;
    }
public virtual string M_Path_fix() {
    string LR_D = "";
    // Returns the stored path unchanged.
    LR_D = ((C_Prototype)(object)THIS.hard_link.Obj).F_Path;
    return LR_D;
    }
public virtual bool M_Refresh() {
    bool LR_D = false;
    return LR_D;
    }
public virtual void M_Is_changed() {
    }
public virtual void M_Tick() {
    }
public virtual string M_Level_up() {
    string LR_D = "";
    return LR_D;
    }
public virtual bool M_Keyboard() {
    bool LR_D = false;
    return LR_D;
    }
public virtual bool M_Key_press() {
    bool LR_D = false;
    return LR_D;
    }
public virtual void M_Mouse_down(Ref_obj X_M,byte X_B) {
    }
public virtual void M_Mouse_up(Ref_obj X_M,byte X_B) {
    }
public virtual void M_Mouse_move(Ref_obj X_M) {
    }
public virtual bool M_Mouse_double_click(Ref_obj X_M,byte X_B) {
    bool LR_D = false;
    return LR_D;
    }
public virtual void M_Mouse_wheel(double X_Wheel) {
    }
public virtual void M_Menu_item(string X_Item) {
    }
public virtual void M_Scrolled() {
    }
public virtual void M_Selection_change(string X_Alias) {
    }
public virtual bool M_Select_items(string X_Item) {
    bool LR_D = false;
    return LR_D;
    }
public virtual string M_S_selection() {
    string LR_D = "";
    return LR_D;
    }
public virtual string M_S_filters() {
    string LR_D = "";
    return LR_D;
    }
public virtual void M_Adjust() {
    }
public virtual bool M_Virtual() {
    bool LR_D = false;
    return LR_D;
    }
public virtual long M_Count() {
    long LR_D = (long)(0);
    return LR_D;
    }
public virtual bool M_Show_filters() {
    bool LR_D = false;
    return LR_D;
    }
public virtual bool M_Button_disabled(string X_Alias) {
    bool LR_D = false;
    return LR_D;
    }
public virtual void M_Paint_filters() {
    }
public virtual double M_Paint_status() {
    double LR_D = 0.0;
    return LR_D;
    }
public virtual void M_Paint_content() {
    Ref_obj LV_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    try {
    // The canvas is held by a hard reference for the whole paint, and the finally block drops that
    // reference even when setting the background or erasing throws.
    AL4_object.Object_assign_hard(ref LV_canvas,((C_Paint_table)(object)((C_Prototype)(object)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj);
    ((C_Canvas)(object)LV_canvas.Obj.write).F_Background=4290822336L;
    ((C_Canvas)(object)LV_canvas.Obj).Do.M_Erase();
    } finally{LV_canvas.Ref_dec_hard();}
    }
public virtual void M_Paint_item(string X_Alias) {
    }
public virtual void M_Post_paint() {
    }
public virtual void M_Get_line() {
    }
public virtual void M_Before_paint_subitem() {
    }
public override void DESTRUCT() {
    // Weak links are reset to NONE placeholders rather than null, the owned structures and both
    // history lists are emptied, and base.DESTRUCT runs last.
    AL4_object.Object_assign_weak(ref THIS.F_Main_,C_Color_commander.NoneObj_C_Color_commander);
    AL4_object.Object_assign_weak(ref THIS.F_Edit_,C_Paint_table.NoneObj_C_Paint_table);
    THIS.F_First_time_scanned.Discard_struct();
    THIS.F_History_back.Clear();
    THIS.F_History_forw.Clear();
    THIS.F_Saved_editor.Discard_struct();
    base.DESTRUCT();
    }
}
}
