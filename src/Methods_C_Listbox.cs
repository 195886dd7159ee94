using System;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Method set of the list box over a native ListBox: items, current item, selection (several items
/// when F_Multiselect). A change of the selection reaches the form's M_selection_change.
/// </summary>
public class Methods_C_Listbox : Methods_C_Control {
public new C_Listbox THIS { get { if (This_obj == null) return C_Listbox.NoneObj_C_Listbox; return (C_Listbox)This_obj; } }
public Methods_C_Listbox(C_Listbox obj_this) { This_obj = obj_this; }
public Methods_C_Listbox() { }
ListBox Box { get { return THIS.Native as ListBox; } }
public override void M_create_control() {
    ListBox b = new ListBox();
    b.IntegralHeight = false;
    b.SelectionMode = THIS.F_Multiselect ? SelectionMode.MultiExtended : SelectionMode.One;
    THIS.Write.F_Can_anchor_bottom = true;
    C_Listbox c = THIS;
    b.SelectedIndexChanged += (s, e) => c.Do.M_call_sel_change();
    b.DoubleClick += (s, e) => C_Control.M_Fire(c, "mouse_double_click");
    THIS.Do.M_attach(b);
}
/// <summary>Tells the form that the selection changed.</summary>
public virtual void M_call_sel_change() { C_Control.M_Fire(THIS, "selection_change"); }
public override void M_Clear() { if (Box != null) Box.Items.Clear(); }
public override long M_Count() { return Box == null ? 0 : Box.Items.Count; }
/// <summary>Text of item X_Row ("" outside); a list box has one column.</summary>
public override string M_Get_item(long X_Row, long X_Col) { return Box != null && X_Row >= 0 && X_Row < Box.Items.Count ? Box.Items[(int)X_Row].ToString() : ""; }
public virtual string M_(long X_R, long X_C) { return THIS.Do.M_Get_item(X_R, X_C); }
/// <summary>Replaces item X_Row; a row equal to the count appends.</summary>
public override void M_Set_item(long X_Row, long X_Col, string X_Value) {
    if (Box == null) return;
    if (X_Row >= 0 && X_Row < Box.Items.Count) Box.Items[(int)X_Row] = X_Value;
    else if (X_Row == Box.Items.Count) Box.Items.Add(X_Value);
}
public virtual long M_Add_item(string X_V) { return Box == null ? -1 : Box.Items.Add(X_V); }
public virtual long M_Insert_item(long X_I, string X_V) {
    if (Box == null) return -1;
    int i = (int)Math.Max(0, Math.Min(Box.Items.Count, X_I));
    Box.Items.Insert(i, X_V);
    return i;
}
public virtual void M_Delete_item(long X_I) { if (Box != null && X_I >= 0 && X_I < Box.Items.Count) Box.Items.RemoveAt((int)X_I); }
/// <summary>The items are the lines of the text.</summary>
public override void M_Set_text(string X_T) {
    THIS.Write.F_local_caption = X_T;
    if (Box == null) return;
    Box.Items.Clear();
    if (X_T != "") foreach (string l in X_T.Replace("\r\n", "\n").Split('\n')) Box.Items.Add(l);
}
public override string M_Get_text() { return THIS.Do.M_Get_item(THIS.Do.M_Current(), 0); }
/// <summary>Index of the item with exactly this text, -1 when there is none.</summary>
public virtual long M_Find(string X_F) { return Box == null ? -1 : Box.Items.IndexOf(X_F); }
/// <summary>The selected item (the first of several), -1 when none is.</summary>
public virtual long M_Get_sel() { return Box == null ? -1 : Box.SelectedIndex; }
/// <summary>The current item: the selected one, or the first of several; -1 when none is.</summary>
public virtual long M_Current() { return Box == null ? -1 : Box.SelectedIndex; }
/// <summary>The next selected item after X_After (-1 from the start), -1 when there is no more.</summary>
public virtual long M_Get_next_selected(long X_After) {
    if (Box == null) return -1;
    foreach (int i in Box.SelectedIndices) if (i > X_After) return i;
    return -1;
}
public virtual void M_Select(long X_Index, bool X_Select) {
    if (Box == null || X_Index < 0 || X_Index >= Box.Items.Count) return;
    if (Box.SelectionMode == SelectionMode.One) { if (X_Select) Box.SelectedIndex = (int)X_Index; else if (Box.SelectedIndex == X_Index) Box.SelectedIndex = -1; }
    else Box.SetSelected((int)X_Index, X_Select);
}
public virtual void M_Select_all() { if (Box != null && Box.SelectionMode != SelectionMode.One) for (int i = 0; i < Box.Items.Count; i++) Box.SetSelected(i, true); }
public virtual void M_Reset_sel() { if (Box != null) Box.ClearSelected(); }
public virtual long M_Count_sel() { return Box == null ? 0 : Box.SelectedIndices.Count; }
public virtual long M_Sel_count() { return THIS.Do.M_Count_sel(); }
public virtual long M_Get_selected_count() { return THIS.Do.M_Count_sel(); }
public virtual void M_Delete_selected() {
    if (Box == null) return;
    for (int k = Box.SelectedIndices.Count - 1; k >= 0; k--) Box.Items.RemoveAt(Box.SelectedIndices[k]);
}
}
}
