/*
 * Holds the data and field metadata for a form class built on C_Form_common, with references to
 * checkbox, label, edit, memo, paintbox, button and C_Color_commander controls plus a path string
 * and one flag of its own. New builds a live object: it creates hard and weak links, points Write
 * at the object itself and assigns starting values through its two init methods.
 * init_class_C_Attributes must run once to create the shared NONE and DUMMY objects, and NONE
 * writes are redirected to DUMMY. The RTTI overrides expose 96 fields by index so generic code can
 * list them, read strings and write bool, integer, real and string fields. M_separate_by_3 is a
 * standalone static helper that inserts spaces into a number string.
 */
using AL4;

namespace EvviTor
{
    /// <summary>
    /// Form data class whose own fields take RTTI indexes 72 to 94; every field added here must get
    /// a starting value in one of the two init methods and a matching case, under one shared index,
    /// in each RTTI method below, or generic reads and writes reach the wrong field.
    /// </summary>
    public class C_Attributes : C_Form_common
    {
        /// <summary>
        /// Control references are Ref_obj links; New points each at the hard link of its control
        /// class's NONE object rather than leaving it null, while New_nofields never assigns them,
        /// so on the NONE and DUMMY objects they keep the C# default of null.
        /// </summary>
        public AL4.Ref_obj F_Hidden;
        /// <summary>
        /// Checkbox reference at RTTI index 73; like every control reference of this class it has
        /// no RTTI setter, so each setter returns false for its index.
        /// </summary>
        public AL4.Ref_obj F_System;
        /// <summary>
        /// Label reference at RTTI index 74; it starts at C_Label's NONE link, as do the other
        /// label fields of this class.
        /// </summary>
        public AL4.Ref_obj F_L_created;
        public AL4.Ref_obj F_L_modified;
        public AL4.Ref_obj F_L_accessed;
        public AL4.Ref_obj F_Accessed;
        /// <summary>
        /// Label reference at RTTI index 78, set to C_Label's NONE link by
        /// Do_init_fields_not_simple.
        /// </summary>
        public AL4.Ref_obj F_L_size;
        public AL4.Ref_obj F_L_name;
        public AL4.Ref_obj F_Paintbox_1;
        /// <summary>
        /// Edit reference at RTTI index 81; it starts at C_Edit's NONE link like F_Modified,
        /// F_Accessed and F_Size.
        /// </summary>
        public AL4.Ref_obj F_Created;
        public AL4.Ref_obj F_Modified;
        public AL4.Ref_obj F_Name;
        public AL4.Ref_obj F_Label_1;
        public AL4.Ref_obj F_Label_2;
        public AL4.Ref_obj F_Size;
        public AL4.Ref_obj F_Label_3;
        /// <summary>
        /// Checkbox reference at RTTI index 88, starting at C_Checkbox's NONE link like F_Hidden
        /// and F_System.
        /// </summary>
        public AL4.Ref_obj F_Readonly;
        /// <summary>
        /// Button reference at RTTI index 89; it and F_Get_owner start at C_Button's NONE link, as
        /// do the inherited default and cancel button fields.
        /// </summary>
        public AL4.Ref_obj F_B_close_exit;
        public AL4.Ref_obj F_Get_owner;
        /// <summary>
        /// Memo reference at RTTI index 91, sharing C_Memo's NONE link as its start value with
        /// F_Name.
        /// </summary>
        public AL4.Ref_obj F_M_owner;
        /// <summary>
        /// Reference at RTTI index 92 to a C_Color_commander, started at that class's NONE link; it
        /// is the last control reference in RTTI order.
        /// </summary>
        public AL4.Ref_obj F_Main_;
        /// <summary>
        /// Path string at RTTI index 93, readable through RTTI_object_get_string and writable
        /// through RTTI_object_set_string; the declaration initializer gives it a value even on
        /// objects built by New_nofields, and New assigns the same value again in
        /// Do_init_fields_simple.
        /// </summary>
        public string F_File = "";
        /// <summary>
        /// Flag at RTTI index 94 and the only field declared in this class that
        /// RTTI_object_set_bool writes; New starts it false.
        /// </summary>
        public bool F_getting_attr;

        /// <summary>
        /// Static value shared by all instances; nothing in this class reads it.
        /// </summary>
        public static int First_localize_item_C_Attributes = 405;
        /// <summary>
        /// Static constant string array shared by all instances; RTTI indexes 66, 71 and 95 are all
        /// named DATA, flagged as constant arrays and report this array's Count as their length.
        /// </summary>
        public static AL4.FixAStr DATA = new FixAStr(new string[] { "" });

        /// <summary>
        /// The constructor itself sets only DO; New and New_nofields set the links, Write and
        /// Do.This_obj after it returns, so a C_Attributes built with new alone has none of those
        /// set by this class.
        /// </summary>
        public C_Attributes()
        {
            // DO has to exist before New and New_nofields assign Do.This_obj, which reads it
            // through the Do property.
            DO = new Methods_C_Attributes(this);
        }

        /// <summary>
        /// Factory for a live object; callers hold the returned hard link as their reference to it.
        /// </summary>
        public new static AL4.Ref_obj New()
        {
            C_Attributes Result = new C_Attributes();
            // The hard link gets second argument 0 here, while New_nofields passes 2; the weak
            // link passes 1 in both factories.
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            // Write points at the object itself, so on a live object assignments through Write
            // change that object; only the NONE object is later redirected to DUMMY by
            // init_class_C_Attributes.
            Result.Write = Result;
            // Connects the methods object to this data object through weak_link.Obj; Do casts DO
            // to Methods_C_Attributes, which the constructor has just created.
            Result.Do.This_obj = Result.weak_link.Obj;
            //Init all fields of the data class
            Do_init_fields_simple(Result);
            // This step reads the static NONE objects of C_Control, C_Screen, C_Form, C_Button,
            // C_Timer, C_Checkbox, C_Label, C_Edit, C_Memo, C_Paintbox, C_Color_commander and the
            // St_rect and St_event_q types, so each must be initialized before New is first
            // called, or dereferencing its null NONE field throws NullReferenceException.
            Do_init_fields_not_simple(Result);
            // The hard link, not the object, is returned, so the caller starts holding the new
            // object through that link.
            return Result.hard_link;
        }

        /// <summary>
        /// Assigns fixed starting values to value and string fields: the inherited ones first, then
        /// F_File and F_getting_attr last. Of the bool fields set here, only
        /// F_Can_stop_long_operation and F_Ask_app_name start true; every other flag starts false.
        /// </summary>
        public static void Do_init_fields_simple(C_Attributes Result)
        {
            Result.F_Alias = "";
            // Long fields such as F_Handle and F_local_window_handle start at 0 and can be changed
            // later through RTTI_object_set_int at indexes 2 and 5.
            Result.F_Handle = 0L;
            Result.F_in_construct = false;
            Result.F_local_window_handle = 0L;
            Result.F_local_caption = "";
            Result.F_No_frame = false;
            Result.F_No_borders = false;
            Result.F_Custom_colors = false;
            Result.F_Custom_foreground = 0L;
            Result.F_Custom_background = 0L;
            Result.F_want_width = 0.0;
            Result.F_want_height = 0.0;
            Result.F_min_w = 0.0;
            Result.F_min_h = 0.0;
            Result.F_local_form_visible = false;
            // Byte fields start at (byte)0; later writes through RTTI_object_set_int at indexes
            // 20, 38, 48 and 55 are narrowed to a byte.
            Result.F_reason_closing = (byte)0;
            Result.F_Do_not_close = false;
            Result.F_is_closed = false;
            Result.F_Closed = false;
            Result.F_menu_alias = "";
            Result.F_tracking_menu_sel = false;
            Result.F_Current_column = "";
            Result.F_r_vertical_wheel = 0.0;
            Result.F_count_sel_change = 0L;
            Result.F_any_change_handling = false;
            Result.F_level_event = 0L;
            Result.F_level_inc_on_event_kind = (byte)0;
            Result.F_need_any_change = false;
            Result.F_suspended_count = 0L;
            Result.F_any_change_while_suspended = false;
            Result.F_adjust_horizontal_controls = false;
            // One of the two flags that start true; RTTI_object_set_bool can change it through
            // index 45.
            Result.F_Can_stop_long_operation = true;
            // A long starting at 0, writable through RTTI_object_set_int at index 46.
            Result.F_In_long_operation = 0L;
            // Set as a literal string and exposed at RTTI index 47 as a plain string; nothing in
            // this file reads its characters individually.
            Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
            Result.F_Current_event = (byte)0;
            Result.F_Alias_current_event = "";
            Result.F_loaded_bounds = false;
            Result.F_local_form_state = (byte)0;
            Result.F_in_process_count = 0L;
            Result.F_Ready = false;
            Result.F_Answer = "";
            Result.F_total_adj = 0L;
            Result.F_anchoring = 0L;
            // The second flag starting true, writable through RTTI_object_set_bool at index 64.
            Result.F_Ask_app_name = true;
            Result.F_Ask_caption = "";
            Result.F_Hint = "";
            // Only the two fields declared in this class are assigned after the inherited ones,
            // matching their RTTI order 93 and 94.
            Result.F_File = "";
            Result.F_getting_attr = false;
        }
        /// <summary>
        /// Gives every reference and dynamic-array field a start value: single references take the
        /// hard link of their declared class's NONE object, and each dynamic array is created new,
        /// object arrays receiving their element class's NONE hard link as constructor argument.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Attributes Result)
        {
            // F_Child, F_grayable, F_can_hide and F_stack_senders all take C_Control's NONE link;
            // their current Count values are what RTTI_object_info_field returns for What 4 at
            // indexes 1, 43, 44 and 50.
            Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
            // St_rect, St_point and St_key_info fields get a new instance from their own New
            // rather than a NONE link, so each C_Attributes gets its own bounds, size and key
            // record.
            Result.F_local_form_bounds = C_Geometry.St_rect.New();
            Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
            Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
            Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
            // Integer, string and bool arrays at RTTI indexes 27 to 29; each reports its own live
            // Count for What 4, and the RTTI getters and setters of this class ignore
            // Index_in_array, so their elements cannot be read or written through them.
            Result.F_columns = new AL4.DynAInt();
            Result.F_aliases = new AL4.DynAStr();
            Result.F_aligns = new AL4.DynABool();
            Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Key = C_Form.St_key_info.New();
            Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_stack_kinds = new AL4.DynAByte();
            // Both event arrays take St_event_q's NONE link as argument and report their live
            // Count at RTTI indexes 52 and 53.
            Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
            Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
            // Form references such as F_parent_form_ and F_current_modal_dialog_ start at C_Form's
            // NONE link, not at this class's NONE object.
            Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
            Result.F_Ask_size = C_Geometry.St_point.New();
            Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
            Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
            // F_timer_reactivate is the only field here taking C_Timer's NONE link, which makes
            // C_Timer another class whose NONE object must exist before New runs.
            Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
            // This class's own controls start here, each at the NONE link of its control class, so
            // until real controls are assigned no control reference of a live object is null.
            Result.F_Hidden = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_System = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_L_created = C_Label.NoneObj_C_Label.hard_link;
            Result.F_L_modified = C_Label.NoneObj_C_Label.hard_link;
            Result.F_L_accessed = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Accessed = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_L_size = C_Label.NoneObj_C_Label.hard_link;
            Result.F_L_name = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Created = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Modified = C_Edit.NoneObj_C_Edit.hard_link;
            // F_Name and F_M_owner take C_Memo's NONE link, while F_Created, F_Modified,
            // F_Accessed and F_Size take C_Edit's.
            Result.F_Name = C_Memo.NoneObj_C_Memo.hard_link;
            Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Size = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Readonly = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_B_close_exit = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Get_owner = C_Button.NoneObj_C_Button.hard_link;
            Result.F_M_owner = C_Memo.NoneObj_C_Memo.hard_link;
            // F_Main_ is the last reference assigned; F_File and F_getting_attr are value fields
            // and were handled in Do_init_fields_simple.
            Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        }

        // New without new Hidden/Shown fields for initializing the NONE object
        public new static AL4.Ref_obj New_nofields()
        {
            // Builds the shared NONE and DUMMY objects: links, Write and Do.This_obj are set as in
            // New, but neither init method runs, so this class's control references stay null on
            // these objects.
            C_Attributes Result = new C_Attributes();
            // The hard link gets second argument 2, unlike New's 0; for the NONE object
            // init_class_C_Attributes also sets its Count to -1.
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // DO here is still the constructor's Methods_C_Attributes; init_class_C_Attributes
            // replaces it afterwards on both placeholders.
            Result.Do.This_obj = Result.weak_link.Obj;
            //Don't write field initializations here --the constructor New handles them.
            return Result.hard_link;
        }

        // Data for an owned object
        public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            // Goes through New, so the same NONE-object prerequisites apply, and only then passes
            // ownership to owner through Owned_by.
            Ref_obj Result = C_Attributes.New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        // initialize the NONE and DUMMY objects
        public static void init_class_C_Attributes()
        {
            // Must run once before any NONE lookup on this class: NONE_obj_instance dereferences
            // NoneObj_C_Attributes, which stays null until this line assigns it, and a second run
            // would replace both shared objects.
            NoneObj_C_Attributes = (C_Attributes)New_nofields().Obj;
            // The NONE object's hard link gets Count -1; nothing in this file sets Count on DUMMY
            // or on live objects.
            NoneObj_C_Attributes.hard_link.Count = -1;
            // This method sets Is_NONE_object on NONE only; DUMMY is built the same way but the
            // flag is not set on it here.
            NoneObj_C_Attributes.Is_NONE_object = true;
            // DUMMY is a second nofields object; New_nofields has already pointed its Write at
            // itself.
            DummyObj_C_Attributes = (C_Attributes)New_nofields().Obj;
            // Redirects NONE's write target to DUMMY, so assignments made through
            // NoneObj_C_Attributes.Write change DUMMY's fields and leave the shared NONE object as
            // it is.
            NoneObj_C_Attributes.write = DummyObj_C_Attributes;
            // Both placeholders get a Noneclass_C_Attributes in place of the constructor's
            // Methods_C_Attributes, so calls through their DO go to that class.
            NoneObj_C_Attributes.DO = new Noneclass_C_Attributes(NoneObj_C_Attributes);
            DummyObj_C_Attributes.DO = new Noneclass_C_Attributes(DummyObj_C_Attributes);
        }
        // return the NONE object of the base class
        public override AL4.AL4_object NONE_base_obj()
        {
            // Returns the shared NoneObj_C_Form_common field of the base class, not this class's
            // NONE object.
            return NoneObj_C_Form_common;
        }

        // return hard link to NONE object as generic object
        public static C_Attributes NoneObj_C_Attributes;
        /// <summary>
        /// Returns the NONE hard link for any instance, live or not; it throws
        /// NullReferenceException if init_class_C_Attributes has not yet assigned
        /// NoneObj_C_Attributes.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Attributes.hard_link;
        }
        /// <summary>
        /// Shared DUMMY object; after init_class_C_Attributes it is the write target of the NONE
        /// object.
        /// </summary>
        static public C_Attributes DummyObj_C_Attributes;

        //---------------------------

        public override int RTTI_object_type() { return 29; }

        /// <summary>
        /// Must equal the number of cases in RTTI_object_field_name, 0 to 95; a larger count
        /// without matching cases makes every RTTI method return its fallback for the new index.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return (96);
        }
        /// <summary>
        /// Maps an RTTI index to its field name without the F_ prefix; an index outside 0 to 95
        /// returns the empty literal, and indexes 66, 71 and 95 all return DATA.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                // Indexes 0 to 70, apart from the DATA entry at 66, name fields that this class
                // assigns in its init methods but does not declare.
                case 0:
                    return "Alias";
                case 1:
                    return "Child";
                case 2:
                    return "Handle";
                case 3:
                    return "Screen_";
                case 4:
                    return "in_construct";
                case 5:
                    return "local_window_handle";
                case 6:
                    return "local_caption";
                case 7:
                    return "No_frame";
                case 8:
                    return "No_borders";
                case 9:
                    return "Custom_colors";
                case 10:
                    return "Custom_foreground";
                case 11:
                    return "Custom_background";
                case 12:
                    return "local_form_bounds";
                case 13:
                    return "want_width";
                case 14:
                    return "want_height";
                case 15:
                    return "min_w";
                case 16:
                    return "min_h";
                case 17:
                    return "local_monitors";
                case 18:
                    return "sender_";
                case 19:
                    return "local_form_visible";
                case 20:
                    return "reason_closing";
                case 21:
                    return "Do_not_close";
                case 22:
                    return "is_closed";
                case 23:
                    return "Closed";
                case 24:
                    return "current_modal_dialog_";
                case 25:
                    return "menu_alias";
                case 26:
                    return "tracking_menu_sel";
                case 27:
                    return "columns";
                case 28:
                    return "aliases";
                case 29:
                    return "aligns";
                case 30:
                    return "Current_column";
                case 31:
                    return "Default_button";
                case 32:
                    return "Cancel_button";
                case 33:
                    return "r_vertical_wheel";
                case 34:
                    return "Key";
                case 35:
                    return "count_sel_change";
                case 36:
                    return "any_change_handling";
                case 37:
                    return "level_event";
                case 38:
                    return "level_inc_on_event_kind";
                case 39:
                    return "need_any_change";
                case 40:
                    return "suspended_count";
                case 41:
                    return "any_change_while_suspended";
                case 42:
                    return "adjust_horizontal_controls";
                case 43:
                    return "grayable";
                case 44:
                    return "can_hide";
                case 45:
                    return "Can_stop_long_operation";
                case 46:
                    return "In_long_operation";
                case 47:
                    return "how_to_handle";
                case 48:
                    return "Current_event";
                case 49:
                    return "Alias_current_event";
                case 50:
                    return "stack_senders";
                case 51:
                    return "stack_kinds";
                case 52:
                    return "queue_events";
                case 53:
                    return "handling_events";
                case 54:
                    return "loaded_bounds";
                case 55:
                    return "local_form_state";
                case 56:
                    return "in_process_count";
                case 57:
                    return "parent_form_";
                case 58:
                    return "Ready";
                case 59:
                    return "Answer";
                case 60:
                    return "total_adj";
                case 61:
                    return "last_c";
                case 62:
                    return "anchoring";
                case 63:
                    return "Ask_size";
                case 64:
                    return "Ask_app_name";
                case 65:
                    return "Ask_caption";
                // The first DATA entry sits among the indexes of the fields declared outside this
                // class.
                case 66:
                    return "DATA";
                case 67:
                    return "Hint";
                case 68:
                    return "on_wh";
                case 69:
                    return "reactivate";
                case 70:
                    return "timer_reactivate";
                // Second DATA entry, placed just before this class's own fields.
                case 71:
                    return "DATA";
                // From here through 94 the names follow this class's field declarations in order,
                // Hidden through getting_attr.
                case 72:
                    return "Hidden";
                case 73:
                    return "System";
                case 74:
                    return "L_created";
                case 75:
                    return "L_modified";
                case 76:
                    return "L_accessed";
                case 77:
                    return "Accessed";
                case 78:
                    return "L_size";
                case 79:
                    return "L_name";
                case 80:
                    return "Paintbox_1";
                case 81:
                    return "Created";
                case 82:
                    return "Modified";
                case 83:
                    return "Name";
                case 84:
                    return "Label_1";
                case 85:
                    return "Label_2";
                case 86:
                    return "Size";
                case 87:
                    return "Label_3";
                case 88:
                    return "Readonly";
                case 89:
                    return "B_close_exit";
                case 90:
                    return "Get_owner";
                case 91:
                    return "M_owner";
                case 92:
                    return "Main_";
                case 93:
                    return "File";
                case 94:
                    return "getting_attr";
                // A third DATA entry closes the table.
                case 95:
                    return "DATA";
                // Negative and too-large indexes land here.
                default: return "";
            }
        }

        // info on the fields: 0 attribute or dynamic index-1, 1 = dyn.array, 2 constant, 3 simple(not container), 4 actual dyn.array length (if 1)
        /// <summary>
        /// Index: number of internal field of the object, starting at 0 
        /// What: 0 = Kind of internal field 
        /// 1 = indicate, if internal field is array: 1 = array of objects 2 = array of integers 3 = array of strings  
        /// 2 = indicate, if it is an array of constants: 0 = no 1 = yes
        /// 3 = indicate, if the field is simple: 0 = Not simple 1 = Simple
        /// 4 = Length of actual dyn. array, if 1 = array: Actual length Kind: 0 = integer attribute < 1000 = Normal integer attribute > 1000: Object type (actual object type is object type - 1000) = 1: Object array 2: Integer array 3: String array
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            // Each case returns one attribute chosen by What, from 0 to 4, as listed in the
            // summary above; any other index, or a What outside 0 to 4, leaves the inner switch,
            // hits break and ends at the final return of 0.
            switch (index)
            {
                // Index 0, F_Alias, is a plain field: What 1, 2 and 4 return 0 and What 3 returns
                // 1.
                case 0: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                // For dynamic arrays What 1 returns 1 and What 4 reads the array's Count at the
                // time of the call; with three controls in F_Child, RTTI_object_info_field(1, 4)
                // returns 3, and after one is removed it returns 2.
                case 1: switch (What) { case 0: return (75); case 1: return (1); case 2: return (0); case 3: return (1); case 4: return (this.F_Child.Count); };
                    break;
                case 2: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 3: switch (What) { case 0: return (68); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 4: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 5: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 6: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 7: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 8: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 9: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 10: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 11: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 12: switch (What) { case 0: return (263); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 13: switch (What) { case 0: return (4); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 14: switch (What) { case 0: return (4); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 15: switch (What) { case 0: return (4); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 16: switch (What) { case 0: return (4); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                // F_local_monitors reports its live Count here in the same way as F_Child.
                case 17: switch (What) { case 0: return (263); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_local_monitors.Count); };
                    break;
                case 18: switch (What) { case 0: return (75); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 19: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 20: switch (What) { case 0: return (231); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 21: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 22: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 23: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 24: switch (What) { case 0: return (70); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 25: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 26: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                // Every array index in this table returns 1 for What 1 whatever its element type;
                // the integer array at 27 and the string array at 28 report the same What 0 value
                // as the integer field at 2 and the string field at 0.
                case 27: switch (What) { case 0: return (3); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_columns.Count); };
                    break;
                case 28: switch (What) { case 0: return (5); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_aliases.Count); };
                    break;
                case 29: switch (What) { case 0: return (179); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_aligns.Count); };
                    break;
                case 30: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 31: switch (What) { case 0: return (77); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 32: switch (What) { case 0: return (77); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 33: switch (What) { case 0: return (4); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 34: switch (What) { case 0: return (240); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 35: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 36: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 37: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 38: switch (What) { case 0: return (237); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 39: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 40: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 41: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 42: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 43: switch (What) { case 0: return (75); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_grayable.Count); };
                    break;
                case 44: switch (What) { case 0: return (75); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_can_hide.Count); };
                    break;
                case 45: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 46: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 47: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 48: switch (What) { case 0: return (237); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 49: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 50: switch (What) { case 0: return (75); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_stack_senders.Count); };
                    break;
                case 51: switch (What) { case 0: return (237); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_stack_kinds.Count); };
                    break;
                case 52: switch (What) { case 0: return (241); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_queue_events.Count); };
                    break;
                case 53: switch (What) { case 0: return (241); case 1: return (1); case 2: return (0); case 3: return (0); case 4: return (this.F_handling_events.Count); };
                    break;
                case 54: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 55: switch (What) { case 0: return (238); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 56: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 57: switch (What) { case 0: return (70); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 58: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 59: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 60: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 61: switch (What) { case 0: return (75); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 62: switch (What) { case 0: return (3); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 63: switch (What) { case 0: return (262); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 64: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 65: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                // A constant array: What 2 returns 1 only here and at 71 and 95, and What 4
                // reports DATA.Count from the static array, so the result is the same for every
                // instance.
                case 66: switch (What) { case 0: return (5); case 1: return (1); case 2: return (1); case 3: return (1); case 4: return (DATA.Count); };
                    break;
                case 67: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 68: switch (What) { case 0: return (75); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 69: switch (What) { case 0: return (75); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 70: switch (What) { case 0: return (93); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 71: switch (What) { case 0: return (5); case 1: return (1); case 2: return (1); case 3: return (1); case 4: return (DATA.Count); };
                    break;
                // The own control references, 72 to 92, all return 0 for What 1, 2 and 4 and 1 for
                // What 3.
                case 72: switch (What) { case 0: return (78); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 73: switch (What) { case 0: return (78); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 74: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 75: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 76: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 77: switch (What) { case 0: return (79); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 78: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 79: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 80: switch (What) { case 0: return (85); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 81: switch (What) { case 0: return (79); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 82: switch (What) { case 0: return (79); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 83: switch (What) { case 0: return (81); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 84: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 85: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 86: switch (What) { case 0: return (79); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 87: switch (What) { case 0: return (76); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 88: switch (What) { case 0: return (78); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 89: switch (What) { case 0: return (77); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 90: switch (What) { case 0: return (77); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 91: switch (What) { case 0: return (81); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 92: switch (What) { case 0: return (6); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                // F_File reports What 3 as 1, while F_getting_attr at 94 reports 0.
                case 93: switch (What) { case 0: return (5); case 1: return (0); case 2: return (0); case 3: return (1); case 4: return (0); };
                    break;
                case 94: switch (What) { case 0: return (179); case 1: return (0); case 2: return (0); case 3: return (0); case 4: return (0); };
                    break;
                case 95: switch (What) { case 0: return (5); case 1: return (1); case 2: return (1); case 3: return (1); case 4: return (DATA.Count); };
                    break;
            }

            // Reached for any index outside 0 to 95 and any What outside 0 to 4.
            return (0);
        }
        /// <summary>
        /// Returns the current value of a string field by RTTI index; Index_in_array is never read,
        /// so the string array F_aliases at 28 yields the empty literal here rather than an
        /// element.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                // Only indexes 0, 6, 25, 30, 47, 49, 59, 65, 67 and 93 return a field; these are
                // exactly the indexes RTTI_object_set_string writes, so a value set there reads
                // back as it was stored.
                case 0: return this.F_Alias;
                case 1: return "";
                case 2: return "";
                case 3: return "";
                case 4: return "";
                case 5: return "";
                // Index 6 returns F_local_caption; the other non-string and array fields around it
                // return the empty literal, so a caller needs RTTI_object_info_field to tell the
                // two apart.
                case 6: return this.F_local_caption;
                case 7: return "";
                case 8: return "";
                case 9: return "";
                case 10: return "";
                case 11: return "";
                case 12: return "";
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
                case 25: return this.F_menu_alias;
                case 26: return "";
                case 27: return "";
                case 28: return "";
                case 29: return "";
                case 30: return this.F_Current_column;
                case 31: return "";
                case 32: return "";
                case 33: return "";
                case 34: return "";
                case 35: return "";
                case 36: return "";
                case 37: return "";
                case 38: return "";
                case 39: return "";
                case 40: return "";
                case 41: return "";
                case 42: return "";
                case 43: return "";
                case 44: return "";
                case 45: return "";
                case 46: return "";
                case 47: return this.F_how_to_handle;
                case 48: return "";
                case 49: return this.F_Alias_current_event;
                case 50: return "";
                case 51: return "";
                case 52: return "";
                case 53: return "";
                case 54: return "";
                case 55: return "";
                case 56: return "";
                case 57: return "";
                case 58: return "";
                case 59: return this.F_Answer;
                case 60: return "";
                case 61: return "";
                case 62: return "";
                case 63: return "";
                case 64: return "";
                case 65: return this.F_Ask_caption;
                case 66: return "";
                case 67: return this.F_Hint;
                case 68: return "";
                case 69: return "";
                case 70: return "";
                case 71: return "";
                case 72: return "";
                case 73: return "";
                case 74: return "";
                case 75: return "";
                case 76: return "";
                case 77: return "";
                case 78: return "";
                case 79: return "";
                case 80: return "";
                case 81: return "";
                case 82: return "";
                case 83: return "";
                case 84: return "";
                case 85: return "";
                case 86: return "";
                case 87: return "";
                case 88: return "";
                case 89: return "";
                case 90: return "";
                case 91: return "";
                case 92: return "";
                // F_File is the only field declared in this class that this method returns.
                case 93: return this.F_File;
                case 94: return "";
                case 95: return "";
            }

            // Reached only for indexes outside 0 to 95.
            return "";
        }
        /// <summary>
        /// Writes a bool field by RTTI index and returns true only when the index names one; any
        /// other index returns false and leaves the object unchanged. Index_in_array is not read,
        /// so the bool array F_aligns at 29 cannot be written element by element here.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                // RTTI_object_set_bool(4, true, 0) sets F_in_construct and returns true, while
                // RTTI_object_set_bool(2, true, 0) returns false because index 2 is written
                // through RTTI_object_set_int.
                case 4: this.F_in_construct = Value; return true;
                case 5: return false;
                case 6: return false;
                case 7: this.F_No_frame = Value; return true;
                case 8: this.F_No_borders = Value; return true;
                case 9: this.F_Custom_colors = Value; return true;
                case 10: return false;
                case 11: return false;
                case 12: return false;
                case 13: return false;
                case 14: return false;
                case 15: return false;
                case 16: return false;
                case 17: return false;
                case 18: return false;
                case 19: this.F_local_form_visible = Value; return true;
                case 20: return false;
                case 21: this.F_Do_not_close = Value; return true;
                case 22: this.F_is_closed = Value; return true;
                case 23: this.F_Closed = Value; return true;
                case 24: return false;
                case 25: return false;
                case 26: this.F_tracking_menu_sel = Value; return true;
                case 27: return false;
                case 28: return false;
                case 29: return false;
                case 30: return false;
                case 31: return false;
                case 32: return false;
                case 33: return false;
                case 34: return false;
                case 35: return false;
                case 36: this.F_any_change_handling = Value; return true;
                case 37: return false;
                case 38: return false;
                case 39: this.F_need_any_change = Value; return true;
                case 40: return false;
                case 41: this.F_any_change_while_suspended = Value; return true;
                case 42: this.F_adjust_horizontal_controls = Value; return true;
                case 43: return false;
                case 44: return false;
                case 45: this.F_Can_stop_long_operation = Value; return true;
                case 46: return false;
                case 47: return false;
                case 48: return false;
                case 49: return false;
                case 50: return false;
                case 51: return false;
                case 52: return false;
                case 53: return false;
                case 54: this.F_loaded_bounds = Value; return true;
                case 55: return false;
                case 56: return false;
                case 57: return false;
                case 58: this.F_Ready = Value; return true;
                case 59: return false;
                case 60: return false;
                case 61: return false;
                case 62: return false;
                case 63: return false;
                case 64: this.F_Ask_app_name = Value; return true;
                case 65: return false;
                case 66: return false;
                case 67: return false;
                case 68: return false;
                case 69: return false;
                case 70: return false;
                case 71: return false;
                case 72: return false;
                case 73: return false;
                case 74: return false;
                case 75: return false;
                case 76: return false;
                case 77: return false;
                case 78: return false;
                case 79: return false;
                case 80: return false;
                case 81: return false;
                case 82: return false;
                case 83: return false;
                case 84: return false;
                case 85: return false;
                case 86: return false;
                case 87: return false;
                case 88: return false;
                case 89: return false;
                case 90: return false;
                case 91: return false;
                case 92: return false;
                case 93: return false;
                // F_getting_attr is the only field of this class that this method writes.
                case 94: this.F_getting_attr = Value; return true;
                case 95: return false;
                // Out-of-range indexes return false, the same as indexes of non-bool fields.
                default: return false;
            }
        }
        /// <summary>
        /// Writes an integer field by RTTI index and returns true only for the fifteen indexes with
        /// an assignment; like the other setters it ignores Index_in_array and returns false
        /// without changing anything for any other index.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                // F_Handle takes the long as given, with no range check.
                case 2: this.F_Handle = Value; return true;
                case 3: return false;
                case 4: return false;
                case 5: this.F_local_window_handle = Value; return true;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                case 10: this.F_Custom_foreground = Value; return true;
                case 11: this.F_Custom_background = Value; return true;
                case 12: return false;
                case 13: return false;
                case 14: return false;
                case 15: return false;
                case 16: return false;
                case 17: return false;
                case 18: return false;
                case 19: return false;
                // Byte fields at 20, 38, 48 and 55 keep only the low eight bits: in C#'s default
                // unchecked context a Value of 300 stores 44, which is 300 - 256, and -1 stores
                // 255.
                case 20: this.F_reason_closing = (byte)Value;; return true;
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
                case 32: return false;
                case 33: return false;
                case 34: return false;
                case 35: this.F_count_sel_change = Value; return true;
                case 36: return false;
                case 37: this.F_level_event = Value; return true;
                case 38: this.F_level_inc_on_event_kind = (byte)Value;; return true;
                case 39: return false;
                case 40: this.F_suspended_count = Value; return true;
                case 41: return false;
                case 42: return false;
                case 43: return false;
                case 44: return false;
                case 45: return false;
                case 46: this.F_In_long_operation = Value; return true;
                case 47: return false;
                // F_Current_event gets the same byte narrowing as index 20.
                case 48: this.F_Current_event = (byte)Value;; return true;
                case 49: return false;
                case 50: return false;
                case 51: return false;
                case 52: return false;
                case 53: return false;
                case 54: return false;
                case 55: this.F_local_form_state = (byte)Value;; return true;
                case 56: this.F_in_process_count = Value; return true;
                case 57: return false;
                case 58: return false;
                case 59: return false;
                case 60: this.F_total_adj = Value; return true;
                case 61: return false;
                case 62: this.F_anchoring = Value; return true;
                case 63: return false;
                case 64: return false;
                case 65: return false;
                case 66: return false;
                case 67: return false;
                case 68: return false;
                case 69: return false;
                case 70: return false;
                case 71: return false;
                case 72: return false;
                case 73: return false;
                case 74: return false;
                case 75: return false;
                case 76: return false;
                case 77: return false;
                case 78: return false;
                case 79: return false;
                case 80: return false;
                case 81: return false;
                case 82: return false;
                case 83: return false;
                case 84: return false;
                case 85: return false;
                case 86: return false;
                case 87: return false;
                case 88: return false;
                case 89: return false;
                case 90: return false;
                case 91: return false;
                case 92: return false;
                case 93: return false;
                case 94: return false;
                case 95: return false;
                default: return false;
            }
        }
        /// <summary>
        /// Only the five double fields, 13 to 16 and 33, are writable here; any other index returns
        /// false and changes nothing.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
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
                case 11: return false;
                case 12: return false;
                // A Value such as 640.0 given at index 13 is stored in F_want_width as given and
                // the call returns true.
                case 13: this.F_want_width = Value; return true;
                case 14: this.F_want_height = Value; return true;
                case 15: this.F_min_w = Value; return true;
                case 16: this.F_min_h = Value; return true;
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
                case 32: return false;
                // F_r_vertical_wheel at 33 is the last of the five doubles this method writes.
                case 33: this.F_r_vertical_wheel = Value; return true;
                case 34: return false;
                case 35: return false;
                case 36: return false;
                case 37: return false;
                case 38: return false;
                case 39: return false;
                case 40: return false;
                case 41: return false;
                case 42: return false;
                case 43: return false;
                case 44: return false;
                case 45: return false;
                case 46: return false;
                case 47: return false;
                case 48: return false;
                case 49: return false;
                case 50: return false;
                case 51: return false;
                case 52: return false;
                case 53: return false;
                case 54: return false;
                case 55: return false;
                case 56: return false;
                case 57: return false;
                case 58: return false;
                case 59: return false;
                case 60: return false;
                case 61: return false;
                case 62: return false;
                case 63: return false;
                case 64: return false;
                case 65: return false;
                case 66: return false;
                case 67: return false;
                case 68: return false;
                case 69: return false;
                case 70: return false;
                case 71: return false;
                case 72: return false;
                case 73: return false;
                case 74: return false;
                case 75: return false;
                case 76: return false;
                case 77: return false;
                case 78: return false;
                case 79: return false;
                case 80: return false;
                case 81: return false;
                case 82: return false;
                case 83: return false;
                case 84: return false;
                case 85: return false;
                case 86: return false;
                case 87: return false;
                case 88: return false;
                case 89: return false;
                case 90: return false;
                case 91: return false;
                case 92: return false;
                case 93: return false;
                case 94: return false;
                case 95: return false;
                default: return false;
            }
        }
        /// <summary>
        /// Writes a string field by RTTI index; unlike the other setters the switch has no default,
        /// so an index outside 0 to 95 leaves it and ends at the final return false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                // Index 0 writes F_Alias, the first of the ten string fields that
                // RTTI_object_get_string also reads.
                case 0: this.F_Alias = Value; return true;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: this.F_local_caption = Value; return true;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                case 10: return false;
                case 11: return false;
                case 12: return false;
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
                case 25: this.F_menu_alias = Value; return true;
                case 26: return false;
                case 27: return false;
                case 28: return false;
                case 29: return false;
                case 30: this.F_Current_column = Value; return true;
                case 31: return false;
                case 32: return false;
                case 33: return false;
                case 34: return false;
                case 35: return false;
                case 36: return false;
                case 37: return false;
                case 38: return false;
                case 39: return false;
                case 40: return false;
                case 41: return false;
                case 42: return false;
                case 43: return false;
                case 44: return false;
                case 45: return false;
                case 46: return false;
                case 47: this.F_how_to_handle = Value; return true;
                case 48: return false;
                case 49: this.F_Alias_current_event = Value; return true;
                case 50: return false;
                case 51: return false;
                case 52: return false;
                case 53: return false;
                case 54: return false;
                case 55: return false;
                case 56: return false;
                case 57: return false;
                case 58: return false;
                case 59: this.F_Answer = Value; return true;
                case 60: return false;
                case 61: return false;
                case 62: return false;
                case 63: return false;
                case 64: return false;
                case 65: this.F_Ask_caption = Value; return true;
                case 66: return false;
                case 67: this.F_Hint = Value; return true;
                case 68: return false;
                case 69: return false;
                case 70: return false;
                case 71: return false;
                case 72: return false;
                case 73: return false;
                case 74: return false;
                case 75: return false;
                case 76: return false;
                case 77: return false;
                case 78: return false;
                case 79: return false;
                case 80: return false;
                case 81: return false;
                case 82: return false;
                case 83: return false;
                case 84: return false;
                case 85: return false;
                case 86: return false;
                case 87: return false;
                case 88: return false;
                case 89: return false;
                case 90: return false;
                case 91: return false;
                case 92: return false;
                // F_File is the only field of this class written here, and Value is stored as
                // given, so a null Value is later returned as null by RTTI_object_get_string at
                // index 93.
                case 93: this.F_File = Value; return true;
                case 94: return false;
                case 95: return false;
            }

            // Reached only for indexes outside 0 to 95.
            return false;
        }
        //---------------------------


        // cast self variables 
        public Methods_C_Attributes Do
        {
            // Typed view of DO; the cast relies on DO holding a Methods_C_Attributes, which the
            // constructor creates.
            get => (Methods_C_Attributes)this.DO;
        }

        /// <summary>
        /// Typed view of the inherited write field: on a live object it returns the object itself,
        /// on the NONE object it returns DUMMY.
        /// </summary>
        public C_Attributes Write
        {
            // If write holds something other than a C_Attributes, this cast throws
            // InvalidCastException.
            get => (C_Attributes)this.write;
            // The setter accepts any C_Attributes; init_class_C_Attributes sets the NONE object's
            // target through the lowercase write field directly.
            set => this.write = value;
        }

        /// <summary>
        /// Format a float with 3 digits separated by space  
        /// </summary>
        /// <param name="X_S"></param>
        /// <returns></returns>
        public static string M_separate_by_3(string X_S)
        {
            // Builds its result only from X_S and keeps no state: it first cuts the text at the
            // first '.', then walks positions counted from the right end and inserts a space
            // wherever AL4_system.Safe_rest(i, 3) returns 0.
            string Result = "";
            long L = 0;
            long i = 0;
            Result = X_S;
            // Without a '.', Result stays the whole input and only the spacing loop applies.
            if (".".Length > 0 && X_S.IndexOf(".") >= 0)
            {
                // The cut is made by AL4_system.Substring with start 0 and a bound one less than
                // the position of the first '.'.
                Result = AL4_system.Substring(X_S, 0, (X_S.IndexOf(".") - 1));
            }

            // L is taken once, before any space is inserted, so every split bound L - 1 - i and L
            // - i is measured from the length of the cut text, not from Result as it grows.
            L = Result.Length;
            // i starts at 3, so text of three characters or fewer skips the loop: with L = 3 the
            // test 3 < 3 already fails and Result is returned without spaces.
            for (i = 3; i < L; i += 1)
            {
                // AL4_system.Safe_rest decides which values of i split the text; Result is rebuilt
                // only when it returns 0.
                if (AL4.AL4_system.Safe_rest(i, 3) == 0)
                {
                    // The new Result joins the AL4_system.Substring piece bounded by L - 1 - i, a
                    // space, and the piece starting at L - i; for L = 7 and i = 3 these bounds are
                    // 3 and 4.
                    Result = AL4_system.Substring(Result, 0, (int)(L - 1 - i)) + " " + AL4_system.Substring(Result, (int)(L - i), Result.Length - 1);
                }
            }

            // When no split applies, the input comes back with only the '.' cut applied.
            return (Result);
        }



    }

}
