/*
 * Models a file-dialog control and lets generic code read and write its fields by number. The name
 * table, the per-field info table and the typed getters and setters all share one 0 to 31
 * numbering, so index 25 is Title in each. New wires the hard and weak links and the method table,
 * then initialises fields. M_New_dialog_open and M_New_dialog_save build on New, store the form,
 * alias and open-or-save mode, then call CONSTRUCT. Both start from the shared NONE instance, so
 * init_class_C_Dialog_file must run first; that instance's writes go to a dummy and its methods do
 * nothing.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor
{
/// <summary>
/// Adds the dialog settings to C_Control: open or save mode, multiselect, title, initial path,
/// default extension, filter and chosen file name. Entries 24 to 31 of the index tables name the
/// members declared in this class, while lower entries name fields it uses but does not declare.
/// </summary>
public class C_Dialog_file : C_Control
 {
  public static
 int First_localize_item_C_Dialog_file
;
  public override int RTTI_object_type() { return 92; }
  /// <summary>
  /// This count must match the cases in each index switch below, which run 0 to 31. An index at or
  /// above it falls through to the default return of each method.
  /// </summary>
  public override int RTTI_object_field_count() { return 32; }
  /// <summary>
  /// Maps a field index to its name. Any index outside 0 to 31, including a negative one, returns
  /// the empty string rather than throwing.
  /// </summary>
  public override string RTTI_object_field_name( int index )
   { { int RTTI_field_index = index; switch( RTTI_field_index ) {
   case 0: return "Form_";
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
   case 24: return "Save_dialog";
   case 25: return "Title";
   case 26: return "Initial_path";
   case 27: return "Default_ext";
   case 28: return "Filter";
   case 29: return "Filename";
   case 30: return "Multiselect";
   case 31: return "DATA";
  }} return ""; }
   /// <summary>
   /// Returns one of five attributes per field, chosen by What 0 to 4. What 0 gives a per-field
   /// code. What 1 and 2 are 1 only for the DATA entries 23 and 31. What 3 is 1 for indices 0–3,
   /// 15–20 and 23–31. What 4 is DATA.Count for the DATA entries and 0 elsewhere. An unknown What
   /// breaks out of the inner switch and, like an unknown index, ends at the final return 0; for
   /// example, index 5 with What 7 gives 0.
   /// </summary>
   public override int RTTI_object_info_field( int index , int What)
   {
    { int RTTI_field_index = index; switch( RTTI_field_index ) {
    case 0: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 70;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 1: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 2: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 3: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 4: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 5: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 6: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 7: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 263;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 8: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 9: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 10: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 11: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 12: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 13: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 14: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 15: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 16: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 17: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 18: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 19: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 20: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 21: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 22: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
    }} break;
    case 23: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        // This is read on each call, so the result follows the static DATA array, which the static
        // constructor fills with one entry.
        case 4: return DATA.Count;
    }} break;
    case 24: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 25: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 26: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 27: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 28: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 29: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 30: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
    }} break;
    case 31: { int RTTI_What = What; switch( RTTI_What ) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
    }} break;
   }}
   return 0;}
  /// <summary>
  /// Returns the value only for string fields (1, 3, 4, 10, 12 and 25–29). Every other index,
  /// numeric and bool ones included, gives the empty string, and Index_in_array is not used.
  /// </summary>
  public override string RTTI_object_get_string( int index , int Index_in_array) {
   { int RTTI_field_index = index; switch( RTTI_field_index ) {
   case 0: return "";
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
   case 25: return F_Title;
   case 26: return F_Initial_path;
   case 27: return F_Default_ext;
   case 28: return F_Filter;
   case 29: return F_Filename;
   case 30: return "";
   case 31: return "";
  }} return ""; }
  /// <summary>
  /// Stores Value and returns true only for the bool fields 5, 6, 15–17, 20, 21, 24 and 30. A false
  /// result means the index is not a bool field and nothing was written.
  /// </summary>
  public override bool RTTI_object_set_bool( int index , bool Value , int Index_in_array ) {
   { int RTTI_field_index = index; switch( RTTI_field_index ) {
   case 0: return false;
   case 1: return false;
   case 2: return false;
   case 3: return false;
   case 4: return false;
   case 5: F_local_hidden = Value;
   return true;
   case 6: F_local_disabled = Value;
   return true;
   case 7: return false;
   case 8: return false;
   case 9: return false;
   case 10: return false;
   case 11: return false;
   case 12: return false;
   case 13: return false;
   case 14: return false;
   case 15: F_Can_anchor_bottom = Value;
   return true;
   case 16: F_Anchor_bottom = Value;
   return true;
   case 17: F_Wrap = Value;
   return true;
   case 18: return false;
   case 19: return false;
   case 20: F_Custom_background = Value;
   return true;
   case 21: F_stop_handling = Value;
   return true;
   case 22: return false;
   case 23: return false;
   case 24: F_Save_dialog = Value;
   return true;
   case 25: return false;
   case 26: return false;
   case 27: return false;
   case 28: return false;
   case 29: return false;
   case 30: F_Multiselect = Value;
   return true;
   case 31: return false;
  }} return false; }
  /// <summary>
  /// Accepts a long only for fields 2, 8, 9, 18, 19 and 22, storing it unchanged and returning
  /// true. Any other index returns false and writes nothing.
  /// </summary>
  public override bool RTTI_object_set_int( int index , long Value , int Index_in_array ) {
   { int RTTI_field_index = index; switch( RTTI_field_index ) {
   case 0: return false;
   case 1: return false;
   case 2: F_Handle = Value;
   return true;
   case 3: return false;
   case 4: return false;
   case 5: return false;
   case 6: return false;
   case 7: return false;
   case 8: F_local_foreground = Value;
   return true;
   case 9: F_local_background = Value;
   return true;
   case 10: return false;
   case 11: return false;
   case 12: return false;
   case 13: return false;
   case 14: return false;
   case 15: return false;
   case 16: return false;
   case 17: return false;
   case 18: F_Foreground = Value;
   return true;
   case 19: F_Background = Value;
   return true;
   case 20: return false;
   case 21: return false;
   case 22: F_debug_suspend = Value;
   return true;
   case 23: return false;
   case 24: return false;
   case 25: return false;
   case 26: return false;
   case 27: return false;
   case 28: return false;
   case 29: return false;
   case 30: return false;
   case 31: return false;
  }} return false; }
  /// <summary>
  /// Only the font size (11) and the last set width and height (13, 14) take a double. For example,
  /// index 13 with 120.5 sets F_last_set_w to 120.5 and returns true, while index 12 returns false.
  /// </summary>
  public override bool RTTI_object_set_real( int index , double Value , int Index_in_array ) {
   { int RTTI_field_index = index; switch( RTTI_field_index ) {
   case 0: return false;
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
   case 11: F_local_font_size = Value;
   return true;
   case 12: return false;
   case 13: F_last_set_w = Value;
   return true;
   case 14: F_last_set_h = Value;
   return true;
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
   case 25: return false;
   case 26: return false;
   case 27: return false;
   case 28: return false;
   case 29: return false;
   case 30: return false;
   case 31: return false;
  }} return false; }
  /// <summary>
  /// Returns true after storing a string field, false for any other index.
  /// </summary>
  public override bool RTTI_object_set_string( int index , string Value , int Index_in_array )
   { { int RTTI_field_index = index; switch( RTTI_field_index ) {
   // Index_in_array is ignored by all four setters, so the array entries DATA (23 and 31) cannot
   // be written here and return false.
   case 0: return false;
   case 1: F_Alias = Value;
   return true;
   case 2: return false;
   case 3: F_Parent_column = Value;
   return true;
   case 4: F_local_caption = Value;
   return true;
   case 5: return false;
   case 6: return false;
   case 7: return false;
   case 8: return false;
   case 9: return false;
   case 10: F_local_font_face = Value;
   return true;
   case 11: return false;
   case 12: F_local_font_styles = Value;
   return true;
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
   case 25: F_Title = Value;
   return true;
   case 26: F_Initial_path = Value;
   return true;
   case 27: F_Default_ext = Value;
   return true;
   case 28: F_Filter = Value;
   return true;
   case 29: F_Filename = Value;
   return true;
   case 30: return false;
   case 31: return false;
  }} return false; }
  /// <summary>
  /// Typed view of the inherited write reference. New points it back at the object itself, while
  /// the NONE object's write points at the dummy. The getter's cast throws InvalidCastException if
  /// write holds an object of another type.
  /// </summary>
  public
 C_Dialog_file Write{
  get{return (C_Dialog_file)write;} set{write = value;}}
  /// <summary>
  /// Builds a fully initialised instance and returns its hard link. The links must exist before
  /// Do.This_obj is taken from weak_link.Obj. Do is already usable here because the constructor has
  /// created the method table.
  /// </summary>
  public static Ref_obj New() {
   C_Dialog_file Result = new C_Dialog_file();
   Result.hard_link = new Ref_obj(Result,0);
   Result.weak_link = new Ref_obj(Result,1);
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;
   Do_init_fields_simple(Result);
   Do_init_fields_not_simple(Result);
   return Result.hard_link;
  }
  /// <summary>
  /// Sets each scalar and string field to its starting value. Foreground and Background start at -1
  /// and -2, while the local colours start at 0.
  /// </summary>
  public static
 void Do_init_fields_simple(C_Dialog_file Result) {
   Result.F_Alias = "";
   Result.F_Handle = 0L;
   Result.F_Parent_column = "";
   Result.F_local_caption = "";
   Result.F_local_hidden = false;
   Result.F_local_disabled = false;
   Result.F_local_foreground = 0L;
   Result.F_local_background = 0L;
   Result.F_local_font_face = "";
   Result.F_local_font_size = 0.0;
   Result.F_local_font_styles = "";
   Result.F_last_set_w = 0.0;
   Result.F_last_set_h = 0.0;
   Result.F_Can_anchor_bottom = false;
   Result.F_Anchor_bottom = false;
   Result.F_Wrap = false;
   Result.F_Foreground = -1L;
   Result.F_Background = -2L;
   Result.F_Custom_background = false;
   Result.F_stop_handling = false;
   Result.F_debug_suspend = 0L;
   Result.F_Save_dialog = false;
   Result.F_Title = "";
   Result.F_Initial_path = "";
   Result.F_Default_ext = "";
   Result.F_Filter = "";
   Result.F_Filename = "";
   Result.F_Multiselect = false;
  }
  /// <summary>
  /// Points Form_ at the NONE form's hard link instead of leaving it null, and gives each instance
  /// its own new rectangle for local_bounds.
  /// </summary>
  public static
 void Do_init_fields_not_simple(C_Dialog_file Result) {
   Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
   Result.F_local_bounds = C_Geometry.St_rect.New();
  }
  /// <summary>
  /// Creates the object and its links like New, but passes 2 instead of 0 for the hard link and
  /// skips both field initialisers. Fields therefore keep only their declaration defaults.
  /// init_class_C_Dialog_file uses this for the NONE and dummy instances.
  /// </summary>
  public static Ref_obj New_nofields() {
   C_Dialog_file Result = new C_Dialog_file();
   Result.hard_link = new Ref_obj(Result,2);
   Result.weak_link = new Ref_obj(Result,1);
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;
   return Result.hard_link;
  }
  /// <summary>
  /// Same as New, then records owner as the new object's owner. The value returned is New's hard
  /// link.
  /// </summary>
  public static Ref_obj New_owned( Ref_obj owner) {
   Ref_obj Result = New();
   Result.Obj.Owned_by(owner);
   return Result;
  }
  /// <summary>
  /// Shared placeholder set by init_class_C_Dialog_file. Both factories use its hard link as the
  /// starting value of their result.
  /// </summary>
  public static
 C_Dialog_file NoneObj_C_Dialog_file;
  /// <summary>
  /// Target of the NONE instance's write reference, so assignments made through NoneObj's Write
  /// land here and not on the NONE object.
  /// </summary>
  public static
 C_Dialog_file DummyObj_C_Dialog_file;
  /// <summary>
  /// Must run before either factory, because they read NoneObj_C_Dialog_file.hard_link and would
  /// otherwise throw NullReferenceException. It sets the NONE hard-link count to -1, flags the
  /// object as NONE and redirects its writes to the dummy. It then replaces the constructor's
  /// method table on both placeholders with the do-nothing Noneclass one.
  /// </summary>
  public static void init_class_C_Dialog_file() {
  NoneObj_C_Dialog_file = (C_Dialog_file)New_nofields().Obj;
  NoneObj_C_Dialog_file.hard_link.Count = -1;
  NoneObj_C_Dialog_file.Is_NONE_object = true;
  DummyObj_C_Dialog_file = (C_Dialog_file)New_nofields().Obj;
  NoneObj_C_Dialog_file.write = DummyObj_C_Dialog_file;
  NoneObj_C_Dialog_file.DO = new Noneclass_C_Dialog_file(NoneObj_C_Dialog_file);
  DummyObj_C_Dialog_file.DO = new Noneclass_C_Dialog_file(DummyObj_C_Dialog_file);
  }
  /// <summary>
  /// Gives the parent class's NONE object, whereas NONE_obj_instance gives this class's own.
  /// </summary>
  public override AL4_object NONE_base_obj() {
   return
 C_Control.NoneObj_C_Control;
  }
  public override Ref_obj NONE_obj_instance() {
   return NoneObj_C_Dialog_file.hard_link;
  }
  /// <summary>
  /// The cast succeeds both for the normal method table and for the Noneclass subclass installed on
  /// the placeholders.
  /// </summary>
  public Methods_C_Dialog_file Do{get{return (Methods_C_Dialog_file)DO;}}
   /// <summary>
   /// False for dialogs from M_New_dialog_open and true for those from M_New_dialog_save; this is
   /// index 24 in the field tables.
   /// </summary>
   public
 bool F_Save_dialog
;
   /// <summary>
   /// Index 30 in the field tables, and settable only through RTTI_object_set_bool.
   /// </summary>
   public
 bool F_Multiselect
;
   public
 string F_Title
 = "";
   public
 string F_Initial_path
 = "";
   public
 string F_Default_ext
 = "";
   public
 string F_Filter
 = "";
   public
 string F_Filename
 = "";
   /// <summary>
   /// Static, so all instances share it, and it is reported by both field entries 23 and 31. The
   /// static constructor fills it with a single empty string.
   /// </summary>
   public
 static FixAStr DATA;
   /// <summary>
   /// Creates the method table first, so New can use Do immediately after construction.
   /// init_class_C_Dialog_file later swaps it on the placeholder instances.
   /// </summary>
   public C_Dialog_file()
   { DO = new Methods_C_Dialog_file( this ); }
   /// <summary>
   /// Returns the hard link of a new open-mode dialog that holds form X_F weakly and has alias X_A.
   /// RESULT starts as the NONE hard link, and Object_assign_hard then replaces it with the new
   /// object. CONSTRUCT runs only after form, alias and mode are stored, so anything it reads from
   /// them has its final value.
   /// </summary>
   public static Ref_obj
  M_New_dialog_open(
  Ref_obj
   X_F
, string
 X_A)
   {
    Ref_obj RESULT = NoneObj_C_Dialog_file.hard_link;
    // The writes below go through the new object's write, which New pointed at the object itself,
    // so they change this instance.
    AL4_object.Object_assign_hard( ref RESULT, C_Dialog_file.New().Obj);
    { AL4_object.Object_assign_weak( ref ((C_Dialog_file)RESULT.Obj.write).F_Form_, X_F.Obj); }
    { ((C_Dialog_file)RESULT.Obj.write).F_Alias = X_A; }
    { ((C_Dialog_file)RESULT.Obj.write).F_Save_dialog = false; }
    ((C_Control)RESULT.Obj).Do.CONSTRUCT();
    return RESULT;
   }
   /// <summary>
   /// Identical to M_New_dialog_open except that Save_dialog is set true. Keep the two in step if
   /// the construction steps change.
   /// </summary>
   public static Ref_obj
  M_New_dialog_save(
  Ref_obj
   X_F
, string
 X_A)
   {
    Ref_obj RESULT = NoneObj_C_Dialog_file.hard_link;
    AL4_object.Object_assign_hard( ref RESULT, C_Dialog_file.New().Obj);
    { AL4_object.Object_assign_weak( ref ((C_Dialog_file)RESULT.Obj.write).F_Form_, X_F.Obj); }
    { ((C_Dialog_file)RESULT.Obj.write).F_Alias = X_A; }
    { ((C_Dialog_file)RESULT.Obj.write).F_Save_dialog = true; }
    ((C_Control)RESULT.Obj).Do.CONSTRUCT();
    return RESULT;
   }
   /// <summary>
   /// Runs once before the class is first used, so DATA is already set whenever
   /// RTTI_object_info_field reads DATA.Count on an instance.
   /// </summary>
   static C_Dialog_file()
   {
    First_localize_item_C_Dialog_file = 0;
    DATA = new FixAStr(new string[] { "" });
   }
 }
}
