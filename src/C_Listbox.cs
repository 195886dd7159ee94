/*
 * Defines a list box control whose fields can be read and written by index through switch tables,
 * and the placeholder method set used when a list box reference points at the NONE object. It also
 * defines C_List_str, a list of strings kept in sorted order with an integer tag stored beside
 * each string. New builds an object in a fixed order: links first, then the Write self-reference,
 * then the method object's back reference, then field defaults. init_class_* must run before
 * anything reads the NoneObj_* statics; M_New_listbox reads NoneObj_C_Listbox, and
 * Do_init_fields_not_simple reads C_Form.NoneObj_C_Form. In C_List_str, every add, insert and
 * delete goes through a recursive binary search and touches both the string array and the tag
 * array at the same index.
 */
using System;

namespace EvviTor {
    /// <summary>
    /// List box control built on C_Control; its per-object state is reached by field index from 0
    /// to 25 through the RTTI_* overrides below, and its behaviour lives in the Methods_C_Listbox
    /// object held in DO.
    /// </summary>
    public class C_Listbox : C_Control {
        //--------------------------------------------------------------
        public override Int32 RTTI_object_type() { return 84; }
        /// <summary>
        /// Must equal the number of cases in the name, info, get and set switches below, which
        /// cover indexes 0 to 25; a field added to one switch needs matching cases in all of them
        /// and a new count here.
        /// </summary>
        public override Int32 RTTI_object_field_count() { return 26; }
        //-
        public override String RTTI_object_field_name(Int32 index) {
            // Maps a field index to its name; any index outside 0..25 gets an empty string, so a
            // caller cannot tell an unknown index from a field with an empty name.
            switch(index) {
            case /*-1*/0 : return "Form_";
            case /*-2*/1 : return "Alias";
            case /*-3*/2 : return "Handle";
            case /*-4*/3 : return "Parent_column";
            case /*-5*/4 : return "local_caption";
            case /*-6*/5 : return "local_hidden";
            case /*-7*/6 : return "local_disabled";
            case /*-8*/7 : return "local_bounds";
            case /*-9*/8 : return "local_foreground";
            case /*-10*/9 : return "local_background";
            case /*-11*/10 : return "local_font_face";
            case /*-12*/11 : return "local_font_size";
            case /*-13*/12 : return "local_font_styles";
            case /*-14*/13 : return "last_set_w";
            case /*-15*/14 : return "last_set_h";
            case /*-16*/15 : return "Can_anchor_bottom";
            case /*-17*/16 : return "Anchor_bottom";
            case /*-18*/17 : return "Wrap";
            case /*-19*/18 : return "Foreground";
            case /*-20*/19 : return "Background";
            case /*-21*/20 : return "Custom_background";
            case /*-22*/21 : return "stop_handling";
            case /*-23*/22 : return "debug_suspend";
            case /*-24*/23 : return "DATA";
            case /*-25*/24 : return "Multiselect";
            case /*-26*/25 : return "DATA";
            default: return "";}}//--RTTI_object_field_name------------------------------------------
        //-
        public override Int32 RTTI_object_info_field(Int32 index, Int32 What) {
                // What selects the fact to report: 0 is the field's type code, 1 the subscripted
                // flag, 2 the subscript flag, 3 the read-only flag (1 read-only, 0 changeable) and
                // 4 the storage count. Each inner switch has no default, so an unknown What breaks
                // out and reaches the final return 0, the same as an unknown index.
                switch (index) {
                case /*-1*/0: switch(What) {
                    // The numeric type codes are passed through as they stand; several fields
                    // share a code, for example 179 for every boolean flag and 5 for the text
                    // fields.
                    case 0 : return 70; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-2*/1: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-3*/2: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-4*/3: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-5*/4: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-6*/5: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-7*/6: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-8*/7: switch(What) {
                    case 0 : return 263; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-9*/8: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-10*/9: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-11*/10: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-12*/11: switch(What) {
                    case 0 : return 4; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-13*/12: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-14*/13: switch(What) {
                    case 0 : return 4; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-15*/14: switch(What) {
                    case 0 : return 4; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-16*/15: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-17*/16: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-18*/17: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-19*/18: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-20*/19: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-21*/20: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-22*/21: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-23*/22: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 0; //Changable
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-24*/23: switch(What) {
                    case 0 : return 5; //field type
                    // The two DATA entries, 23 and 25, are the only subscripted fields of
                    // C_Listbox, and their size comes from the static DATA table rather than from
                    // per-object storage.
                    case 1 : return 1; //is subscripted
                    case 2 : return 1; //has as Subscript count
                    case 3 : return 1; //READonly
                    // Reports the current entry count of the shared static DATA table, so every
                    // list box instance gives the same answer here.
                    case 4 : return DATA.Count; //Subscript count storage
                    }//--return infos
                    break;
                case /*-25*/24: switch(What) {
                    case 0 : return 179; //field type
                    case 1 : return 0; //NOT subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return 0; //no Storage
                    }//--return infos
                    break;
                case /*-26*/25: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 1; //is subscripted
                    case 2 : return 1; //has as Subscript count
                    case 3 : return 1; //READonly
                    case 4 : return DATA.Count; //Subscript count storage
                    }//--return infos
                    break;
                }//--end switch
                // Reached by an unknown index and by a known index with a What outside 0..4;
                // callers get 0 in both cases.
                return 0;//UNKNOWN field and info
            }//--RTTI_info_field_C_Listbox-------------------------------------------------
        //-
        public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array) {
            // Only the string fields Alias, Parent_column, local_caption, local_font_face and
            // local_font_styles return stored values. Every other index, including non-string
            // fields and Form_, gives "". Index_in_array is not used.
            switch(index) {
            case /*-1*/0 : return ""; 
            case /*-2*/1 : return F_Alias; 
            case /*-3*/2 : return ""; 
            case /*-4*/3 : return F_Parent_column; 
            case /*-5*/4 : return F_local_caption; 
            case /*-6*/5 : return ""; 
            case /*-7*/6 : return ""; 
            case /*-8*/7 : return ""; 
            case /*-9*/8 : return ""; 
            case /*-10*/9 : return ""; 
            case /*-11*/10 : return F_local_font_face; 
            case /*-12*/11 : return ""; 
            case /*-13*/12 : return F_local_font_styles; 
            case /*-14*/13 : return ""; 
            case /*-15*/14 : return ""; 
            case /*-16*/15 : return ""; 
            case /*-17*/16 : return ""; 
            case /*-18*/17 : return ""; 
            case /*-19*/18 : return ""; 
            case /*-20*/19 : return ""; 
            case /*-21*/20 : return ""; 
            case /*-22*/21 : return ""; 
            case /*-23*/22 : return ""; 
            case /*-24*/23 : return ""; 
            case /*-25*/24 : return ""; 
            case /*-26*/25 : return ""; 
            default: return "";}
            }//--RTTI_get_str_C_Listbox---------------------------------------
        //-
        public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array) {
            // Writes a boolean into the field at index and returns true only when that index names
            // one of the seven boolean fields handled here. A false result means nothing was
            // stored, which is how a caller detects a type or index mismatch. Index_in_array is
            // ignored.
            switch(index) {
            case /*-1*/0 : return false; 
            case /*-2*/1 : return false; 
            case /*-3*/2 : return false; 
            case /*-4*/3 : return false; 
            case /*-5*/4 : return false; 
            // Indexes 5 and 6 take the local hidden and disabled flags; the same indexes are
            // rejected by the int, real and string setters.
            case /*-6*/5 : F_local_hidden = Value; return true; 
            case /*-7*/6 : F_local_disabled = Value; return true; 
            case /*-8*/7 : return false; 
            case /*-9*/8 : return false; 
            case /*-10*/9 : return false; 
            case /*-11*/10 : return false; 
            case /*-12*/11 : return false; 
            case /*-13*/12 : return false; 
            case /*-14*/13 : return false; 
            case /*-15*/14 : return false; 
            case /*-16*/15 : F_Can_anchor_bottom = Value; return true; 
            case /*-17*/16 : F_Anchor_bottom = Value; return true; 
            case /*-18*/17 : F_Wrap = Value; return true; 
            case /*-19*/18 : return false; 
            case /*-20*/19 : return false; 
            case /*-21*/20 : F_Custom_background = Value; return true; 
            case /*-22*/21 : F_stop_handling = Value; return true; 
            case /*-23*/22 : return false; 
            case /*-24*/23 : return false; 
            // Index 24 is the only setter path to F_Multiselect apart from M_New_listbox.
            case /*-25*/24 : F_Multiselect = Value; return true; 
            case /*-26*/25 : return false; 
            default: return false;}}//--RTTI_C_Listbox_set_bool
        //-
        public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array) {
            // Accepts a 64-bit integer for the handle, the two local colours, the two main colours
            // and debug_suspend, returning true for those six indexes only. The value is stored as
            // given, with no narrowing or range check in this method.
            switch(index) {
            case /*-1*/0 : return false; 
            case /*-2*/1 : return false; 
            case /*-3*/2 : F_Handle = Value; return true; 
            case /*-4*/3 : return false; 
            case /*-5*/4 : return false; 
            case /*-6*/5 : return false; 
            case /*-7*/6 : return false; 
            case /*-8*/7 : return false; 
            case /*-9*/8 : F_local_foreground = Value; return true; 
            case /*-10*/9 : F_local_background = Value; return true; 
            case /*-11*/10 : return false; 
            case /*-12*/11 : return false; 
            case /*-13*/12 : return false; 
            case /*-14*/13 : return false; 
            case /*-15*/14 : return false; 
            case /*-16*/15 : return false; 
            case /*-17*/16 : return false; 
            case /*-18*/17 : return false; 
            case /*-19*/18 : F_Foreground = Value; return true; 
            case /*-20*/19 : F_Background = Value; return true; 
            case /*-21*/20 : return false; 
            case /*-22*/21 : return false; 
            case /*-23*/22 : F_debug_suspend = Value; return true; 
            case /*-24*/23 : return false; 
            case /*-25*/24 : return false; 
            case /*-26*/25 : return false; 
            default: return false;}}//--RTTI_C_Listbox_set_int
        //-
        public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array) {
            // Only font size and the last set width and height accept a Double. An integer sent
            // here for one of the colour fields returns false instead of being converted.
            switch(index) {
            case /*-1*/0 : return false; 
            case /*-2*/1 : return false; 
            case /*-3*/2 : return false; 
            case /*-4*/3 : return false; 
            case /*-5*/4 : return false; 
            case /*-6*/5 : return false; 
            case /*-7*/6 : return false; 
            case /*-8*/7 : return false; 
            case /*-9*/8 : return false; 
            case /*-10*/9 : return false; 
            case /*-11*/10 : return false; 
            case /*-12*/11 : F_local_font_size = Value; return true; 
            case /*-13*/12 : return false; 
            case /*-14*/13 : F_last_set_w = Value; return true; 
            case /*-15*/14 : F_last_set_h = Value; return true; 
            case /*-16*/15 : return false; 
            case /*-17*/16 : return false; 
            case /*-18*/17 : return false; 
            case /*-19*/18 : return false; 
            case /*-20*/19 : return false; 
            case /*-21*/20 : return false; 
            case /*-22*/21 : return false; 
            case /*-23*/22 : return false; 
            case /*-24*/23 : return false; 
            case /*-25*/24 : return false; 
            case /*-26*/25 : return false; 
            default: return false;}}//--RTTI_C_Listbox_set_real
        //-
        public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array) {
            // Accepts text for the same five string fields that RTTI_object_get_string returns.
            // Fields 0 (Form_) and 2 (Handle) are refused, so the owning form reference cannot be
            // replaced through this path.
            switch(index) {
            case /*-1*/0 : return false; 
            case /*-2*/1 : F_Alias = Value; return true; 
            case /*-3*/2 : return false; 
            case /*-4*/3 : F_Parent_column = Value; return true; 
            case /*-5*/4 : F_local_caption = Value; return true; 
            case /*-6*/5 : return false; 
            case /*-7*/6 : return false; 
            case /*-8*/7 : return false; 
            case /*-9*/8 : return false; 
            case /*-10*/9 : return false; 
            case /*-11*/10 : F_local_font_face = Value; return true; 
            case /*-12*/11 : return false; 
            case /*-13*/12 : F_local_font_styles = Value; return true; 
            case /*-14*/13 : return false; 
            case /*-15*/14 : return false; 
            case /*-16*/15 : return false; 
            case /*-17*/16 : return false; 
            case /*-18*/17 : return false; 
            case /*-19*/18 : return false; 
            case /*-20*/19 : return false; 
            case /*-21*/20 : return false; 
            case /*-22*/21 : return false; 
            case /*-23*/22 : return false; 
            case /*-24*/23 : return false; 
            case /*-25*/24 : return false; 
            case /*-26*/25 : return false; 
            }//--else nothing settable
            // Index outside 0..25, or one whose case did not assign, ends here as a refusal.
            return false;
        }//--RTTI_set_str_C_Listbox-------------------------------------------
        //-
        public C_Listbox Write { get { return (C_Listbox)(write); } set { write = value; } }

        /// <summary>
        /// Creates a fully initialised list box and returns its hard link. The caller owns that
        /// reference; the weak link is kept inside the object for internal back references.
        /// </summary>
        public static AL4.Ref_obj New() {
            C_Listbox Result = new C_Listbox();
            Result.hard_link = new AL4.Ref_obj(Result, 0);
            Result.weak_link = new AL4.Ref_obj(Result, 1);
            // Each live object writes to itself; only init_class_C_Listbox redirects the NONE
            // object's write to the dummy object.
            Result.Write = Result;
            // The constructor has already created DO, but it still lacks the back reference, which
            // must be set before any Do method calls THIS.
            Result.DO.This_obj = Result.weak_link.Obj;
            // Simple fields (strings, numbers, flags) are set before the object-valued fields;
            // neither step reads the other's fields, but both must finish before the hard link is
            // handed out.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }//--C_Listbox----------------------
        public static void Do_init_fields_simple(C_Listbox Result) {
            Result.F_Alias = "";
            Result.F_Handle = 0;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_foreground = 0;
            Result.F_local_background = 0;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0.0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0.0;
            Result.F_last_set_h = 0.0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            // The main colours start at -1 and -2, unlike the local colours, which start at 0;
            // code that tests these fields relies on these exact starting values.
            Result.F_Foreground = -1;
            Result.F_Background = -2;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0;
            Result.F_Multiselect = false;
        }//--Do_init_fields_simple
        public static void Do_init_fields_not_simple(C_Listbox Result) {
            // F_Form_ starts at the NONE form rather than null, so C_Form.init_class_C_Form must
            // have run before the first call to New, or this stores the link of a null static.
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            // Each list box gets its own bounds rectangle, created fresh here, so no two instances
            // share a St_rect.
            Result.F_local_bounds = C_Geometry.St_rect.New();
        }//--Do_init_fields_not_simple
        //-
        public static AL4.Ref_obj New_nofields() {
            // Builds the object shell without running either field initialiser, leaving strings,
            // F_Form_ and F_local_bounds at their .NET defaults (null). It is used by
            // init_class_C_Listbox for the NONE and dummy objects, whose method sets are replaced
            // with no-op overrides.
            C_Listbox Result = new C_Listbox();
            // Unlike New, the hard link is built with 2 as its second argument; the weak link uses
            // 1, as in New.
            Result.hard_link = new AL4.Ref_obj(Result, 2);
            Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result;
            Result.DO.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }//--C_Listbox static----------------------
        //-
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
            // Same as New, followed by Owned_by(owner) on the new object; the returned value is
            // still the new object's hard link.
            AL4.Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }//----------------------------------------
        //-
        public static Int32 First_localize_item_C_Listbox = 0;//-
        /// <summary>
        /// NONE placeholder of this class, filled by init_class_C_Listbox; null until that runs.
        /// </summary>
        public static C_Listbox NoneObj_C_Listbox;//--for Starters
        /// <summary>
        /// Object that receives writes aimed at the NONE placeholder, because init_class_C_Listbox
        /// points NoneObj_C_Listbox.write at it.
        /// </summary>
        public static C_Listbox DummyObj_C_Listbox;//--for Starters
        /// <summary>
        /// Set from X_Multi in M_New_listbox and through RTTI index 24; New leaves it false.
        /// </summary>
        public bool F_Multiselect;
        //-
        public static void init_class_C_Listbox() {
            // Order of steps: build the NONE shell, set its hard link count to -1, mark it
            // Is_NONE_object, build a second shell as the dummy, redirect the NONE object's write
            // to the dummy, then swap in Noneclass_C_Listbox so its methods do nothing. After
            // this, writing through NoneObj_C_Listbox.Write lands on the dummy, not on the NONE
            // object.
            NoneObj_C_Listbox = (C_Listbox)(New_nofields().Obj);NoneObj_C_Listbox.hard_link.Count = -1;NoneObj_C_Listbox.Is_NONE_object = true;DummyObj_C_Listbox = (C_Listbox)(New_nofields().Obj);NoneObj_C_Listbox.write = DummyObj_C_Listbox;NoneObj_C_Listbox.DO = new Noneclass_C_Listbox(NoneObj_C_Listbox);
            // The dummy also gets the no-op method set, so a call through the dummy's Do does
            // nothing either.
            DummyObj_C_Listbox.DO = new Noneclass_C_Listbox(DummyObj_C_Listbox);}//--init_class_C_Listbox
        //-
        public override AL4.AL4_object NONE_base_obj() {
            // The NONE object of the base class C_Control, handed back for base-level NONE
            // lookups.
            return C_Control.NoneObj_C_Control;
        }
        public override AL4.Ref_obj NONE_obj_instance() {
            // Returns the shared placeholder's hard link; it is null until init_class_C_Listbox
            // has run.
            return NoneObj_C_Listbox.hard_link;
        }
        //-
        public static AL4.FixAStr DATA = new AL4.FixAStr(new String[] { "" });
        //--------------------------------------------------------------
        public C_Listbox() {
            // Every instance gets a Methods_C_Listbox here; New and New_nofields then set its
            // This_obj, and init_class replaces it for the two placeholders.
            DO = new Methods_C_Listbox(this);
        }//--constructor
        //-
        public Methods_C_Listbox Do { get { return (Methods_C_Listbox)(DO); } }
        //-
        public static AL4.Ref_obj M_New_listbox(AL4.Ref_obj X_Parent, String X_Alias, Boolean X_Multi) {
            // Starting from the NONE link gives Object_assign_hard a valid previous reference to
            // replace, instead of null; this is why init_class_C_Listbox must run before this
            // method.
            AL4.Ref_obj XL_Result = C_Listbox.NoneObj_C_Listbox.hard_link;
            // Creates the list box and takes a hard reference to it in XL_Result; New's own
            // returned hard link is not kept.
            AL4.AL4_object.Object_assign_hard(ref XL_Result, New().Obj);
            // The parent form is stored as a weak reference through write, so F_Form_ points at
            // the form without a hard reference being taken here.
            AL4.AL4_object.Object_assign_weak(ref ((C_Listbox)(XL_Result.Obj.write)).F_Form_, X_Parent.Obj);
            ((C_Listbox)(XL_Result.Obj.write)).F_Alias = X_Alias; ((C_Listbox)(XL_Result.Obj.write)).F_Multiselect = X_Multi; ((C_Listbox)(XL_Result.Obj)).Do.CONSTRUCT();
            // Fields are set before Do.CONSTRUCT is called, so CONSTRUCT sees the alias, the
            // parent form and the multiselect flag; the caller receives the hard reference.
            return XL_Result;}//-
        ////------A4_class_END
    }//-PP_C_Listbox----------------
    //-
        public class Noneclass_C_Listbox : Methods_C_Listbox {
        //--------------------------------------------------------------
        public Noneclass_C_Listbox(C_Listbox obj_this) : base(obj_this) { }
        /// <summary>
        /// Method set for the NONE and dummy list boxes: each override does nothing or returns 0 or
        /// "". Calls on a placeholder therefore never reach fields that New_nofields left
        /// unassigned.
        /// </summary>
        public override void Erase() { }//--
        public override void M_create_control() { }
        public override void M_Clear() { }
        public override String M_Get_item(Int64 X_Row, Int64 X_Col) { return ""; }
        public override String M_(Int64 X_R, Int64 X_C) { return ""; }
        public override void M_Set_item(Int64 X_Row, Int64 X_Col, String X_Value) { }
        public override Int64 M_Count() { return 0; }
        public override Int64 M_Add_item(String X_V) { return 0; }
        public override Int64 M_Insert_item(Int64 X_I, String X_V) { return 0; }
        public override void M_Delete_item(Int64 X_I) { }
        public override void M_call_sel_change() { }
        public override void M_Set_text(String X_T) { }
        public override Int64 M_Find(String X_F) { return 0; }
        public override Int64 M_Get_sel() { return 0; }
        public override Int64 M_Current() { return 0; }
        public override Int64 M_Get_next_selected(Int64 X_After) { return 0; }
        public override void M_Select(Int64 X_Index, Boolean X_Select) { }
        public override void M_Select_all() { }
        public override void M_Reset_sel() { }
        public override Int64 M_Count_sel() { return 0; }
        public override Int64 M_Sel_count() { return 0; }
        public override Int64 M_Get_selected_count() { return 0; }
        public override void M_Delete_selected() { }
    }//--Noneclass_C_Listbox
//-------------------------------------------------------------------
    public class Methods_C_List_str : AL4.Methods_AL4_object {
        /// <summary>
        /// Typed view of the owning list. If This_obj was never set, as after the parameterless
        /// constructor, it falls back to the NONE list, so calls then go to the no-op
        /// Noneclass_C_List_str methods.
        /// </summary>
        public C_List_str THIS {
            get {
                if (This_obj == null) return C_List_str.NoneObj_C_List_str;
                return (C_List_str)(This_obj);
            }
        }
        //-
        public Methods_C_List_str(C_List_str obj_this) { This_obj = obj_this; }
        /// <summary>
        /// Leaves This_obj unset; THIS then resolves to NoneObj_C_List_str until This_obj is
        /// assigned.
        /// </summary>
        public Methods_C_List_str() { }
        //-
        ////return long: search index in sorted ArrayStr "sstrings"
        public virtual Int64 M_find(AL4.ArrayStr X_sstrings, String X_Value) {//------------------------
            // The depth check sits before the try, so a throw here skips the finally and does not
            // decrement a counter that was never incremented.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter++;
            Int64 XL_Result = 0;
            Int64 XL_i = 0;
            // Start as empty arrays so the finally block can Clear both halves even when the
            // search returns before making any slice.
            AL4.FixAStr XL_lower_half = new AL4.FixAStr(0); AL4.FixAStr XL_upper_half = new AL4.FixAStr(0);
            // The catch reports a too-deep recursion through Any_exception, rethrows it while an
            // outer call is still on the stack (counter above 1), and returns 0 at the outermost
            // level. The finally lowers the counter on every exit from the try and clears both
            // half arrays.
            try {
                // Returns the insertion position in X_sstrings: the index of the first entry the
                // value sorts at or before, or Count when it sorts after all of them. An empty
                // array returns 0.
                if (X_sstrings.Count <= 3) { //if only 3 elements or less then sequential search
                    for (XL_i = 0; XL_i <= X_sstrings.Count - 1; XL_i++) {//for
                         // Example with ["b","d","f"] and "c": "c" > "b", then "c" <= "d", so the
                         // result is 1. With "g" the loop ends without a match and the result is
                         // 3.
                         if (X_Value.CompareTo(X_sstrings.get_str((Int32)(XL_i))) <= 0) return XL_i;
                    }//next
                    return X_sstrings.Count;
                }//--if
                // Takes the middle index as half the count, using Safe_div_int.
                XL_i = AL4.AL4_system.Safe_div_int(X_sstrings.Count, 2);//half array size
                // M_compare reduces String.CompareTo, which is culture-sensitive, to -1, 0 or 1,
                // so the three cases below cover every result.
                switch (C_List_str.M_compare(X_Value, X_sstrings.get_str((Int32)(XL_i)))) {//select case
                    case -1://--compare recursive lower left half
                    // Searches positions 0..XL_i-1. Offsets in that half match the full array, so
                    // its result is returned unchanged.
                    XL_lower_half.Dispose(); XL_lower_half = new AL4.FixAStr(X_sstrings, 0, (Int32)(XL_i - 1)); XL_Result = THIS.Do.M_find(XL_lower_half, X_Value); break;
                    case 1://--compare recursive upper right half
                    // Searches positions XL_i+1..Count-1 and adds XL_i+1 to map the result back.
                    // Example with ["a","c","e","g","i"] and "h": XL_i is 2, "h" > "e", the half
                    // ["g","i"] returns 1, and the result is 2+1+1 = 4.
                    XL_upper_half.Dispose(); XL_upper_half = new AL4.FixAStr(X_sstrings, (Int32)(XL_i + 1), X_sstrings.Count - 1); XL_Result = XL_i + 1 + THIS.Do.M_find(XL_upper_half, X_Value); break;
                    default://--else return found or not found
                    // An equal middle entry returns its own index, which is not always the first
                    // of a run of equal strings when the array has more than three entries.
                    XL_Result = XL_i; break;
                }//--case Compare_result
                // Example with ["a","c","e","g","i"] and "d": "d" < "e", the half ["a","c"]
                // returns 2, so "d" belongs at index 2.
                return XL_Result;
            } catch (AL4.TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter > 1) throw; return 0;
            } finally { AL4.AL4_system.Recursion_counter--; XL_lower_half.Clear(); XL_upper_half.Clear(); }
        }//--
        ////return long: search index in List_str
        public virtual Int64 M_Find_string(String X_Value) {//------------------------
            // Temporary arrays created in this call are registered in TEMP_var_lists and released
            // together in the finally block.
            System.Collections.Generic.List<AL4.ArrayAny> TEMP_var_lists = AL4.ArrayAny.allocate_list_temps();//<-temps----
            Int64 XL_Result = 0; Int64 XL_index = 0;
            try {//--function body
                // Builds a temporary array spanning all of F_Strings and searches it. With an
                // empty list the range is 0..-1, M_find returns 0, and the check below turns that
                // into -1.
                XL_index = THIS.Do.M_find(AL4.FixAStr.new_FixAStr(TEMP_var_lists, ((C_List_str)(THIS.hard_link.Obj)).F_Strings, 0, ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count - 1), X_Value);
                    // M_find gives only a position, so the result is -1 unless that position is in
                    // range and the string there equals X_Value under ordinal Equals. Otherwise it
                    // is the matching index.
                    if (XL_index >= ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count || X_Value.Equals(((C_List_str)(THIS.hard_link.Obj)).F_Strings.get_str((Int32)(XL_index))) == false) XL_Result = -1; else XL_Result = XL_index;
            return XL_Result;
            } finally { AL4.ArrayAny.release_temp_lists(TEMP_var_lists); }//--temps---end-try-finally---
        }//--
        ////insert and sort new string
        public virtual Int64 M_Add(String X_Value) {//------------------------
            System.Collections.Generic.List<AL4.ArrayAny> TEMP_var_lists = AL4.ArrayAny.allocate_list_temps();//<-temps----
            Int64 XL_Result = 0;
            // Out of memory during the insert is reported through Any_exception. It is rethrown
            // while the recursion counter is above 1; otherwise the method returns 0, and that 0
            // cannot be told apart from a real insert at index 0.
            try {//--function body
                // The insertion position keeps F_Strings sorted. A duplicate goes at the position
                // M_find returns, beside its equal entries.
                XL_Result = THIS.Do.M_find(AL4.FixAStr.new_FixAStr(TEMP_var_lists, ((C_List_str)(THIS.hard_link.Obj)).F_Strings, 0, ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count - 1), X_Value);
                    ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Insert((Int32)(XL_Result), X_Value);((C_List_str)(THIS.hard_link.Obj)).F_Tags.Insert((Int32)(XL_Result), 0);
            // Returns the index where the string was placed; the same index in F_Tags now holds
            // tag 0, so both arrays stay the same length.
            return XL_Result;
            } catch (OutOfMemoryException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter > 1) throw; return 0;
            } finally { AL4.ArrayAny.release_temp_lists(TEMP_var_lists); }//--temps---end-try-finally---
        }//--
        ////insert and sort new unique string
        public virtual Int64 M_Add_uniq(String X_Value) {//------------------------
            // Same search and insert as M_Add, except that an equal string already at the found
            // position stops the insert.
            System.Collections.Generic.List<AL4.ArrayAny> TEMP_var_lists = AL4.ArrayAny.allocate_list_temps();//<-temps----
            Int64 XL_Result = 0;  Int64 XL_index = 0;
            try {//--function body
                XL_index = THIS.Do.M_find(AL4.FixAStr.new_FixAStr(TEMP_var_lists, ((C_List_str)(THIS.hard_link.Obj)).F_Strings, 0, ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count - 1), X_Value);
                    XL_Result = XL_index;
                    // When the string is already there, the existing index is returned and neither
                    // array changes; the caller cannot tell this from a fresh insert.
                    if (XL_index < ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count && X_Value.Equals(((C_List_str)(THIS.hard_link.Obj)).F_Strings.get_str((Int32)(XL_index)))) return XL_Result;
                    ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Insert((Int32)(XL_index), X_Value);((C_List_str)(THIS.hard_link.Obj)).F_Tags.Insert((Int32)(XL_index), 0);
                // Otherwise the value and a tag of 0 were inserted at XL_index, which is also the
                // returned position.
                return XL_Result;
            } catch (OutOfMemoryException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter > 1) throw; return 0;//--catch
            } finally { AL4.ArrayAny.release_temp_lists(TEMP_var_lists); }//--temps---end-try-finally---
        }//--
        ////(Long)
        public virtual Int64 M_Tag(Int64 X_I) {//------------------------
            Int64 XL_Result = 0;Int64 XL_Index = 0;
            //--function body
            XL_Index = X_I;
            // The 64-bit index is cast to Int32 before the lookup; Int32 is the index type of the
            // tag array.
            XL_Result = ((C_List_str)(THIS.hard_link.Obj)).F_Tags.get_int((Int32)(XL_Index));
            return XL_Result;
        }//--
        ////(Long)
        public virtual void M_Set_tag(Int64 X_I, Int64 X_Value_tag) {//------------------------
            // Writes the tag through the object's write reference, unlike the reads and deletes
            // here, which go through Obj; on the NONE list that write lands on its dummy.
            Int64 XL_Index = 0;
            //--function body
            XL_Index = X_I;
            ((C_List_str)(THIS.hard_link.Obj.write)).F_Tags.set_int((Int32)(XL_Index), X_Value_tag);
        }//--
        ////
        public virtual void M_Delete(Int64 X_I) {//------------------------
            //--function body
            ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Delete((Int32)(X_I));
            ((C_List_str)(THIS.hard_link.Obj)).F_Tags.Delete((Int32)(X_I));
        }//--
        ////delete from List, if multiples then delete all equals
        public virtual void M_Remove(String X_Value) {//------------------------
            // Deletes the run of entries equal to X_Value that starts at the index M_find reports,
            // removing each string together with its tag.
            System.Collections.Generic.List<AL4.ArrayAny> TEMP_var_lists = AL4.ArrayAny.allocate_list_temps();//<-temps----
            Int64 XL_index = 0, XL_end_equal_block = 0, XL_last = 0;
            try {//--function body
                // The search alone does not prove a match, so the check on the next line is needed
                // before anything is deleted.
                XL_index = THIS.Do.M_find(AL4.FixAStr.new_FixAStr(TEMP_var_lists, ((C_List_str)(THIS.hard_link.Obj)).F_Strings, 0, ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count - 1), X_Value);
                    // Returns with no change when the value is absent. Example: Remove("x") on
                    // ["a","b"] gets 2 from M_find, and 2 >= Count ends the call.
                    if (XL_index >= ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count || X_Value.Equals(((C_List_str)(THIS.hard_link.Obj)).F_Strings.get_str((Int32)(XL_index))) == false) return;
                    // XL_last is taken once, before any deletion, and only caps the loop; the loop
                    // ends through the equality test, which never compares more than the original
                    // count allows.
                    XL_last = ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count - 1;
                    // XL_index stays fixed: each deletion shifts the next entry into that slot, so
                    // the loop keeps testing the same position.
                    for (XL_end_equal_block = XL_index; XL_end_equal_block <= XL_last; XL_end_equal_block++) {//for
                        ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Delete((Int32)(XL_index));((C_List_str)(THIS.hard_link.Obj)).F_Tags.Delete((Int32)(XL_index));
                        // Example: on ["a","b","b","c"], Remove("b") finds index 1, deletes there
                        // twice, sees "c" at index 1 and stops, leaving ["a","c"].
                        if (XL_index >= ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count || X_Value.Equals(((C_List_str)(THIS.hard_link.Obj)).F_Strings.get_str((Int32)(XL_index))) == false) return;}//next
            } finally { AL4.ArrayAny.release_temp_lists(TEMP_var_lists); }//--temps---end-try-finally---
        }//--
        ////delete all entries
        public virtual void M_Clear() {//------------------------
            //--function body
            ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Clear();((C_List_str)(THIS.hard_link.Obj)).F_Tags.Clear();
        }//--
        ////get current number of entries
        public virtual Int64 M_Count() {//------------------------
            // The string count also gives the tag count, since every insert and delete here
            // changes both arrays together.
            Int64 XL_Result = 0;
            //--function body
            XL_Result = ((C_List_str)(THIS.hard_link.Obj)).F_Strings.Count;
            return XL_Result;
        }//--
        //-
        public override void DESTRUCT() {
            // Empties both arrays of this list before the base DESTRUCT runs; it reads THIS, so it
            // needs This_obj to be set.
            THIS.F_Strings.Clear();
            THIS.F_Tags.Clear();
            base.DESTRUCT();
        }//--
    }//--Methods_C_List_str
//-------------------------------------------------------------------
    public class Noneclass_C_List_str : Methods_C_List_str {
        //--------------------------------------------------------------
        public Noneclass_C_List_str(C_List_str obj_this) : base(obj_this) { }
        /// <summary>
        /// Method set for the NONE and dummy lists; every call returns 0 or does nothing. Their
        /// F_Strings and F_Tags were never created by New_nofields, and these overrides never read
        /// them.
        /// </summary>
        public override void Erase() { }//--
        /// <summary>
        /// Returns 0 instead of an insertion position, and M_Find_string below returns 0 rather
        /// than -1, so a lookup on the NONE list reports index 0.
        /// </summary>
        public override Int64 M_find(AL4.ArrayStr X_sstrings, String X_Value) { return 0; }
        public override Int64 M_Find_string(String X_Value) { return 0; }
        public override Int64 M_Add(String X_Value) { return 0; }
        public override Int64 M_Add_uniq(String X_Value) { return 0; }
        public override Int64 M_Tag(Int64 X_I) { return 0; }
        public override void M_Set_tag(Int64 X_I, Int64 X_Value_tag) { }
        public override void M_Delete(Int64 X_I) { }
        public override void M_Remove(String X_Value) { }
        public override void M_Clear() { }
        public override Int64 M_Count() { return 0; }
    }//--Noneclass_C_List_str
//-------------------------------------------------------------------------
public class C_List_str : AL4.AL4_object {//-------------------
    /// <summary>
    /// Sorted strings; the order comes from String.CompareTo through M_find, and every add or
    /// insert goes to the index M_find computes.
    /// </summary>
    public AL4.DynAStr F_Strings;
    /// <summary>
    /// Tag for the string at the same index in F_Strings. New entries get tag 0, and only M_Set_tag
    /// changes a tag afterwards.
    /// </summary>
    public AL4.DynAInt F_Tags;
    /// <summary>
    /// Static one-entry table reported as field 2 by the RTTI methods; it is shared by all lists.
    /// </summary>
    public static AL4.FixAStr DATA = new AL4.FixAStr(new String[] { "" });
    //--still in class C_List_str
    public static Int64 M_compare(String X_S1, String X_S2) {//------------------------
        // Example: ("apple","banana") gives -1, ("b","b") gives 0 and ("c","a") gives 1. CompareTo
        // can be called twice, but only the sign of its result matters.
        Int64 XL_Result = 0;
        //--function body
        if (X_S1.CompareTo(X_S2) < 0) XL_Result = -1;
        else if (X_S1.CompareTo(X_S2) > 0) XL_Result = 1;
        return XL_Result;
    }//--
    //----------------------------------------Class_attributes_C_List_str
    public static Int32 First_localize_item_C_List_str = 0;//--------
    public static C_List_str NoneObj_C_List_str;//--for Starters
    public static C_List_str DummyObj_C_List_str;//--for Starters
    //----------------------------------------
    //-
    public override Int32 RTTI_object_type() { return 108; }
    /// <summary>
    /// Three reflectable fields: the strings, the tags and DATA; the index switches below must keep
    /// to 0..2.
    /// </summary>
    public override Int32 RTTI_object_field_count() { return 3; }
    //-
    public override String RTTI_object_field_name(Int32 index) {
        // Unknown indexes return an empty name, as in C_Listbox.
        switch(index) {
        case /*-1*/0 : return "Strings";
        case /*-2*/1 : return "Tags";
        case /*-3*/2 : return "DATA";
        default: return "";}}//--RTTI_object_field_name------------------------------------------
    //-
    public override Int32 RTTI_object_info_field(Int32 index, Int32 What) {
                // Same What codes as in C_Listbox. Strings and Tags report themselves as
                // subscripted, with their current element counts as storage; DATA reports its
                // static count.
                switch (index) {
                case /*-1*/0: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 1; //is subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    // Reads F_Strings.Count from this instance; on an object built by New_nofields
                    // this field is never assigned.
                    case 4 : return F_Strings.Count; //Storage
                    }//--return infos
                    break;
                case /*-2*/1: switch(What) {
                    case 0 : return 3; //field type
                    case 1 : return 1; //is subscripted
                    case 2 : return 0; //NO subscript
                    case 3 : return 1; //READonly
                    case 4 : return F_Tags.Count; //Storage
                    }//--return infos
                    break;
                case /*-3*/2: switch(What) {
                    case 0 : return 5; //field type
                    case 1 : return 1; //is subscripted
                    case 2 : return 1; //has as Subscript count
                    case 3 : return 1; //READonly
                    case 4 : return DATA.Count; //Subscript count storage
                    }//--return infos
                    break;
                }//--end switch
                // Unknown index or What gives 0.
                return 0;//UNKNOWN field and info
            }//--RTTI_info_field_C_List_str-------------------------------------------------
    //-
    public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array) {
        // Every index returns "", so no string content of the list can be read through this
        // interface.
        switch(index) {
        case /*-1*/0 : return ""; 
        case /*-2*/1 : return ""; 
        case /*-3*/2 : return ""; 
        default: return "";}
        }//--RTTI_get_str_C_List_str---------------------------------------
    //-
    public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array) {
        // No cases exist, so every reflective write to a C_List_str is refused with false, and the
        // list changes only through Methods_C_List_str.
        switch(index) {
        default: return false;}}//--RTTI_C_List_str_set_bool
    //-
    public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array) {
        switch(index) {
        default: return false;}}//--RTTI_C_List_str_set_int
    //-
    public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array) {
        switch(index) {
        default: return false;}}//--RTTI_C_List_str_set_real
    //-
    public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array) {
        switch(index) {
        }//--else nothing settable
        // Same outcome for string writes: nothing is settable by index.
        return false;
    }//--RTTI_set_str_C_List_str-------------------------------------------
    //-
    public C_List_str Write { get { return (C_List_str)(write); } set { write = value; } }

    /// <summary>
    /// Same construction order as C_Listbox.New: links, Write set to itself, the method object's
    /// back reference, then fields. The caller receives the hard link.
    /// </summary>
    public static AL4.Ref_obj New() {
        C_List_str Result = new C_List_str();
        Result.hard_link = new AL4.Ref_obj(Result, 0);
        Result.weak_link = new AL4.Ref_obj(Result, 1);
        Result.Write = Result;
        Result.DO.This_obj = Result.weak_link.Obj;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }//--C_List_str----------------------
    public static void Do_init_fields_simple(C_List_str Result) {
    }//--Do_init_fields_simple
    public static void Do_init_fields_not_simple(C_List_str Result) {
        // Both arrays start empty here, and neither exists on objects made by New_nofields.
        Result.F_Strings = new AL4.DynAStr();
        Result.F_Tags = new AL4.DynAInt();
    }//--Do_init_fields_not_simple
    //-
    public static AL4.Ref_obj New_nofields() {
        // Shell used for the NONE and dummy lists; F_Strings and F_Tags stay null.
        C_List_str Result = new C_List_str();
        Result.hard_link = new AL4.Ref_obj(Result, 2);
        Result.weak_link = new AL4.Ref_obj(Result, 1);
        Result.Write = Result;
        Result.DO.This_obj = Result.weak_link.Obj;
        return Result.hard_link;
    }//--C_List_str static----------------------
    //-
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
        // Builds a full list through New, then records owner with Owned_by before returning the
        // hard link.
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
    }//----------------------------------------
    //-
    public static void init_class_C_List_str() {
        // Same placeholder setup as C_Listbox: the NONE list gets count -1 and the NONE flag, its
        // writes go to the dummy, and both placeholders use the no-op methods. This must run
        // before THIS can fall back to NoneObj_C_List_str.
        NoneObj_C_List_str = (C_List_str)(New_nofields().Obj);NoneObj_C_List_str.hard_link.Count = -1;NoneObj_C_List_str.Is_NONE_object = true;DummyObj_C_List_str = (C_List_str)(New_nofields().Obj);NoneObj_C_List_str.write = DummyObj_C_List_str;NoneObj_C_List_str.DO = new Noneclass_C_List_str(NoneObj_C_List_str);
        DummyObj_C_List_str.DO = new Noneclass_C_List_str(DummyObj_C_List_str);}//--init_class_C_List_str
    //-
    public override AL4.AL4_object NONE_base_obj() {
                                        // No base-class NONE object exists here, since C_List_str
                                        // derives directly from AL4_object.
                                        return null;
    }
    public override AL4.Ref_obj NONE_obj_instance() {
        // Null until init_class_C_List_str has run.
        return NoneObj_C_List_str.hard_link;
    }
    //-
    public Methods_C_List_str Do { get { return (Methods_C_List_str)(DO); } }
    //-
    //--------------------------------------------------------------
    public C_List_str() {
        // The method object gets this instance straight away; New and New_nofields then repoint
        // This_obj at the weak link's object.
        DO = new Methods_C_List_str(this);
    }//--constructor
}//--PP_C_List_str=====================------------------
////------A4_class_END
}//--namespace EvviTor
