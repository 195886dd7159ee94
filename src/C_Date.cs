/*
 * Defines the runtime object for a date-picker control and the field tables the AL4 runtime uses
 * to read and write its fields by number. Field indices 0 to 24 mean the same field in every RTTI
 * method here: the name table, the info table, the string getter and the four typed setters each
 * switch on that index. New builds an instance, binds its Methods_C_Date to it through the weak
 * link and fills its fields. init_class_C_Date must run once beforehand to create the none and
 * dummy instances that Methods_C_Date.THIS and the none-object overrides rely on.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
/// <summary>
/// Takes the control's fields from C_Control and adds the per-field RTTI overrides, the
/// construction helpers and the typed Write and Do accessors.
/// </summary>
public class C_Date : /* T33: Date -> */ C_Control
{
    public static int First_localize_item_C_Date;
    /// <summary>
    /// Shared none instance, built by init_class_C_Date without field initialisation. Its hard-link
    /// count is -1 and Is_NONE_object is set, and its methods object is the empty Noneclass_C_Date.
    /// </summary>
    public static /* T8: Date -> */ C_Date NoneObj_C_Date;
    /// <summary>
    /// Second fieldless instance. init_class_C_Date points NoneObj_C_Date.write at it, so writes
    /// aimed at the none object land here.
    /// </summary>
    public static /* T12: Date -> */ C_Date DummyObj_C_Date;
    /// <summary>
    /// One-element string array. RTTI_object_info_field reads its Count at call time when asked
    /// about the DATA entries with What 4.
    /// </summary>
    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});
    public override int RTTI_object_type()
    {
        return 81;
    }
    /// <summary>
    /// Must match the index range the other RTTI switches cover, 0 through 24. A caller looping
    /// from 0 to this count minus 1 reaches every named field, and none beyond.
    /// </summary>
    public override int RTTI_object_field_count()
    {
        return 25;
    }
    /// <summary>
    /// Indices 23 and 24 both yield DATA. Any index outside 0 to 24 yields an empty string rather
    /// than throwing.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
        switch (index)
        {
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
            case 24: return "DATA";
            default: return "";
        }
    }
    /// <summary>
    /// Returns one of five per-field attributes, chosen by What in the range 0 to 4, for the field
    /// at index. An unknown What breaks out of its inner switch, and an unknown index skips the
    /// outer one; both end at the final return 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch (index)
        {
            // Indices 0 through 3 answer 1 for What 3 and 0 for What 1, 2 and 4, so only What 0
            // tells them apart.
            case 0:
            switch (What) // formal variable
            {
                case 0: return 70;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 1:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 2:
            switch (What) // formal variable
            {
                case 0: return 3;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 3:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            // From the caption field on, What 3 answers 0 instead of 1. Fields 15 to 20 answer 1
            // again, 21 and 22 answer 0, and the DATA entries answer 1.
            case 4:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 5:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 6:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 7:
            switch (What) // formal variable
            {
                case 0: return 263;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 8:
            switch (What) // formal variable
            {
                case 0: return 3;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 9:
            switch (What) // formal variable
            {
                case 0: return 3;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 10:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 11:
            switch (What) // formal variable
            {
                case 0: return 4;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 12:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 13:
            switch (What) // formal variable
            {
                case 0: return 4;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 14:
            switch (What) // formal variable
            {
                case 0: return 4;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 15:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 16:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 17:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 18:
            switch (What) // formal variable
            {
                case 0: return 3;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 19:
            switch (What) // formal variable
            {
                case 0: return 3;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 20:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 0; // hard
            }
            break;
            case 21:
            switch (What) // formal variable
            {
                case 0: return 179;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            case 22:
            switch (What) // formal variable
            {
                case 0: return 3;
                case 1: return 0;
                case 2: return 0;
                case 3: return 0;
                case 4: return 0; // hard
            }
            break;
            // The DATA entries are the only ones answering 1 for What 1 and What 2. What 4 reads
            // DATA.Count when called, so with the one-element array it returns 1.
            case 23:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 1;
                case 2: return 1;
                case 3: return 1;
                case 4: return DATA.Count; // hard
            }
            break;
            // Gives the same answer as index 23 for every What, so either DATA index describes the
            // array identically.
            case 24:
            switch (What) // formal variable
            {
                case 0: return 5;
                case 1: return 1;
                case 2: return 1;
                case 3: return 1;
                case 4: return DATA.Count; // hard
            }
            break;
        }
        // Reached on any unmatched index or What. For example, index 3 with What 7 breaks out of
        // the inner switch and returns 0 here.
        return 0;
    }
    /// <summary>
    /// Only the five string-backed fields, indices 1, 3, 4, 10 and 12, return their stored value.
    /// Every other index, including the DATA entries, returns an empty string, and Index_in_array
    /// is never read.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
        switch (index)
        {
            case 0: /* formal variable */ return "";
            case 1: /* Alias */ return F_Alias;
            case 2: /* Handle */ return "";
            case 3: /* Parent_column */ return F_Parent_column;
            case 4: /* local_caption */ return F_local_caption;
            case 5: /* local_hidden */ return "";
            case 6: /* local_disabled */ return "";
            case 7: /* local_bounds */ return "";
            case 8: /* local_foreground */ return "";
            case 9: /* local_background */ return "";
            case 10: /* local_font_face */ return F_local_font_face;
            case 11: /* local_font_size */ return "";
            case 12: /* local_font_styles */ return F_local_font_styles;
            case 13: /* last_set_w */ return "";
            case 14: /* last_set_h */ return "";
            case 15: /* Can_anchor_bottom */ return "";
            case 16: /* Anchor_bottom */ return "";
            case 17: /* Wrap */ return "";
            case 18: /* Foreground */ return "";
            case 19: /* Background */ return "";
            case 20: /* Custom_background */ return "";
            case 21: /* stop_handling */ return "";
            case 22: /* debug_suspend */ return "";
            case 23: /* DATA */ return ""; // hard array 
            case 24: /* DATA */ return ""; // hard array 
            default: return "";
        }
    }
    /// <summary>
    /// Boolean writes are accepted for indices 5, 6, 15, 16, 17, 20 and 21: each stores Value and
    /// returns true. Any other index returns false and leaves the object unchanged; Index_in_array
    /// is ignored.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        switch (index)
        {
            case 0: /* formal variable */ return false;
            case 1: /* Alias */ return false;
            case 2: /* Handle */ return false;
            case 3: /* Parent_column */ return false;
            case 4: /* local_caption */ return false;
            case 5: /* local_hidden */ F_local_hidden = Value; return true;
            case 6: /* local_disabled */ F_local_disabled = Value; return true;
            case 7: /* local_bounds */ return false;
            case 8: /* local_foreground */ return false;
            case 9: /* local_background */ return false;
            case 10: /* local_font_face */ return false;
            case 11: /* local_font_size */ return false;
            case 12: /* local_font_styles */ return false;
            case 13: /* last_set_w */ return false;
            case 14: /* last_set_h */ return false;
            case 15: /* Can_anchor_bottom */ F_Can_anchor_bottom = Value; return true;
            case 16: /* Anchor_bottom */ F_Anchor_bottom = Value; return true;
            case 17: /* Wrap */ F_Wrap = Value; return true;
            case 18: /* Foreground */ return false;
            case 19: /* Background */ return false;
            case 20: /* Custom_background */ F_Custom_background = Value; return true;
            case 21: /* stop_handling */ F_stop_handling = Value; return true;
            case 22: /* debug_suspend */ return false;
            case 23: /* DATA */ return false;
            case 24: /* DATA */ return false;
            default: return false;
        }
    }
    /// <summary>
    /// Integer writes are accepted for indices 2, 8, 9, 18, 19 and 22. All other indices, including
    /// both DATA entries, return false without storing anything.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
        switch (index)
        {
            case 0: /* formal variable */ return false;
            case 1: /* Alias */ return false;
            case 2: /* Handle */ F_Handle = Value; return true;
            case 3: /* Parent_column */ return false;
            case 4: /* local_caption */ return false;
            case 5: /* local_hidden */ return false;
            case 6: /* local_disabled */ return false;
            case 7: /* local_bounds */ return false;
            case 8: /* local_foreground */ F_local_foreground = Value; return true;
            case 9: /* local_background */ F_local_background = Value; return true;
            case 10: /* local_font_face */ return false;
            case 11: /* local_font_size */ return false;
            case 12: /* local_font_styles */ return false;
            case 13: /* last_set_w */ return false;
            case 14: /* last_set_h */ return false;
            case 15: /* Can_anchor_bottom */ return false;
            case 16: /* Anchor_bottom */ return false;
            case 17: /* Wrap */ return false;
            case 18: /* Foreground */ F_Foreground = Value; return true;
            case 19: /* Background */ F_Background = Value; return true;
            case 20: /* Custom_background */ return false;
            case 21: /* stop_handling */ return false;
            case 22: /* debug_suspend */ F_debug_suspend = Value; return true;
            case 23: /* DATA */ return false;
            case 24: /* DATA */ return false;
            default: return false;
        }
    }
    /// <summary>
    /// Real writes are accepted only for indices 11, 13 and 14. A false result means the index has
    /// no double-valued field here.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch (index)
        {
            case 0: /* formal variable */ return false;
            case 1: /* Alias */ return false;
            case 2: /* Handle */ return false;
            case 3: /* Parent_column */ return false;
            case 4: /* local_caption */ return false;
            case 5: /* local_hidden */ return false;
            case 6: /* local_disabled */ return false;
            case 7: /* local_bounds */ return false;
            case 8: /* local_foreground */ return false;
            case 9: /* local_background */ return false;
            case 10: /* local_font_face */ return false;
            case 11: /* local_font_size */ F_local_font_size = Value; return true;
            case 12: /* local_font_styles */ return false;
            case 13: /* last_set_w */ F_last_set_w = Value; return true;
            case 14: /* last_set_h */ F_last_set_h = Value; return true;
            case 15: /* Can_anchor_bottom */ return false;
            case 16: /* Anchor_bottom */ return false;
            case 17: /* Wrap */ return false;
            case 18: /* Foreground */ return false;
            case 19: /* Background */ return false;
            case 20: /* Custom_background */ return false;
            case 21: /* stop_handling */ return false;
            case 22: /* debug_suspend */ return false;
            case 23: /* DATA */ return false;
            case 24: /* DATA */ return false;
            default: return false;
        }
    }
    /// <summary>
    /// Accepted string writes break out of the switch and fall to the final return, so this reports
    /// true after storing the value.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        // The accepted indices, 1, 3, 4, 10 and 12, match the fields RTTI_object_get_string
        // returns, so a written string reads back through the same index. Value is stored without
        // any null check.
        switch (index)
        {
            case 0: /* formal variable */ return false;
            case 1: /* Alias */ F_Alias = Value;
            break;
            case 2: /* Handle */ return false;
            case 3: /* Parent_column */ F_Parent_column = Value;
            break;
            case 4: /* local_caption */ F_local_caption = Value;
            break;
            case 5: /* local_hidden */ return false;
            case 6: /* local_disabled */ return false;
            case 7: /* local_bounds */ return false;
            case 8: /* local_foreground */ return false;
            case 9: /* local_background */ return false;
            case 10: /* local_font_face */ F_local_font_face = Value;
            break;
            case 11: /* local_font_size */ return false;
            case 12: /* local_font_styles */ F_local_font_styles = Value;
            break;
            case 13: /* last_set_w */ return false;
            case 14: /* last_set_h */ return false;
            case 15: /* Can_anchor_bottom */ return false;
            case 16: /* Anchor_bottom */ return false;
            case 17: /* Wrap */ return false;
            case 18: /* Foreground */ return false;
            case 19: /* Background */ return false;
            case 20: /* Custom_background */ return false;
            case 21: /* stop_handling */ return false;
            case 22: /* debug_suspend */ return false;
            case 23: /* DATA */ return false;
            case 24: /* DATA */ return false;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Typed view of the inherited write field. New sets it to the instance itself, and
    /// init_class_C_Date sets the none object's to DummyObj_C_Date, so the getter's cast to C_Date
    /// holds in both cases.
    /// </summary>
    public new C_Date Write
    {
        get
        {
            return (C_Date)write;
        }
        set
        {
            write = value;
        }
    }
    /// <summary>
    /// Builds a fully initialised instance and returns its hard link. Both links and Write are set
    /// before Do.This_obj is assigned, and the two field-initialiser passes run last.
    /// </summary>
    public static new Ref_obj /* T8: Date -> */ New()
    {
        var result = new C_Date();
        result.hard_link = new Ref_obj(result, 0);
        result.weak_link = new Ref_obj(result, 1);
        result.Write = result;
        // The methods object made in the constructor is re-pointed through the weak link's Obj, so
        // weak_link must already exist at this step.
        result.Do.This_obj = result.weak_link.Obj;
        // Literal defaults go in first, then the reference-valued fields are set.
        Do_init_fields_simple(result);
        Do_init_fields_not_simple(result);
        return result.hard_link;
    }
    /// <summary>
    /// Sets empty strings, false flags and zero numbers, except that Foreground starts at -1 and
    /// Background at -2.
    /// </summary>
    public static void Do_init_fields_simple(C_Date Result){
        /* // 1T8 */ Result.F_Alias = /* 9T8 */ ""; // 10T3
        Result.F_Handle = 0 /* 4T8 */;
        /* // 2T8 */ Result.F_Parent_column = /* 9T8 */ ""; // 10T4
        /* // 3T8 */ Result.F_local_caption = /* 9T8 */ ""; // 10T5
        Result.F_local_hidden = false /* 6T8 */;
        Result.F_local_disabled = false /* 6T8 */;
        Result.F_local_foreground = 0 /* 4T8 */;
        Result.F_local_background = 0 /* 4T8 */;
        /* // 4T8 */ Result.F_local_font_face = /* 9T8 */ ""; // 10T6
        Result.F_local_font_size = 0 /* 5T8 */;
        /* // 5T8 */ Result.F_local_font_styles = /* 9T8 */ ""; // 10T7
        Result.F_last_set_w = 0 /* 5T8 */;
        Result.F_last_set_h = 0 /* 5T8 */;
        Result.F_Can_anchor_bottom = false /* 6T8 */;
        Result.F_Anchor_bottom = false /* 6T8 */;
        Result.F_Wrap = false /* 6T8 */;
        Result.F_Foreground = -1 /* 4T8 */;
        Result.F_Background = -2 /* 4T8 */;
        Result.F_Custom_background = false /* 6T8 */;
        Result.F_stop_handling = false /* 6T8 */;
        Result.F_debug_suspend = 0 /* 4T8 */;
    }
    /// <summary>
    /// Form_ starts as the hard link of C_Form's none object, so C_Form's none object must already
    /// exist before any C_Date is built. Each instance gets its own new rect for local_bounds.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Date Result){
        Result.F_Form_ = /* 8T8 */ C_Form.NoneObj_C_Form.hard_link;
        Result.F_local_bounds = /* 8T8 */ C_Geometry.St_rect.New();
    }
    /// <summary>
    /// Wires links, Write and Do the same way New does, but skips both field-initialiser passes.
    /// The hard link is created with 2 where New passes 0; init_class_C_Date uses this for the none
    /// and dummy instances.
    /// </summary>
    public static Ref_obj New_nofields()
    {
        var result = new C_Date();
        result.hard_link = new Ref_obj(result, 2);
        result.weak_link = new Ref_obj(result, 1);
        result.Write = result;
        result.Do.This_obj = result.weak_link.Obj;
        return result.hard_link;
    }
    /// <summary>
    /// Builds the instance through New, registers it with owner via Owned_by, and returns the same
    /// hard link New produced.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
        var result = New();
        result.Obj.Owned_by(owner);
        return result;
    }
    /// <summary>
    /// Must run before NoneObj_C_Date or DummyObj_C_Date is used. Until then both are null, and
    /// Methods_C_Date.THIS on an unbound methods object would return null.
    /// </summary>
    public static void init_class_C_Date()
    {
        NoneObj_C_Date = (C_Date)New_nofields().Obj;
        NoneObj_C_Date.hard_link.Count = -1;
        // Unlike the dummy, the none instance gets the -1 count and this flag.
        NoneObj_C_Date.Is_NONE_object = true;
        DummyObj_C_Date = (C_Date)New_nofields().Obj;
        // The none object's writes are redirected to the dummy, and its Write getter now returns
        // the dummy, not itself.
        NoneObj_C_Date.write = DummyObj_C_Date;
        // Both fieldless instances swap the Methods_C_Date their constructor made for
        // Noneclass_C_Date. Calls through Do on them then do nothing or return empty results.
        NoneObj_C_Date.DO = new Noneclass_C_Date(NoneObj_C_Date);
        DummyObj_C_Date.DO = new Noneclass_C_Date(DummyObj_C_Date);
    }
    /// <summary>
    /// Hands back C_Control's none instance as the base-level none object for this class.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {
        return C_Control.NoneObj_C_Control;
    }
    /// <summary>
    /// Every instance returns the same shared none object's hard link, never a new one.
    /// </summary>
    public override Ref_obj NONE_obj_instance()
    {
        return NoneObj_C_Date.hard_link;
    }
    /// <summary>
    /// The cast holds for every instance, because the constructor stores a Methods_C_Date and
    /// init_class_C_Date replaces it only with its subclass Noneclass_C_Date.
    /// </summary>
    public new Methods_C_Date Do
    {
        get
        {
            return (Methods_C_Date)DO;
        }
    }
    /// <summary>
    /// Every instance starts with its own Methods_C_Date bound to it. New later re-points This_obj
    /// through the weak link.
    /// </summary>
    public C_Date()
    {
        DO = new Methods_C_Date(this);
    }
} // end of extend

} // end of namespace
