/*
 * Defines a combo-box control object whose fields can be listed, typed, read and written by
 * numeric index through the RTTI methods, so generic code can handle it without knowing the class.
 * Objects come from New, New_owned or M_New_combo, which first link the object to itself through
 * hard_link, weak_link, Write and Do and then set its fields. init_class_C_Combo builds a shared
 * NONE object and a dummy, gives both do-nothing methods, and makes the dummy the NONE object's
 * write target, so writes made through Write on the NONE object land on the dummy. The static
 * constructor fills the class-wide DATA array, whose count the RTTI info reports.
 */
using System.Windows.Forms;
using AL4;
namespace EvviTor {
public class C_Combo: C_Control {
public static int First_localize_item_C_Combo;
/// <summary>
/// Shared placeholder that M_New_combo starts from and that Methods_C_Combo.THIS falls back to; it
/// stays null until init_class_C_Combo runs.
/// </summary>
public static C_Combo NoneObj_C_Combo;
/// <summary>
/// Write target of the NONE object, so writes through NoneObj_C_Combo.Write change this object
/// instead; it also gets do-nothing methods.
/// </summary>
public static C_Combo DummyObj_C_Combo;
/// <summary>
/// Class-wide string array built once by the static constructor; RTTI entries 23 and 24 report its
/// Count as their element count.
/// </summary>
public static FixAStr DATA;
/// <summary>
/// Fixed type code handed to whatever reads this RTTI table.
/// </summary>
public override int RTTI_object_type() {
return (int)83;
}
/// <summary>
/// Matches the indices 0 to 24 that every RTTI switch in this class handles.
/// </summary>
public override int RTTI_object_field_count() {
return (int)25;
}
/// <summary>
/// Maps a field index to its name, and any index outside 0 to 24 gives an empty string. This index
/// order is the shared key for every other RTTI method here, so adding or moving a field means
/// renumbering all the switches together.
/// </summary>
public override string RTTI_object_field_name(int index) {
    switch (index)
    {case 0: return "Form_";
     case 1: return "Alias";
     case 2: return "Handle";
     case 3: return "Parent_column";
     case 4: return "local_caption";
     case 5: return "local_hidden";
     case 6: return "local_disabled";
     case 7: return "local_bounds";
     case 8: return "local_foreground";
     case 9: return "local_background";
     case 10: return "local_font_face";
     case 11: return "local_font_size";
     case 12: return "local_font_styles";
     case 13: return "last_set_w";
     case 14: return "last_set_h";
     case 15: return "Can_anchor_bottom";
     case 16: return "Anchor_bottom";
     case 17: return "Wrap";
     case 18: return "Foreground";
     case 19: return "Background";
     case 20: return "Custom_background";
     case 21: return "stop_handling";
     case 22: return "debug_suspend";
     case 23: return "DATA";
     case 24: return "DATA";
    } //Switch
    return "";}
/// <summary>
/// Returns one attribute of a field, chosen by What: 0 gives its type code, 1 to 3 give values of 0
/// or 1, and 4 gives an element count. Any unknown index or What value falls through the breaks to
/// the final 0; for example index 5 with What 7 returns 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    switch (index)
    {case 0: switch(What) {
             case 0: return (int)70;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 1: switch(What) {
             case 0: return (int)5;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 2: switch(What) {
             case 0: return (int)3;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 3: switch(What) {
             case 0: return (int)5;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 4: switch(What) {
             case 0: return (int)5;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 5: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 6: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 7: switch(What) {
             case 0: return (int)263;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 8: switch(What) {
             case 0: return (int)3;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 9: switch(What) {
             case 0: return (int)3;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 10: switch(What) {
             case 0: return (int)5;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 11: switch(What) {
             case 0: return (int)4;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 12: switch(What) {
             case 0: return (int)5;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 13: switch(What) {
             case 0: return (int)4;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 14: switch(What) {
             case 0: return (int)4;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 15: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 16: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 17: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 18: switch(What) {
             case 0: return (int)3;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 19: switch(What) {
             case 0: return (int)3;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 20: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)1;
             case 4: return (int)0;
            }//Switch
        break;
     case 21: switch(What) {
             case 0: return (int)179;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     case 22: switch(What) {
             case 0: return (int)3;
             case 1: return (int)0;
             case 2: return (int)0;
             case 3: return (int)0;
             case 4: return (int)0;
            }//Switch
        break;
     // Entries 23 and 24 are the only ones with 1 for What 1 and 2, and the only ones whose What 4
     // value is read from live data instead of a constant.
     case 23: switch(What) {
             case 0: return (int)5;
             case 1: return (int)1;
             case 2: return (int)1;
             case 3: return (int)1;
             case 4: return (int)DATA.Count;
            }//Switch
        break;
     case 24: switch(What) {
             case 0: return (int)5;
             case 1: return (int)1;
             case 2: return (int)1;
             case 3: return (int)1;
             case 4: return (int)DATA.Count;
            }//Switch
        break;
    } //Switch
    return (int)0;}
/// <summary>
/// Returns the current value only for the string fields 1, 3, 4, 10 and 12. Every other index,
/// whether a non-string field or out of range, also yields an empty string, so an empty result
/// alone does not tell the caller that the field holds a string. Index_in_array is not used.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
    switch (index)
    {case 0: return "";
     case 1: return F_Alias;
     case 2: return "";
     case 3: return F_Parent_column;
     case 4: return F_local_caption;
     case 5: return "";
     case 6: return "";
     case 7: return "";
     case 8: return "";
     case 9: return "";
     case 10: return F_local_font_face;
     case 11: return "";
     case 12: return F_local_font_styles;
     case 13: return "";
     case 14: return "";
     case 15: return "";
     case 16: return "";
     case 17: return "";
     case 18: return "";
     case 19: return "";
     case 20: return "";
     case 21: return "";
     case 22: return "";
     case 23: return "";
     case 24: return "";
    } //Switch
    return "";}
/// <summary>
/// Stores Value in one of the boolean fields 5, 6, 15, 16, 17, 20 or 21 and returns true; any other
/// index writes nothing and returns false. The write goes straight to this object's field, not
/// through Write.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    switch (index)
    {case 0: return false;
     case 1: return false;
     case 2: return false;
     case 3: return false;
     case 4: return false;
     case 5: F_local_hidden = Value;return true;
     case 6: F_local_disabled = Value;return true;
     case 7: return false;
     case 8: return false;
     case 9: return false;
     case 10: return false;
     case 11: return false;
     case 12: return false;
     case 13: return false;
     case 14: return false;
     case 15: F_Can_anchor_bottom = Value;return true;
     case 16: F_Anchor_bottom = Value;return true;
     case 17: F_Wrap = Value;return true;
     case 18: return false;
     case 19: return false;
     case 20: F_Custom_background = Value;return true;
     case 21: F_stop_handling = Value;return true;
     case 22: return false;
     case 23: return false;
     case 24: return false;
     default: return false;
    } //Switch
    }
/// <summary>
/// Takes a long for fields 2, 8, 9, 18, 19 and 22 and returns true; any other index returns false
/// and writes nothing.
/// </summary>
public override	bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    switch (index)
    {case 0: return false;
     case 1: return false;
     case 2: F_Handle = Value;return true;
     case 3: return false;
     case 4: return false;
     case 5: return false;
     case 6: return false;
     case 7: return false;
     case 8: F_local_foreground = Value;return true;
     case 9: F_local_background = Value;return true;
     case 10: return false;
     case 11: return false;
     case 12: return false;
     case 13: return false;
     case 14: return false;
     case 15: return false;
     case 16: return false;
     case 17: return false;
     case 18: F_Foreground = Value;return true;
     case 19: F_Background = Value;return true;
     case 20: return false;
     case 21: return false;
     case 22: F_debug_suspend = Value;return true;
     case 23: return false;
     case 24: return false;
    } //Switch
    return false;}
/// <summary>
/// Takes a double for fields 11, 13 and 14 and returns false for all other indices.
/// </summary>
public override	bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    switch (index)
    {case 0: return false;
     case 1: return false;
     case 2: return false;
     case 3: return false;
     case 4: return false;
     case 5: return false;
     case 6: return false;
     case 7: return false;
     case 8: return false;
     case 9: return false;
     case 10: return false;
     case 11: F_local_font_size = Value;return true;
     case 12: return false;
     case 13: F_last_set_w = Value;return true;
     case 14: F_last_set_h = Value;return true;
     case 15: return false;
     case 16: return false;
     case 17: return false;
     case 18: return false;
     case 19: return false;
     case 20: return false;
     case 21: return false;
     case 22: return false;
     case 23: return false;
     case 24: return false;
     default: return false;
    } //Switch
    }
/// <summary>
/// Returns true only when the index names a string field and the value was written.
/// </summary>
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    // Handles the same five indices that RTTI_object_get_string reads back.
    switch (index)
    {case 0: return false;
     case 1: F_Alias = Value;return true;
     case 2: return false;
     case 3: F_Parent_column = Value;return true;
     case 4: F_local_caption = Value;return true;
     case 5: return false;
     case 6: return false;
     case 7: return false;
     case 8: return false;
     case 9: return false;
     case 10: F_local_font_face = Value;return true;
     case 11: return false;
     case 12: F_local_font_styles = Value;return true;
     case 13: return false;
     case 14: return false;
     case 15: return false;
     case 16: return false;
     case 17: return false;
     case 18: return false;
     case 19: return false;
     case 20: return false;
     case 21: return false;
     case 22: return false;
     case 23: return false;
     case 24: return false;
    } //Switch
return false;}
/// <summary>
/// Casts the inherited write reference to C_Combo. For an ordinary object it points back at the
/// object itself, and for NoneObj_C_Combo it points at DummyObj_C_Combo.
/// </summary>
public new C_Combo Write { 
 get { return (C_Combo)write; }
 set { write = value; }}
/// <summary>
/// Builds a fully initialised combo and returns its hard reference. The method object is pointed at
/// the new object before any field is set, so THIS inside the methods resolves to it and not to the
/// NONE fallback. Simple defaults are applied before the object-valued fields.
/// </summary>
public new static Ref_obj New() {
    C_Combo G_This=new C_Combo();
    // The second argument tells the hard link (0) from the weak link (1); New_nofields uses 2 for
    // its hard link.
    G_This.hard_link=new Ref_obj(G_This,0);
    G_This.weak_link=new Ref_obj(G_This,1);
    G_This.Write=G_This;
    G_This.Do.This_obj=G_This.weak_link.Obj;
    Do_init_fields_simple(G_This);
    Do_init_fields_not_simple(G_This);
    return G_This.hard_link;}
/// <summary>
/// Only Foreground and Background start at nonzero values, -1 and -2, while the local_ colour
/// fields start at 0.
/// </summary>
public static void Do_init_fields_simple(C_Combo Result) {
    Result.F_Alias="";
    Result.F_Handle=0L;
    Result.F_Parent_column="";
    Result.F_local_caption="";
    Result.F_local_hidden=false;
    Result.F_local_disabled=false;
    Result.F_local_foreground=0L;
    Result.F_local_background=0L;
    Result.F_local_font_face="";
    Result.F_local_font_size=0.0;
    Result.F_local_font_styles="";
    Result.F_last_set_w=0.0;
    Result.F_last_set_h=0.0;
    Result.F_Can_anchor_bottom=false;
    Result.F_Anchor_bottom=false;
    Result.F_Wrap=false;
    Result.F_Foreground=-1L;
    Result.F_Background=-2L;
    Result.F_Custom_background=false;
    Result.F_stop_handling=false;
    Result.F_debug_suspend=0L;
}
/// <summary>
/// Form_ starts at the NONE form's hard link rather than null, and local_bounds gets a new
/// rectangle of its own.
/// </summary>
public static void Do_init_fields_not_simple(C_Combo Result) {
    Result.F_Form_=C_Form.NoneObj_C_Form.hard_link;
    Result.F_local_bounds=C_Geometry.St_rect.New();
}
/// <summary>
/// Links the object exactly as New does but sets no fields. init_class_C_Combo uses it for the NONE
/// and dummy objects, so neither initialiser runs on them.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Combo G_This=new C_Combo();
    G_This.hard_link=new Ref_obj(G_This,2);
    G_This.weak_link=new Ref_obj(G_This,1);
    G_This.Write=G_This;
    G_This.Do.This_obj=G_This.weak_link.Obj;
    return G_This.hard_link;}
/// <summary>
/// Creates the object through New, then registers owner as its owner; the hard reference from New
/// is returned unchanged.
/// </summary>
public new static Ref_obj New_owned(Ref_obj owner) {
    Ref_obj result = New();
    result.Obj.Owned_by(owner);
    return result;
}
/// <summary>
/// Must run before anything reads NoneObj_C_Combo or DummyObj_C_Combo, including M_New_combo and
/// Methods_C_Combo.THIS, because both fields are null until then. The NONE object gets a hard count
/// of -1 and the Is_NONE_object flag, and its write target becomes the dummy. Both objects then
/// swap the method object from the constructor for Noneclass_C_Combo, whose overrides do nothing or
/// return 0 or an empty string.
/// </summary>
public static void init_class_C_Combo() {
    NoneObj_C_Combo = (C_Combo)New_nofields().Obj;
    NoneObj_C_Combo.hard_link.Count = -1;NoneObj_C_Combo.Is_NONE_object = true;
    DummyObj_C_Combo = (C_Combo)New_nofields().Obj;
    NoneObj_C_Combo.write = DummyObj_C_Combo;
    NoneObj_C_Combo.DO = new Noneclass_C_Combo(NoneObj_C_Combo);
    DummyObj_C_Combo.DO = new Noneclass_C_Combo(DummyObj_C_Combo);
}
/// <summary>
/// NONE_base_obj gives the parent class's NONE object, and NONE_obj_instance gives this class's
/// NONE hard link.
/// </summary>
public override AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override AL4.Ref_obj NONE_obj_instance() { return C_Combo.NoneObj_C_Combo.hard_link; }
/// <summary>
/// The cast also holds for the NONE and dummy objects, because Noneclass_C_Combo derives from
/// Methods_C_Combo.
/// </summary>
public new Methods_C_Combo Do {  get { return (Methods_C_Combo)DO; } }
/// <summary>
/// Every instance starts with a Methods_C_Combo bound to itself; init_class_C_Combo replaces it
/// only for the two placeholder objects.
/// </summary>
public C_Combo() { DO = new Methods_C_Combo(this); }
/// <summary>
/// Builds a combo for a form. The local starts as the NONE hard link and is then hard-assigned the
/// new object. The form is stored as a weak reference and the alias is stored as given, both
/// through write. CONSTRUCT runs before M_Set_items applies X_Items. The caller receives the hard
/// reference.
/// </summary>
public static Ref_obj   M_New_combo(Ref_obj X_Form,string X_Alias,string X_Items) {
    Ref_obj LR_Combo = C_Combo.NoneObj_C_Combo.hard_link;
    AL4_object.Object_assign_hard(ref LR_Combo, New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Combo)(object)LR_Combo.Obj.write).F_Form_, X_Form.Obj);
    ((C_Combo)(object)LR_Combo.Obj.write).F_Alias = X_Alias;
    LR_Combo.Obj.Do.CONSTRUCT();
    ((C_Combo)(object)LR_Combo.Obj).Do.M_Set_items(X_Items);
    return LR_Combo;
}
/// <summary>
/// Runs once before the class is first used; it sets the localisation counter to 0 and wraps a
/// one-element string array as DATA.
/// </summary>
static C_Combo() {
First_localize_item_C_Combo = (int)(0);
string[] LS4V_Data41 = new string[1];
LS4V_Data41[0] = "";
FixAStr temp4=new FixAStr(LS4V_Data41);
DATA = temp4;
}
}
}
