/*
 * Gives the NONE and dummy combo objects a method set in which every overridden operation is
 * inert. Setters, clears, Erase and control creation do nothing; counts, lookups and selection
 * return 0; item and text reads return an empty string. None of these overrides calls QAL.
 */
using AL4;
namespace EvviTor {
public class Noneclass_C_Combo: Methods_C_Combo {
public Noneclass_C_Combo(C_Combo obj_this): base(obj_this) { }
public override void Erase() {
    }
public override void M_create_control() {
    }
public override void M_Clear() {
    }
public override void M_Set_items(string X_V) {
    }
public override void M_Set_array(AL4.ArrayStr X_V) {
    }
public override long M_Count() {
    return (long)(0);
    }
public override string M_Get_item(long X_Row,long X_Col) {
    return "";
    }
public override void M_Set_item(long X_Row,long X_Col,string X_Value) {
    }
public override string M_Item(long X_Row) {
    return "";
    }
public override void M_Item_set(long X_Row,string X_Value) {
    }
public override long M_Find(string X_F) {
    return (long)(0);
    }
public override long M_Add_item(string X_A) {
    return (long)(0);
    }
public override void M_Insert_item(long X_I,string X_V) {
    }
public override string M_Get_text() {
    return "";
    }
public override long M_Selected() {
    return (long)(0);
    }
public override long M_Current() {
    return (long)(0);
    }
public override void M_Select(long X_Index) {
    }
}
}
