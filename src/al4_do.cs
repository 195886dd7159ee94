/*
 * Models a font for the AL4 runtime: C_Font holds the requested face, size, style flags and
 * charset, a last_ snapshot of the values the native handle was last rebuilt from, and the handle
 * itself. Methods_C_Font holds the behaviour. It creates the handle in CONSTRUCT, rebuilds it in
 * M_Update_handle only when the requested values differ from the snapshot, and releases it in
 * DESTRUCT. Objects come from New, New_owned or M_New_font, which wire the hard link, the weak
 * link, write and Do. init_class_C_Font builds a shared none object and a dummy object whose
 * Noneclass_C_Font methods mostly do nothing; it must run before any of this code is used.
 * Noneclass_C_Find gives C_Find the same kind of do-nothing method set.
 */
using System;
using AL4;

namespace EvviTor {
  using AL4.Macro_constants;
 
/// <summary>
/// Every override here does nothing or returns false, 0 or an empty string. An object with this
/// method set ignores clicks, keys, painting and searching, and reports no match for any name,
/// path, date, size, pattern or archive test.
/// </summary>
public class Noneclass_C_Find : Methods_C_Find {
public Noneclass_C_Find(C_Find obj_this) : base(obj_this) { }
#region public_methods
public override void Erase() {

}

public override void M_after_CONSTRUCT() {

}
public override bool M_disabled() {
return false;
}
public override bool M_hidden_control() {
return false;
}
public override void M_shown() {

}
public override void M_Save_translations() {
}
public override void M_scale_fonts() {

}
public override void M_click() {

}
public override void M_timer() {

}
public override byte M_closing() {
return 0;
}
public override void M_do_search() {
}

public override string M_found_text() {
return "";
}

public override void M_process_events(long X_p,long X_Total_c,string X_s) {
}

public override void M_search_in_list(AL4.ArrayObjHard X_next_level) {

}
public override void M_search_in_dir(string X_s,long X_p,AL4.ArrayObjHard X_next_level) {
}

public override void M_append_to_current_list_cat(string X_path,double X_date,long X_p) {
}

public override bool M_name_satisfied(string X_name) {
return false;
}
public override bool M_name_like_patterns(string X_name) {
return false;
}
public override void M_add_to_results(string X_name,string X_path,double X_modified,double X_size) {
}

public override bool M_contains_patt(string X_path) {
return false;
}
public override bool M_pattern_in_text(string X_p,string X_t) {
return false;
}
public override bool M_date_satisfy(double X_d,string X_path) {
return false;
}
public override bool M_size_satisfy(double X_size,string X_path) {
return false;
}
public override bool M_path_satisfy(string X_Path) {
return false;
}

public override string M_Translated(string X_S,bool X_Do_uppering) {
return "";
}
public override void M_Get_info() {

}
public override bool M_mouse_wheel() {
return false;
}
public override void M_mouse_down() {

}
public override void M_mouse_move() {

}
public override void M_mouse_up() {

}
public override void M_mouse_double_click() {

}
public override void M_enter_on_selected() {
}

public override byte M_key_down() {
return 0;
}
public override void M_reset_scan_check_dir() {

}
public override void M_scan_check_dir(string X_target) {

}
public override void M_paint_progress_colored() {

}
public override void M_paint() {

}
public override void M_enter() {

}
public override void M_call_re_color() {

}
public override void M_leave() {

}
public override void M_paint_item() {

}
public override void M_value_change() {

}
public override void M_activated() {

}
public override void M_set_color_by_folder() {

}

public override void M_decorate_ask_message_dialog(AL4.Ref_obj X_d) {
}
public override bool M_archive_contains_patt(string X_path) {
return false;
}
#endregion
}


public class Methods_C_Font : AL4.Methods_AL4_object {
/// <summary>
/// The attribute codes accepted by M_Set_style, in the same order as Names_E_font_attr in C_Font.
/// </summary>
private const byte Font_attr_BOLD = 0;
private const byte Font_attr_ITALIC = 1;
private const byte Font_attr_UNDERLINE = 2;
private const byte Font_attr_STRIKE = 3;
/// <summary>
/// Falls back to the shared none object when no object is attached, so callers never see null. This
/// relies on init_class_C_Font having run; before that NoneObj_C_Font is itself null.
/// </summary>
public C_Font THIS {get{
if (This_obj==null) {
return C_Font.NoneObj_C_Font;
}
return (C_Font) This_obj;
}}
public Methods_C_Font(C_Font obj_this) {This_obj=obj_this;}
public Methods_C_Font() : base () { }
#region public_methods
/// <summary>
/// Passes only Face and Size, plus the object link, to M_Create_font and leaves the last_ snapshot
/// untouched. Because the snapshot still holds an empty face and size 0, the first M_Update_handle
/// call after construction rebuilds the handle once.
/// </summary>
public override void CONSTRUCT() {
base.CONSTRUCT();
((C_Font) THIS.hard_link.Obj.write).F_Handle= ((long) C_AL4_font.M_Create_font(THIS.hard_link,((C_Font) THIS.hard_link.Obj).F_Face,((C_Font) THIS.hard_link.Obj).F_Size
));

}

public override void DESTRUCT() {
        // The handle is released first. The finally block resets the canvas reference to the none
        // canvas and runs base destruction even if releasing the handle throws.
        try {
C_AL4_font.M_Destroy_font(((C_Font) THIS.hard_link.Obj).F_Handle);
        } finally { 
AL4.AL4_object.Object_assign_weak(ref THIS.F_Canvas_, C_Canvas.NoneObj_C_Canvas);
base.DESTRUCT();
        }
}

/// <summary>
/// Points the result at THIS's object by hard assignment, then sets that object's styles to the
/// current letters plus B. For example, "IU" becomes "IUB", which M_Set_styles reads as bold,
/// italic and underline. Appending B when it is already present does no harm, because M_Set_styles
/// only tests whether a letter occurs. The handle is not rebuilt here.
/// </summary>
public virtual AL4.Ref_obj M_Bolded() {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,THIS.hard_link.Obj);
((C_Font) X_Result.Obj).Do.M_Set_styles(THIS.Do.M_Get_styles()+"B"
);
return X_Result;
}
/// <summary>
/// Strips every B from the current style letters, so "BIU" becomes "IU". Bold is cleared and the
/// other flags keep their values.
/// </summary>
public virtual AL4.Ref_obj M_Unbolded() {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,THIS.hard_link.Obj);
((C_Font) X_Result.Obj).Do.M_Set_styles(((string) C_String_functions.M_Replace_all(THIS.Do.M_Get_styles(),"B","")));
return X_Result;
}
/// <summary>
/// Same scheme as M_Bolded, using the letter I. There is no helper pair for strikeout; set it
/// through M_Set_style or an S in M_Set_styles.
/// </summary>
public virtual AL4.Ref_obj M_Ital() {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,THIS.hard_link.Obj);
((C_Font) X_Result.Obj).Do.M_Set_styles(THIS.Do.M_Get_styles()+"I"
);
return X_Result;
}
public virtual AL4.Ref_obj M_Unitalized() {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,THIS.hard_link.Obj);
((C_Font) X_Result.Obj).Do.M_Set_styles(((string) C_String_functions.M_Replace_all(THIS.Do.M_Get_styles(),"I","")));
return X_Result;
}
/// <summary>
/// Same scheme as M_Bolded, using the letter U.
/// </summary>
public virtual AL4.Ref_obj M_Underlined() {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,THIS.hard_link.Obj);
((C_Font) X_Result.Obj).Do.M_Set_styles(THIS.Do.M_Get_styles()+"U"
);
return X_Result;
}
/// <summary>
/// Strips every U from the current style letters, so only underline is cleared.
/// </summary>
public virtual AL4.Ref_obj M_Ununderlined() {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,THIS.hard_link.Obj);
((C_Font) X_Result.Obj).Do.M_Set_styles(((string) C_String_functions.M_Replace_all(THIS.Do.M_Get_styles(),"U","")));
return X_Result;
}

/// <summary>
/// Rebuilds the handle only when the face, the size or any of the four style flags differs from the
/// last_ snapshot. Charset is not compared, so changing only the charset never rebuilds. Size is
/// compared with M_Near rather than exact equality.
/// </summary>
public virtual void M_Update_handle() {
// Example: raising Size from 10 to 12 with nothing else changed fails the M_Near test, so the
// snapshot is refreshed and the handle recreated. Turning Bold on and off again between two calls
// leaves every pair equal, so the method returns here.
if (
((string) ((string) (((C_Font) THIS.hard_link.Obj).F_last_Face)))
.Equals((string)(((C_Font) THIS.hard_link.Obj).F_Face))
&&C_Mathematics.M_Near(((double) ((double) (((C_Font) THIS.hard_link.Obj).F_Size))),((double) ((double) (((C_Font) THIS.hard_link.Obj).F_last_Size)))
)&&((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Bold))))==((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_last_Bold)))) &&((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Italic))))==((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_last_Italic)))) &&((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Underline))))==((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_last_Underline)))) &&((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Strikeout))))==((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_last_Strikeout))))) {
return;
}
((C_Font) THIS.hard_link.Obj.write).F_last_Bold= ((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Bold))));
((C_Font) THIS.hard_link.Obj.write).F_last_Italic= ((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Italic))));
((C_Font) THIS.hard_link.Obj.write).F_last_Underline= ((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Underline))));
((C_Font) THIS.hard_link.Obj.write).F_last_Strikeout= ((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Strikeout))));
((C_Font) THIS.hard_link.Obj.write).F_last_Face= ((string) (((string) (((C_Font) THIS.hard_link.Obj).F_Face))));
((C_Font) THIS.hard_link.Obj.write).F_last_Size= ((double) ((double) (((C_Font) THIS.hard_link.Obj).F_Size)));
THIS.Do.M_recreate_handle();

}
/// <summary>
/// Destroys the current handle before creating its replacement from Face and Size. It does not
/// update the last_ snapshot, so calling it directly leaves M_Update_handle's comparison as it was.
/// </summary>
public virtual void M_recreate_handle() {
C_AL4_font.M_Destroy_font(((C_Font) THIS.hard_link.Obj).F_Handle);
((C_Font) THIS.hard_link.Obj.write).F_Handle= ((long) C_AL4_font.M_Create_font(THIS.hard_link,((C_Font) THIS.hard_link.Obj).F_Face,((C_Font) THIS.hard_link.Obj).F_Size
));

}

/// <summary>
/// Only stores the face; the handle keeps the old face until M_Update_handle or M_recreate_handle
/// runs.
/// </summary>
public virtual void M_Set_face(string X_F) {
((C_Font) THIS.hard_link.Obj.write).F_Face=((string) (((string) (X_F))));
}
/// <summary>
/// Only stores the size; the handle is not rebuilt here.
/// </summary>
public virtual void M_Set_size(double X_S) {
((C_Font) THIS.hard_link.Obj.write).F_Size=((double) ((double) (X_S)));
}
/// <summary>
/// Sets each flag by whether its letter occurs anywhere in X_S, matching case. The "X".Length &gt;
/// 0 parts are always true. Example: "UB" sets Bold and Underline and clears Italic and Strikeout.
/// Lowercase letters and letters other than B, I, U and S have no effect.
/// </summary>
public virtual void M_Set_styles(string X_S) {
((C_Font) THIS.hard_link.Obj.write).F_Bold=((bool) ((bool) ("B".Length > 0) && !(X_S.IndexOf("B")
<0
)));
((C_Font) THIS.hard_link.Obj.write).F_Italic=((bool) ((bool) ("I".Length > 0) && !(X_S.IndexOf("I")
<0
)));
((C_Font) THIS.hard_link.Obj.write).F_Underline=((bool) ((bool) ("U".Length > 0) && !(X_S.IndexOf("U")
<0
)));
((C_Font) THIS.hard_link.Obj.write).F_Strikeout=((bool) ((bool) ("S".Length > 0) && !(X_S.IndexOf("S")
<0
)));

}
/// <summary>
/// Builds the letters in the fixed order B, I, U, S, with M_if picking each letter by its flag; a
/// bold, underlined font gives "BU". The style helpers above extend or strip this string and pass
/// it back to M_Set_styles.
/// </summary>
public virtual string M_Get_styles() {
string X_Result="";
X_Result= ((string) C_String_functions.M_if(((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Bold)))),"B"
))+((string) C_String_functions.M_if(((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Italic)))),"I"
))+((string) C_String_functions.M_if(((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Underline)))),"U"
))+((string) C_String_functions.M_if(((bool) (((bool) (((C_Font) THIS.hard_link.Obj).F_Strikeout)))),"S"
));
return X_Result;
}
/// <summary>
/// Sets one flag by attribute code 0 to 3. Any other code falls to default and changes nothing.
/// </summary>
public virtual void M_Set_style(byte X_A,bool X_Set) {
switch (X_A) {
        default: 
        break;
case Font_attr_BOLD: 
((C_Font) THIS.hard_link.Obj.write).F_Bold= X_Set;
break;
case Font_attr_ITALIC: 
((C_Font) THIS.hard_link.Obj.write).F_Italic= X_Set;
break;
case Font_attr_UNDERLINE: 
((C_Font) THIS.hard_link.Obj.write).F_Underline= X_Set;
break;
case Font_attr_STRIKE: 
((C_Font) THIS.hard_link.Obj.write).F_Strikeout= X_Set;
break;
}
}

/// <summary>
/// Stores X_C passed through Safe_rest with 256, not X_C itself. The handle is not rebuilt here.
/// </summary>
public virtual void M_Set_charset(long X_C) {
((C_Font) THIS.hard_link.Obj.write).F_Charset= ((long) (AL4.AL4_system.Safe_rest(((long) (X_C)),256L)));
}
#endregion
}


/// <summary>
/// Font data: requested properties, the last_ snapshot and the native handle. Behaviour is reached
/// through Do.
/// </summary>
public class C_Font : AL4.AL4_object {
public static int First_localize_item_C_Font=0;
 public static  C_Font NoneObj_C_Font =null;
 public static  C_Font DummyObj_C_Font =null;
 /// <summary>
 /// Display names for attribute codes 0 to 3, in the order used by M_Set_style.
 /// </summary>
 public static  string [] Names_E_font_attr= new string[]{"'BOLD'"
,"'ITALIC'"
,"'UNDERLINE'"
,"'STRIKE'"
};
// ! Fields: Handle ! Canvas_ ! Face ! last_Face ! Size ! last_Size ! last_Bold ! last_Italic ! last_Underline ! last_Strikeout ! Bold ! Italic ! Underline ! Strikeout ! Charset ! DATA !
public long F_Handle=0L;
/// <summary>
/// New points this at the none canvas and DESTRUCT resets it by weak assignment; New_nofields
/// leaves it null.
/// </summary>
public AL4.Ref_obj F_Canvas_ =null;
public string F_Face="";
/// <summary>
/// The last_ fields are written by M_Update_handle and by the RTTI setters. M_Update_handle
/// compares them with the current values to decide whether to rebuild the handle.
/// </summary>
public string F_last_Face="";
public double F_Size=0d;
public double F_last_Size=0d;
public bool F_last_Bold=false;
public bool F_last_Italic=false;
public bool F_last_Underline=false;
public bool F_last_Strikeout=false;
public bool F_Bold=false;
public bool F_Italic=false;
public bool F_Underline=false;
public bool F_Strikeout=false;
public long F_Charset=0L;
/// <summary>
/// Holds one empty string; RTTI reports it as field 15, with its Count as What 4.
/// </summary>
public static AL4.FixAStr DATA=new AL4.FixAStr(new string[]{""
}
);
#region RTTI_interface
public override int RTTI_object_type() {
return 99;
}
/// <summary>
/// 16 matches indexes 0 to 15 in every RTTI switch below, in the order given by the Fields comment.
/// </summary>
public override int RTTI_object_field_count() {
return 16;
}
public override string RTTI_object_field_name(int index) {
switch (index) {
case 0: return "Handle";
case 1: return "Canvas_";
case 2: return "Face";
case 3: return "last_Face";
case 4: return "Size";
case 5: return "last_Size";
case 6: return "last_Bold";
case 7: return "last_Italic";
case 8: return "last_Underline";
case 9: return "last_Strikeout";
case 10: return "Bold";
case 11: return "Italic";
case 12: return "Underline";
case 13: return "Strikeout";
case 14: return "Charset";
case 15: return "DATA";
default: return "";
}
}
/// <summary>
/// What 0 gives the same code for fields of the same C# type: 3 for the longs, 4 for the doubles, 5
/// for the strings, 179 for the bools and 95 for Canvas_. What 3 is 1 for every field except the
/// six last_ fields. What 1 and What 2 are 1 only for DATA, and What 4 gives DATA.Count. Unknown
/// indexes and What values give 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
switch (index) {
case 0: switch(What) { 
      case 0: return 3;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 1: switch(What) { 
      case 0: return 95;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 2: switch(What) { 
      case 0: return 5;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 3: switch(What) { 
      case 0: return 5;
      case 1: return 0;
      case 2: return 0;
      case 3: return 0;
      case 4: return 0;
   default: return 0;
}
case 4: switch(What) { 
      case 0: return 4;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 5: switch(What) { 
      case 0: return 4;
      case 1: return 0;
      case 2: return 0;
      case 3: return 0;
      case 4: return 0;
   default: return 0;
}
case 6: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 0;
      case 4: return 0;
   default: return 0;
}
case 7: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 0;
      case 4: return 0;
   default: return 0;
}
case 8: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 0;
      case 4: return 0;
   default: return 0;
}
case 9: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 0;
      case 4: return 0;
   default: return 0;
}
case 10: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 11: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 12: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 13: switch(What) { 
      case 0: return 179;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 14: switch(What) { 
      case 0: return 3;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
   default: return 0;
}
case 15: switch(What) { 
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count;
   default: return 0;
}
default: return 0;
}
}
/// <summary>
/// Only Face and last_Face return real values. Every other index, including DATA, gives an empty
/// string, and Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
switch (index) {
case 0: return "";
case 1: return "";
case 2: return this.F_Face;
case 3: return this.F_last_Face;
case 4: return "";
case 5: return "";
case 6: return "";
case 7: return "";
case 8: return "";
case 9: return "";
case 10: return "";
case 11: return "";
case 12: return "";
case 13: return "";
case 14: return "";
case 15: return "";
default: return "";
}
}
/// <summary>
/// Each RTTI setter writes a field and returns true only when the index names a field of its value
/// type; here that is indexes 6 to 13. Any other index returns false and changes nothing.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
case 5: return false;
case 6: this.F_last_Bold = Value;
return true;
case 7: this.F_last_Italic = Value;
return true;
case 8: this.F_last_Underline = Value;
return true;
case 9: this.F_last_Strikeout = Value;
return true;
case 10: this.F_Bold = Value;
return true;
case 11: this.F_Italic = Value;
return true;
case 12: this.F_Underline = Value;
return true;
case 13: this.F_Strikeout = Value;
return true;
case 14: return false;
case 15: return false;
default: return false;
}
}
/// <summary>
/// Only Handle and Charset accept an integer. Charset set this way skips the Safe_rest step applied
/// by M_Set_charset.
/// </summary>
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
switch (index) {
case 0: this.F_Handle = Value;
return true;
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
case 11: return false;
case 12: return false;
case 13: return false;
case 14: this.F_Charset = Value;
return true;
case 15: return false;
default: return false;
}
}
/// <summary>
/// Only Size and last_Size accept a real value.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: this.F_Size = Value;
return true;
case 5: this.F_last_Size = Value;
return true;
case 6: return false;
case 7: return false;
case 8: return false;
case 9: return false;
case 10: return false;
case 11: return false;
case 12: return false;
case 13: return false;
case 14: return false;
case 15: return false;
default: return false;
}
}
/// <summary>
/// Only Face and last_Face accept a string; any other index reaches a false return.
/// </summary>
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: this.F_Face = Value;
return true;
case 3: this.F_last_Face = Value;
return true;
case 4: return false;
case 5: return false;
case 6: return false;
case 7: return false;
case 8: return false;
case 9: return false;
case 10: return false;
case 11: return false;
case 12: return false;
case 13: return false;
case 14: return false;
case 15: return false;
}
return false;
}
#endregion
/// <summary>
/// Typed view of write; on the none object it returns the dummy object.
/// </summary>
public new C_Font Write {
get { return (C_Font) this.write; }
set { this.write = value; }
}
/// <summary>
/// Both links must exist before Do.This_obj reads weak_link.Obj, and write is the object itself, so
/// writes through write change this object. No handle is created until CONSTRUCT runs, which
/// M_New_font does.
/// </summary>
public static AL4.Ref_obj New() {
C_Font Result = new C_Font();
Result.hard_link = new AL4.Ref_obj (Result ,(int) Ref_obj_link_control_.Code_hard_link);
Result.weak_link = new AL4.Ref_obj (Result ,(int) Ref_obj_link_control_.Code_weak_link);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple ((C_Font) Result);
Do_init_fields_not_simple ((C_Font) Result);
return Result.hard_link;
}


/// <summary>
/// Repeats the field initializers, so New gives the same starting values however the object came
/// about.
/// </summary>
public static void Do_init_fields_simple(C_Font Result) {
  Result.F_Handle=0L;
  Result.F_Face="";
  Result.F_last_Face="";
  Result.F_Size=0d;
  Result.F_last_Size=0d;
  Result.F_last_Bold=false;
  Result.F_last_Italic=false;
  Result.F_last_Underline=false;
  Result.F_last_Strikeout=false;
  Result.F_Bold=false;
  Result.F_Italic=false;
  Result.F_Underline=false;
  Result.F_Strikeout=false;
  Result.F_Charset=0L;
}
/// <summary>
/// Canvas_ gets the none canvas's hard link rather than null.
/// </summary>
public static void Do_init_fields_not_simple(C_Font Result) {
  Result.F_Canvas_=C_Canvas.NoneObj_C_Canvas.hard_link;
}
/// <summary>
/// Skips field initialization and gives the hard link Code_none instead of Code_hard_link.
/// init_class_C_Font uses this for the none and dummy objects.
/// </summary>
public static AL4.Ref_obj New_nofields() {
C_Font Result = new C_Font();
Result.hard_link = new AL4.Ref_obj (Result ,(int) Ref_obj_link_control_.Code_none);
Result.weak_link = new AL4.Ref_obj (Result ,(int) Ref_obj_link_control_.Code_weak_link);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}
/// <summary>
/// Builds a full object with New, then registers it with owner; no handle is created.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;
}
/// <summary>
/// Both static objects start null and the static constructor does not create them, so this must run
/// before anything reads NoneObj_C_Font. The none object gets Count -1, is flagged as the none
/// object and writes through to the dummy object. Both objects use Noneclass_C_Font methods.
/// </summary>
public static void init_class_C_Font() {
 C_Font.NoneObj_C_Font = (C_Font) ((AL4.Ref_obj)C_Font.New_nofields()).Obj;
 C_Font.NoneObj_C_Font.hard_link.Count = -1;
 C_Font.NoneObj_C_Font.Is_NONE_object = true;
 C_Font.DummyObj_C_Font = (C_Font) ((AL4.Ref_obj)C_Font.New_nofields()).Obj;
 C_Font.NoneObj_C_Font.write = C_Font.DummyObj_C_Font;
 C_Font.NoneObj_C_Font.DO = new Noneclass_C_Font(C_Font.NoneObj_C_Font);
 C_Font.DummyObj_C_Font.DO = new Noneclass_C_Font(C_Font.DummyObj_C_Font);
}
public override AL4.AL4_object NONE_base_obj() {
return null;
}
public override AL4.Ref_obj NONE_obj_instance() {
return NoneObj_C_Font.hard_link;
}
public new Methods_C_Font Do {get{
return (Methods_C_Font) this.DO;
}}
/// <summary>
/// The method object starts aimed at this; New and New_nofields then repoint Do.This_obj to the
/// weak link's object.
/// </summary>
public C_Font () : base () { this.DO=new Methods_C_Font(this);}
/// <summary>
/// Creates the object, sets face and size, then CONSTRUCT builds the handle. For example, face
/// "Mono" with size 10 gives a font with no style flags and a handle built for Mono at size 10.
/// </summary>
public static AL4.Ref_obj M_New_font(string X_F,double X_S) {
AL4.Ref_obj X_Result = C_Font.NoneObj_C_Font.hard_link;
AL4.AL4_object.Object_assign_hard(ref X_Result,((AL4.Ref_obj) C_Font.New()).Obj);
((C_Font) X_Result.Obj.write).F_Face=((string) (((string) (X_F))));
((C_Font) X_Result.Obj.write).F_Size=((double) ((double) (X_S)));
((C_Font) X_Result.Obj).Do.CONSTRUCT();
return X_Result;
}
/// <summary>
/// Clears X_Names first, so afterwards it holds only the names that M_List_fonts_installed returns
/// for option X_Op.
/// </summary>
public static void M_List_fonts(long X_Op,AL4.ArrayStr X_Names) {
X_Names.Clear();
C_AL4_form.M_List_fonts_installed(((long) (X_Op)),X_Names);
}
/// <summary>
/// Same as M_List_fonts, with the arguments in the opposite order.
/// </summary>
public static void M_Get_fonts(AL4.ArrayStr X_Names,long X_Options) {
M_List_fonts(((long) (X_Options)),X_Names);
}
/// <summary>
/// Reassigns the same values as the field initializers; it does not create the none or dummy
/// objects.
/// </summary>
static C_Font() {
First_localize_item_C_Font = 0;
Names_E_font_attr = new string[]{"'BOLD'","'ITALIC'","'UNDERLINE'","'STRIKE'"};
DATA = new AL4.FixAStr(new string[]{""});
}
}
/// <summary>
/// Setters and handle methods do nothing, M_Get_styles returns an empty string, and each style
/// helper returns the none object's hard link instead of changing a font. CONSTRUCT and DESTRUCT
/// are inherited unchanged.
/// </summary>
public class Noneclass_C_Font : Methods_C_Font {
public Noneclass_C_Font(C_Font obj_this) : base(obj_this) { }
#region public_methods
public override void Erase() {

}

public override AL4.Ref_obj M_Bolded() {
return C_Font.NoneObj_C_Font.hard_link;
}
public override AL4.Ref_obj M_Unbolded() {
return C_Font.NoneObj_C_Font.hard_link;
}
public override AL4.Ref_obj M_Ital() {
return C_Font.NoneObj_C_Font.hard_link;
}
public override AL4.Ref_obj M_Unitalized() {
return C_Font.NoneObj_C_Font.hard_link;
}
public override AL4.Ref_obj M_Underlined() {
return C_Font.NoneObj_C_Font.hard_link;
}
public override AL4.Ref_obj M_Ununderlined() {
return C_Font.NoneObj_C_Font.hard_link;
}

public override void M_Update_handle() {
}

public override void M_recreate_handle() {

}

public override void M_Set_face(string X_F) {

}
public override void M_Set_size(double X_S) {

}
public override void M_Set_styles(string X_S) {

}
public override string M_Get_styles() {
return "";
}
public override void M_Set_style(byte X_A,bool X_Set) {
}

public override void M_Set_charset(long X_C) {
}
#endregion
}


}
