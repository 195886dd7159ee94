/*
 * Drives a native combo box through QAL calls that are all keyed by the number stored in F_Handle,
 * so each method other than M_create_control works on whatever handle that field holds.
 * M_create_control creates the box, fills it from the caption text and sizes it. M_Set_items and
 * M_Set_array both clear the box, add each entry through M_Add_item and then reset change
 * detection.
 */
using AL4;
namespace EvviTor {
public class Methods_C_Combo: Methods_C_Control {
/// <summary>
/// Falls back to the NONE combo when no object is bound, so an unbound method object reads
/// placeholder fields.
/// </summary>
public C_Combo THIS {
get{if (This_obj == null) return C_Combo.NoneObj_C_Combo;
return (C_Combo)(object)This_obj;}
}
public Methods_C_Combo(C_Combo obj_this) { This_obj =obj_this; }
public Methods_C_Combo() { }
public virtual void M_create_control() {
    // The caption text also serves as the item list: right after the handle is stored, M_Set_items
    // splits it and adds each piece.
    THIS.F_Handle = (long)(QAL.QAL_new_combo(THIS.F_Background,THIS.W_stop_handling(),(THIS.F_Form_.Obj)));
    M_Set_items(THIS.F_local_caption);
    QAL.QAL_window_size(THIS.F_Handle,1L,78L);
    THIS.Do.Select((long)(F_AAC.aac_melem));THIS.Do.Select((long)(-1));
    }
public virtual void M_Clear() {
    QAL.QAL_combo_default(THIS.F_Handle,0L);
    }
public virtual void M_Set_items(string X_V) {
    M_Clear();
    // The separator set passed here is space, bar, carriage return, line feed, tab and comma.
    ArrayStr LV_AS = new ArrayStr(MethodsForString.S_Get_array(X_V,MethodsForString.C_mk_token_4," |\r\n\t,"));
    long LV_SourceCounter = (long)(0);
    // A NONE data array counts as 0 items, and the count is then lowered to the last index. For
    // example, 3 items give 2 and the loop adds items 0, 1 and 2, while 0 items give -1 and the
    // loop adds none.
    long LV_Count = (long)((((LV_AS.F_Data)==LVR_NONE? (object)0L: (object)(((LV_AS.F_Data)as FixAStr).F_Count))));
    LV_Count--;
    for(LV_SourceCounter = (long)(0);LV_SourceCounter <= LV_Count;LV_SourceCounter++) {
        M_Add_item(LV_AS.Do.M_Item(LV_SourceCounter));
    }
    QAL.QAL_reset_change_detection();
    }
public virtual void M_Set_array(ArrayStr X_V) {
    M_Clear();
    long LV_SourceCounter = (long)(0);
    long LV_Count = (long)((((X_V.F_Data)==LVR_NONE? (object)0L: (object)(((X_V.F_Data)as FixAStr).F_Count))));
    LV_Count--;
    for(LV_SourceCounter = (long)(0);LV_SourceCounter <= LV_Count;LV_SourceCounter++) {
        M_Add_item(X_V.Do.M_Item(LV_SourceCounter));
    }
    QAL.QAL_reset_change_detection();
    }
public virtual long M_Count() {
    return (long)((QAL.QAL_combo_count(THIS.F_Handle)));
    }
public virtual string M_Get_item(long X_Row,long X_Col) {
    // X_Col is not used; rows are the only dimension.
    return QAL.QAL_combo_get(THIS.F_Handle,X_Row);
    }
public virtual void M_Set_item(long X_Row,long X_Col,string X_Value) {
    M_Item_set(X_Row,X_Value);
    }
public virtual string M_Item(long X_Row) {
    return QAL.QAL_combo_get(THIS.F_Handle,X_Row);
    }
public virtual void M_Item_set(long X_Row,string X_Value) {
    // A non-ok result from the native set shows a toast instead of throwing.
    if(QAL.QAL_combo_set(THIS.F_Handle,X_Value,X_Row) != (long)(QAL.C_ok)) QAL.QAL_toast(S1.GS("Combo error"));
    }
public virtual long M_Find(string X_F) {
    return QAL.QAL_combo_find(THIS.F_Handle,X_F);
    }
public virtual long M_Add_item(string X_A) {
    // Returns C_ok whatever QAL_combo_add reports.
    QAL.QAL_combo_add(THIS.F_Handle,X_A);
    return (long)(QAL.C_ok);
    }
public virtual void M_Insert_item(long X_I,string X_V) {
    QAL.QAL_combo_insert(THIS.F_Handle,X_I,X_V);
    return;
    }
public virtual string M_Get_text() {
    return QAL.QAL_combo_text(THIS.F_Handle);
    }
public virtual long M_Selected() {
    return (long)(QAL.QAL_combo_selected(THIS.F_Handle));
    }
public virtual long M_Current() {
    return (long)(QAL.QAL_combo_current(THIS.F_Handle));
    }
public virtual void M_Select(long X_Index) {
    QAL.QAL_combo_set_current(THIS.F_Handle,X_Index);
    }
}
}
