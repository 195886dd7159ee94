/*
 * Creates, resets and describes objects of a form class that adds fourteen instance fields and one
 * static array to those it inherits from C_Form_common. init_class_C_Run builds a shared none
 * instance and a dummy once. After that, New or New_owned build a working object, wire its hard
 * and weak links, and reset its fields through Do_init_fields_simple followed by
 * Do_init_fields_not_simple. A group of RTTI overrides exposes 87 fields through one shared index
 * from 0 to 86. One returns a field's name, one returns small integers per field and query, and
 * one reads string fields. Four typed setters write bool, integer, real and string fields, and
 * each reports whether the index accepted that kind of value.
 */
using AL4;

namespace EvviTor {
 
/// <summary>
/// Its own state is the control references below plus one string. All other state comes from
/// C_Form_common and is only reset and indexed here, so the RTTI index covers inherited fields
/// first and this class's fields after them.
/// </summary>
public class C_Run : C_Form_common {
    /// <summary>
    /// Each control field starts as the hard link of its class's none object, set in
    /// Do_init_fields_not_simple, so reading one before the real control is assigned gives a none
    /// object rather than null. RTTI indices 72 to 84 map to these fields in declaration order.
    /// Every RTTI setter returns false for 72 to 84, so these fields change only through direct
    /// assignment.
    /// </summary>
    public Ref_obj F_Label_1;
    public Ref_obj F_Parameters;
    public Ref_obj F_Button_cancel;
    public Ref_obj F_Button_run;
    public Ref_obj F_Label_2;
    public Ref_obj F_Work_dir;
    public Ref_obj F_Label_3;
    public Ref_obj F_Browse;
    public Ref_obj F_Dialog_dir;
    public Ref_obj F_Paintbox_1;
    public Ref_obj F_Paintbox_2;
    public Ref_obj F_Run_as;
    /// <summary>
    /// Main_ starts at the none link of C_Color_commander and is RTTI index 84. Like the other
    /// controls, it can be read by index through the name and info methods but not written by
    /// index.
    /// </summary>
    public Ref_obj F_Main_;
    /// <summary>
    /// Set twice: the field initializer covers objects from New_nofields, and Do_init_fields_simple
    /// covers objects from New. RTTI index 85 reads it through RTTI_object_get_string and writes it
    /// through RTTI_object_set_string.
    /// </summary>
    public string F_Application = "";
    /// <summary>
    /// Installs a Methods_C_Run bound to this instance as DO before any factory runs. New and
    /// New_nofields read Do immediately after construction to set This_obj, and that cast relies on
    /// DO already being set here.
    /// </summary>
    public C_Run() { DO = new Methods_C_Run(this); }
    /// <summary>
    /// Hides the base Write with a C_Run-typed view of the same write field. The factories point
    /// write at the object itself. On the none instance, init_class_C_Run points it at the dummy,
    /// so Write there returns DummyObj_C_Run. The cast throws InvalidCastException if write ever
    /// holds an object that is not a C_Run.
    /// </summary>
    new public C_Run Write {set{write = value;} get{return((C_Run)write);}} 
   /// <summary>
   /// Main factory; the caller receives the hard link, not the object. The steps run in a fixed
   /// order: links first, then value fields, then reference fields. The class setup of every type
   /// named in Do_init_fields_not_simple must already have run, because their NoneObj statics are
   /// dereferenced there and a null one throws NullReferenceException.
   /// </summary>
   static public Ref_obj New() {
       C_Run Result = new C_Run();
       // The hard link gets second argument 0 and the weak link gets 1. Do.This_obj is taken from
       // weak_link.Obj, so the weak link must exist before that assignment. Write = Result makes
       // writes through Write land on this same object; only the none instance is given a
       // different write target.
       Result.hard_link = new Ref_obj(Result, 0);    Result.weak_link = new Ref_obj(Result, 1);    Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result);
       return Result.hard_link; }
   /// <summary>
   /// Resets value and string fields, inherited ones included, without allocating anything. Most
   /// start at zero, false or an empty string. The exceptions are Can_stop_long_operation and
   /// Ask_app_name, which start true, and how_to_handle, which starts with a fixed non-empty
   /// string. The method is declared new, so a call through C_Form_common resolves to the base
   /// version, not this one.
   /// </summary>
   new static public void Do_init_fields_simple(C_Run Result) {
        Result.F_Alias = "";
        Result.F_Handle = 0;
        Result.F_in_construct = false;
        Result.F_local_window_handle = 0;
        Result.F_local_caption = "";
        Result.F_No_frame = false;
        Result.F_No_borders = false;
        Result.F_Custom_colors = false;
        Result.F_Custom_foreground = 0;
        Result.F_Custom_background = 0;
        Result.F_want_width = 0;
        Result.F_want_height = 0;
        Result.F_min_w = 0;
        Result.F_min_h = 0;
        Result.F_local_form_visible = false;
        // reason_closing, level_inc_on_event_kind, Current_event and local_form_state are the
        // fields that RTTI_object_set_int fills through a byte cast. Only values 0 to 255 reach
        // them unchanged by that path.
        Result.F_reason_closing = 0;
        Result.F_Do_not_close = false;
        Result.F_is_closed = false;
        Result.F_Closed = false;
        Result.F_menu_alias = "";
        Result.F_tracking_menu_sel = false;
        Result.F_Current_column = "";
        Result.F_r_vertical_wheel = 0;
        Result.F_count_sel_change = 0;
        Result.F_any_change_handling = false;
        Result.F_level_event = 0;
        Result.F_level_inc_on_event_kind = 0;
        Result.F_need_any_change = false;
        Result.F_suspended_count = 0;
        Result.F_any_change_while_suspended = false;
        Result.F_adjust_horizontal_controls = false;
        // Starts true, unlike the neighbouring flags. RTTI index 45 can change it through
        // RTTI_object_set_bool.
        Result.F_Can_stop_long_operation = true;
        Result.F_In_long_operation = 0;
        // Copied into each object built by New. RTTI_object_set_string index 47 can replace it on
        // one object without affecting others, and RTTI_object_get_string index 47 returns the
        // current value.
        Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
        Result.F_Current_event = 0;
        Result.F_Alias_current_event = "";
        Result.F_loaded_bounds = false;
        Result.F_local_form_state = 0;
        Result.F_in_process_count = 0;
        Result.F_Ready = false;
        Result.F_Answer = "";
        Result.F_total_adj = 0;
        Result.F_anchoring = 0;
        // Also starts true, and RTTI index 64 lets RTTI_object_set_bool change it. Ask_caption and
        // Ask_size, next to it, are reset separately: the caption to empty here and the size to a
        // fresh St_point in Do_init_fields_not_simple.
        Result.F_Ask_app_name = true;
        Result.F_Ask_caption = "";
        Result.F_Hint = "";
        // The method is public, so calling it on a live object clears F_Application and every
        // field above, not only on freshly built objects.
        Result.F_Application = "";
       }
    /// <summary>
    /// Gives each reference field a starting target. Each list gets a fresh container, and the
    /// DynAObjHard lists are constructed with a none link of their element class. Each single
    /// reference points at the shared none object of its class, except local_form_bounds, Key and
    /// Ask_size, which get their own objects from New(). If any of those classes has not set up its
    /// NoneObj static, the .hard_link access throws NullReferenceException.
    /// </summary>
    new static public void Do_init_fields_not_simple(C_Run Result) {
        Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
        // Built with St_rect.New() instead of a shared none link, as are Key and Ask_size further
        // down. This gives the form its own rectangle object to write into.
        Result.F_local_form_bounds = C_Geometry.St_rect.New();
        Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
        Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
        Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
        // columns, aliases and aligns are three separate containers holding ints, strings and
        // bools. RTTI indices 27 to 29 report each Count independently, and nothing here keeps
        // their lengths equal.
        Result.F_columns = new DynAInt();
        Result.F_aliases = new DynAStr();
        Result.F_aligns = new DynABool();
        // Default_button and Cancel_button both start at the same C_Button none link. Right after
        // New they therefore hold the identical Ref_obj instance, and a reference comparison
        // between them is true.
        Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Key = C_Form.St_key_info.New();
        Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_stack_kinds = new DynAByte();
        // Both event lists are built with the none link of St_event_q. RTTI_object_info_field
        // reads their live Count at indices 52 and 53.
        Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
        Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
        Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
        Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
        Result.F_Ask_size = C_Geometry.St_point.New();
        Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
        Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
        // timer_reactivate starts at C_Timer's none link and is RTTI index 70. No RTTI setter
        // writes it.
        Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
        // From here on, the fields are this class's own. Each control starts at the none object of
        // its own class; for example, Parameters uses C_Memo and Work_dir uses C_Edit. Assigning a
        // real control later replaces the link but does not touch the none object.
        Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
        Result.F_Parameters = C_Memo.NoneObj_C_Memo.hard_link;
        Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Button_run = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
        Result.F_Work_dir = C_Edit.NoneObj_C_Edit.hard_link;
        Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
        Result.F_Browse = C_Button.NoneObj_C_Button.hard_link;
        // Dialog_dir starts at C_Dialog_dir's none link, so until it is replaced, any call made
        // through it goes to that shared none instance.
        Result.F_Dialog_dir = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
        Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Paintbox_2 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Run_as = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
       }
   /// <summary>
   /// Builds an object without running either field reset. The fields declared in this class keep
   /// their C# defaults: the control Ref_obj fields stay null, and F_Application keeps the empty
   /// string from its initializer. The hard link gets second argument 2 instead of the 0 used by
   /// New. init_class_C_Run builds both the none and the dummy instance with it.
   /// </summary>
   static public Ref_obj New_nofields() {
       C_Run Result = new C_Run();
       Result.hard_link = new Ref_obj(Result, 2);    Result.weak_link = new Ref_obj(Result, 1);    Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj;
       return Result.hard_link;} 
   /// <summary>
   /// Same as New, then Owned_by(owner) on the finished object. Both field resets have run before
   /// Owned_by, so the owner sees initialised fields. The caller receives the hard link.
   /// </summary>
   static public Ref_obj New_owned(Ref_obj owner) {
       Ref_obj Result = New();
       Result.Obj.Owned_by(owner);   return Result;}
   static public int First_localize_item_C_Run = 136;
   /// <summary>
   /// Both are null until init_class_C_Run runs. NONE_obj_instance dereferences NoneObj_C_Run, so
   /// calling it earlier throws NullReferenceException.
   /// </summary>
   static public C_Run NoneObj_C_Run, DummyObj_C_Run;
   /// <summary>
   /// Must run before anything uses the none object. The order is: create the none instance, mark
   /// it, create the dummy, point the none instance's write at the dummy, then give both a
   /// Noneclass_C_Run method set in place of the Methods_C_Run the constructor installed. Running
   /// it again replaces both statics with new objects, while older references keep the previous
   /// pair.
   /// </summary>
   static public void init_class_C_Run() {
      NoneObj_C_Run = (C_Run)New_nofields().Obj;
      // Sets the link's Count to -1, which New does not set itself. Together with Is_NONE_object,
      // this sets the shared none instance apart from objects built by New.
      NoneObj_C_Run.hard_link.Count = -1;
      NoneObj_C_Run.Is_NONE_object = true;
      DummyObj_C_Run = (C_Run)New_nofields().Obj;
      // Writes made through NoneObj_C_Run.Write land on DummyObj_C_Run, so the shared none
      // object's own fields keep their values.
      NoneObj_C_Run.write = DummyObj_C_Run;
      // Do casts DO to Methods_C_Run, so Noneclass_C_Run must be assignable to that type for Do to
      // work on these two objects.
      NoneObj_C_Run.DO = new Noneclass_C_Run(NoneObj_C_Run);
      DummyObj_C_Run.DO = new Noneclass_C_Run(DummyObj_C_Run);
      }  //end of init_class_.....
   /// <summary>
   /// Returns C_Form_common's none object, one level up the class chain, while NONE_obj_instance
   /// returns this class's own none link.
   /// </summary>
   public override AL4_object NONE_base_obj() {return C_Form_common.NoneObj_C_Form_common;} 
   public override Ref_obj NONE_obj_instance() {return NoneObj_C_Run.hard_link;}
   /// <summary>
   /// Typed view of DO. It throws InvalidCastException if DO holds anything that is not a
   /// Methods_C_Run.
   /// </summary>
   new public Methods_C_Run Do {get{return((Methods_C_Run)DO);}}




    /// <summary>
    /// Returns the constant 15 for every C_Run, whatever the object's state.
    /// </summary>
    public override int RTTI_object_type() {
     return 15;}
    /// <summary>
    /// 87 matches cases 0 to 86 in each RTTI switch below, so valid indices run from 0 to 86.
    /// Adding a field means raising this count and adding a matching case to all seven switches:
    /// name, info, get_string and the four setters.
    /// </summary>
    public override int RTTI_object_field_count() {
     return 87;}
   /// <summary>
   /// Inherited fields come first (0 to 71) and this class's own fields last (72 to 86).
   /// Out-of-range indices such as 87 or -1 fall to default and return "". The name DATA appears at
   /// 66, 71 and 86, so names are not unique keys; an upward search by name stops at 66.
   /// </summary>
   public override string RTTI_object_field_name( int index) {
       switch (index) {
               
    // Case N means the same field in every RTTI method. Inserting a field in the middle shifts
    // every later index in all seven switches together.
    case 0: return "Alias";
    
    case 1: return "Child";
    
    case 2: return "Handle";
    
    case 3: return "Screen_";
    
    case 4: return "in_construct";
    
    case 5: return "local_window_handle";
    
    case 6: return "local_caption";
    
    case 7: return "No_frame";
    
    case 8: return "No_borders";
    
    case 9: return "Custom_colors";
    
    case 10: return "Custom_foreground";
    
    case 11: return "Custom_background";
    
    case 12: return "local_form_bounds";
    
    case 13: return "want_width";
    
    case 14: return "want_height";
    
    case 15: return "min_w";
    
    case 16: return "min_h";
    
    case 17: return "local_monitors";
    
    case 18: return "sender_";
    
    case 19: return "local_form_visible";
    
    case 20: return "reason_closing";
    
    case 21: return "Do_not_close";
    
    case 22: return "is_closed";
    
    case 23: return "Closed";
    
    case 24: return "current_modal_dialog_";
    
    case 25: return "menu_alias";
    
    case 26: return "tracking_menu_sel";
    
    case 27: return "columns";
    
    case 28: return "aliases";
    
    case 29: return "aligns";
    
    case 30: return "Current_column";
    
    case 31: return "Default_button";
    
    case 32: return "Cancel_button";
    
    case 33: return "r_vertical_wheel";
    
    case 34: return "Key";
    
    case 35: return "count_sel_change";
    
    case 36: return "any_change_handling";
    
    case 37: return "level_event";
    
    case 38: return "level_inc_on_event_kind";
    
    case 39: return "need_any_change";
    
    case 40: return "suspended_count";
    
    case 41: return "any_change_while_suspended";
    
    case 42: return "adjust_horizontal_controls";
    
    case 43: return "grayable";
    
    case 44: return "can_hide";
    
    case 45: return "Can_stop_long_operation";
    
    case 46: return "In_long_operation";
    
    case 47: return "how_to_handle";
    
    case 48: return "Current_event";
    
    case 49: return "Alias_current_event";
    
    case 50: return "stack_senders";
    
    case 51: return "stack_kinds";
    
    case 52: return "queue_events";
    
    case 53: return "handling_events";
    
    case 54: return "loaded_bounds";
    
    case 55: return "local_form_state";
    
    case 56: return "in_process_count";
    
    case 57: return "parent_form_";
    
    case 58: return "Ready";
    
    case 59: return "Answer";
    
    case 60: return "total_adj";
    
    case 61: return "last_c";
    
    case 62: return "anchoring";
    
    case 63: return "Ask_size";
    
    case 64: return "Ask_app_name";
    
    case 65: return "Ask_caption";
    
    // DATA at 66, 71 and 86 all refer to the one static DATA array of this class.
    // RTTI_object_info_field reports DATA.Count for each of them.
    case 66: return "DATA";
    
    case 67: return "Hint";
    
    case 68: return "on_wh";
    
    case 69: return "reactivate";
    
    case 70: return "timer_reactivate";
    
    case 71: return "DATA";
    
    // Start of this class's own fields, in declaration order, running to Application at 85.
    case 72: return "Label_1";
    
    case 73: return "Parameters";
    
    case 74: return "Button_cancel";
    
    case 75: return "Button_run";
    
    case 76: return "Label_2";
    
    case 77: return "Work_dir";
    
    case 78: return "Label_3";
    
    case 79: return "Browse";
    
    case 80: return "Dialog_dir";
    
    case 81: return "Paintbox_1";
    
    case 82: return "Paintbox_2";
    
    case 83: return "Run_as";
    
    case 84: return "Main_";
    
    case 85: return "Application";
    
    // 86 is the static DATA of this class. Any index beyond it, or any negative index, returns the
    // empty name.
    case 86: return "DATA";     default: return("");}}
   /// <summary>
   /// Returns a small integer for a field index and a query number What. Each case switches on
   /// What, with fixed answers for 0 to 3. What 4 gives the live element count for the list-valued
   /// fields and 0 otherwise. A What outside 0 to 4, or an index outside 0 to 86, returns 0. For
   /// example, index 27 (columns) answers 1 for What 1 and F_columns.Count for What 4, while index
   /// 2 (Handle) answers 0 to both.
   /// </summary>
   public override int RTTI_object_info_field( int index, int What) {
      switch (index) {
               
    case 0:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    // Child is list-valued: What 1 answers 1 and What 4 reads F_Child.Count at call time, so the
    // answer follows later additions and removals. The same pattern holds at 17, 27 to 29, 43, 44
    // and 50 to 53.
    case 1:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return F_Child.Count; 
                 default : return 0; }
                 
    case 2:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 3:
             switch (What) { 
                 case 0 : return 68; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 4:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 5:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 6:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 7:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 8:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 9:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 10:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 11:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 12:
             switch (What) { 
                 case 0 : return 263; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 13:
             switch (What) { 
                 case 0 : return 4; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 14:
             switch (What) { 
                 case 0 : return 4; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 15:
             switch (What) { 
                 case 0 : return 4; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 16:
             switch (What) { 
                 case 0 : return 4; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    // local_monitors answers 263 for What 0, the same as local_form_bounds at 12, but only this
    // one answers 1 for What 1 and gives a live count for What 4.
    case 17:
             switch (What) { 
                 case 0 : return 263; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_local_monitors.Count; 
                 default : return 0; }
                 
    case 18:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 19:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 20:
             switch (What) { 
                 case 0 : return 231; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 21:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 22:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 23:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 24:
             switch (What) { 
                 case 0 : return 70; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 25:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 26:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 27:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_columns.Count; 
                 default : return 0; }
                 
    case 28:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_aliases.Count; 
                 default : return 0; }
                 
    case 29:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_aligns.Count; 
                 default : return 0; }
                 
    case 30:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 31:
             switch (What) { 
                 case 0 : return 77; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 32:
             switch (What) { 
                 case 0 : return 77; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 33:
             switch (What) { 
                 case 0 : return 4; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 34:
             switch (What) { 
                 case 0 : return 240; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 35:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 36:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 37:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 38:
             switch (What) { 
                 case 0 : return 237; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 39:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 40:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 41:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 42:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 43:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_grayable.Count; 
                 default : return 0; }
                 
    case 44:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_can_hide.Count; 
                 default : return 0; }
                 
    case 45:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 46:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 47:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 48:
             switch (What) { 
                 case 0 : return 237; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 49:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 50:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_stack_senders.Count; 
                 default : return 0; }
                 
    case 51:
             switch (What) { 
                 case 0 : return 237; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_stack_kinds.Count; 
                 default : return 0; }
                 
    case 52:
             switch (What) { 
                 case 0 : return 241; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_queue_events.Count; 
                 default : return 0; }
                 
    case 53:
             switch (What) { 
                 case 0 : return 241; 
                 case 1 : return 1; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return F_handling_events.Count; 
                 default : return 0; }
                 
    case 54:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 55:
             switch (What) { 
                 case 0 : return 238; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 56:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 57:
             switch (What) { 
                 case 0 : return 70; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 58:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 59:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 60:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 61:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 62:
             switch (What) { 
                 case 0 : return 3; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 63:
             switch (What) { 
                 case 0 : return 262; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 64:
             switch (What) { 
                 case 0 : return 179; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 65:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    // The DATA entries 66, 71 and 86 are the only ones that answer 1 for What 2. What 4 reads the
    // static DATA.Count, which is the same for every instance.
    case 66:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 1; 
                 case 2 : return 1; 
                 case 3 : return 1; 
                 case 4 : return DATA.Count; 
                 default : return 0; }
                 
    case 67:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 68:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 69:
             switch (What) { 
                 case 0 : return 75; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 70:
             switch (What) { 
                 case 0 : return 93; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 0; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 71:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 1; 
                 case 2 : return 1; 
                 case 3 : return 1; 
                 case 4 : return DATA.Count; 
                 default : return 0; }
                 
    case 72:
             switch (What) { 
                 case 0 : return 76; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 73:
             switch (What) { 
                 case 0 : return 81; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 74:
             switch (What) { 
                 case 0 : return 77; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 75:
             switch (What) { 
                 case 0 : return 77; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 76:
             switch (What) { 
                 case 0 : return 76; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 77:
             switch (What) { 
                 case 0 : return 79; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 78:
             switch (What) { 
                 case 0 : return 76; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 79:
             switch (What) { 
                 case 0 : return 77; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 80:
             switch (What) { 
                 case 0 : return 92; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 81:
             switch (What) { 
                 case 0 : return 85; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 82:
             switch (What) { 
                 case 0 : return 85; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 83:
             switch (What) { 
                 case 0 : return 78; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    case 84:
             switch (What) { 
                 case 0 : return 6; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    // Application answers 1 for What 3 but, being a single string, gives 0 for What 1 and What 4.
    case 85:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 0; 
                 case 2 : return 0; 
                 case 3 : return 1; 
                 case 4 : return 0; 
                 default : return 0; }
                 
    // Gives the same answers as 66 and 71, since all three read the one static DATA.
    case 86:
             switch (What) { 
                 case 0 : return 5; 
                 case 1 : return 1; 
                 case 2 : return 1; 
                 case 3 : return 1; 
                 case 4 : return DATA.Count; 
                 default : return 0; }
                  } return (0);}
   /// <summary>
   /// Returns the current value for ten indices: 0, 6, 25, 30, 47, 49, 59, 65, 67 and 85. Every
   /// other index returns "", including non-string fields, DATA entries and out-of-range indices,
   /// so an empty result alone does not tell an empty string field from any other index. A field
   /// set to null through RTTI_object_set_string comes back as null.
   /// </summary>
   public override string RTTI_object_get_string (int index, int Index_in_array) {
      switch (index) {
               
    case 0: return (F_Alias);
    
    case 1: return ("");
    
    case 2: return ("");
    
    case 3: return ("");
    
    case 4: return ("");
    
    case 5: return ("");
    
    case 6: return (F_local_caption);
    
    case 7: return ("");
    
    case 8: return ("");
    
    case 9: return ("");
    
    case 10: return ("");
    
    case 11: return ("");
    
    case 12: return ("");
    
    case 13: return ("");
    
    case 14: return ("");
    
    case 15: return ("");
    
    case 16: return ("");
    
    case 17: return ("");
    
    case 18: return ("");
    
    case 19: return ("");
    
    case 20: return ("");
    
    case 21: return ("");
    
    case 22: return ("");
    
    case 23: return ("");
    
    case 24: return ("");
    
    case 25: return (F_menu_alias);
    
    case 26: return ("");
    
    case 27: return ("");
    
    case 28: return ("");
    
    case 29: return ("");
    
    case 30: return (F_Current_column);
    
    case 31: return ("");
    
    case 32: return ("");
    
    case 33: return ("");
    
    case 34: return ("");
    
    case 35: return ("");
    
    case 36: return ("");
    
    case 37: return ("");
    
    case 38: return ("");
    
    case 39: return ("");
    
    case 40: return ("");
    
    case 41: return ("");
    
    case 42: return ("");
    
    case 43: return ("");
    
    case 44: return ("");
    
    case 45: return ("");
    
    case 46: return ("");
    
    // how_to_handle returns the whole stored string, whether that is the value set by
    // Do_init_fields_simple or one written later through index 47.
    case 47: return (F_how_to_handle);
    
    case 48: return ("");
    
    case 49: return (F_Alias_current_event);
    
    case 50: return ("");
    
    case 51: return ("");
    
    case 52: return ("");
    
    case 53: return ("");
    
    case 54: return ("");
    
    case 55: return ("");
    
    case 56: return ("");
    
    case 57: return ("");
    
    case 58: return ("");
    
    case 59: return (F_Answer);
    
    case 60: return ("");
    
    case 61: return ("");
    
    case 62: return ("");
    
    case 63: return ("");
    
    case 64: return ("");
    
    case 65: return (F_Ask_caption);
    
    case 66: return ("");
    
    case 67: return (F_Hint);
    
    case 68: return ("");
    
    case 69: return ("");
    
    case 70: return ("");
    
    case 71: return ("");
    
    case 72: return ("");
    
    case 73: return ("");
    
    case 74: return ("");
    
    case 75: return ("");
    
    case 76: return ("");
    
    case 77: return ("");
    
    case 78: return ("");
    
    case 79: return ("");
    
    case 80: return ("");
    
    case 81: return ("");
    
    case 82: return ("");
    
    case 83: return ("");
    
    case 84: return ("");
    
    // Returns whatever RTTI_object_set_string last stored at index 85, or "" from the reset.
    case 85: return (F_Application);
    
    case 86: return ("");     default: return("");}}
   /// <summary>
   /// Stores Value into one of seventeen bool fields and returns true: 4, 7, 8, 9, 19, 21, 22, 23,
   /// 26, 36, 39, 41, 42, 45, 54, 58 and 64. Any other index, including out-of-range ones, returns
   /// false and changes nothing. The assignment is direct and calls no other method.
   /// </summary>
   public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)  {
      switch (index) {
         
    case 0: { 
              return false;}
         
    case 1: { 
              return false;}
         
    case 2: { 
              return false;}
         
    case 3: { 
              return false;}
         
    // in_construct can be set here even though Do_init_fields_simple resets it to false. A later
    // reset overwrites whatever was set through this index.
    case 4: { F_in_construct  =  Value; 
              return true;
 }
         
    case 5: { 
              return false;}
         
    case 6: { 
              return false;}
         
    case 7: { F_No_frame  =  Value; 
              return true;
 }
         
    case 8: { F_No_borders  =  Value; 
              return true;
 }
         
    case 9: { F_Custom_colors  =  Value; 
              return true;
 }
         
    case 10: { 
              return false;}
         
    case 11: { 
              return false;}
         
    case 12: { 
              return false;}
         
    case 13: { 
              return false;}
         
    case 14: { 
              return false;}
         
    case 15: { 
              return false;}
         
    case 16: { 
              return false;}
         
    case 17: { 
              return false;}
         
    case 18: { 
              return false;}
         
    // local_form_visible is only assigned; nothing here calls into code that shows or hides a
    // window.
    case 19: { F_local_form_visible  =  Value; 
              return true;
 }
         
    case 20: { 
              return false;}
         
    case 21: { F_Do_not_close  =  Value; 
              return true;
 }
         
    case 22: { F_is_closed  =  Value; 
              return true;
 }
         
    case 23: { F_Closed  =  Value; 
              return true;
 }
         
    case 24: { 
              return false;}
         
    case 25: { 
              return false;}
         
    case 26: { F_tracking_menu_sel  =  Value; 
              return true;
 }
         
    case 27: { 
              return false;}
         
    case 28: { 
              return false;}
         
    case 29: { 
              return false;}
         
    case 30: { 
              return false;}
         
    case 31: { 
              return false;}
         
    case 32: { 
              return false;}
         
    case 33: { 
              return false;}
         
    case 34: { 
              return false;}
         
    case 35: { 
              return false;}
         
    case 36: { F_any_change_handling  =  Value; 
              return true;
 }
         
    case 37: { 
              return false;}
         
    case 38: { 
              return false;}
         
    case 39: { F_need_any_change  =  Value; 
              return true;
 }
         
    case 40: { 
              return false;}
         
    case 41: { F_any_change_while_suspended  =  Value; 
              return true;
 }
         
    case 42: { F_adjust_horizontal_controls  =  Value; 
              return true;
 }
         
    case 43: { 
              return false;}
         
    case 44: { 
              return false;}
         
    case 45: { F_Can_stop_long_operation  =  Value; 
              return true;
 }
         
    case 46: { 
              return false;}
         
    case 47: { 
              return false;}
         
    case 48: { 
              return false;}
         
    case 49: { 
              return false;}
         
    case 50: { 
              return false;}
         
    case 51: { 
              return false;}
         
    case 52: { 
              return false;}
         
    case 53: { 
              return false;}
         
    case 54: { F_loaded_bounds  =  Value; 
              return true;
 }
         
    case 55: { 
              return false;}
         
    case 56: { 
              return false;}
         
    case 57: { 
              return false;}
         
    // Ready is assigned directly, so setting it by index does not go through any method of Do.
    case 58: { F_Ready  =  Value; 
              return true;
 }
         
    case 59: { 
              return false;}
         
    case 60: { 
              return false;}
         
    case 61: { 
              return false;}
         
    case 62: { 
              return false;}
         
    case 63: { 
              return false;}
         
    case 64: { F_Ask_app_name  =  Value; 
              return true;
 }
         
    case 65: { 
              return false;}
         
    case 66: { 
              return false;}
         
    case 67: { 
              return false;}
         
    case 68: { 
              return false;}
         
    case 69: { 
              return false;}
         
    case 70: { 
              return false;}
         
    case 71: { 
              return false;}
         
    case 72: { 
              return false;}
         
    case 73: { 
              return false;}
         
    case 74: { 
              return false;}
         
    case 75: { 
              return false;}
         
    case 76: { 
              return false;}
         
    case 77: { 
              return false;}
         
    case 78: { 
              return false;}
         
    case 79: { 
              return false;}
         
    case 80: { 
              return false;}
         
    case 81: { 
              return false;}
         
    case 82: { 
              return false;}
         
    case 83: { 
              return false;}
         
    case 84: { 
              return false;}
         
    case 85: { 
              return false;}
         
    case 86: { 
              return false;}
         // Unknown indices end here with false, the same answer as known fields that are not bool.
         default: return(false);}}
   /// <summary>
   /// Takes a long for every integer field. Fifteen indices accept it: 2, 5, 10, 11, 20, 35, 37,
   /// 38, 40, 46, 48, 55, 56, 60 and 62; the rest return false. At 20, 38, 48 and 55 the value is
   /// cast to byte. In the default unchecked context, this keeps the low 8 bits: 300 stores 44 (300
   /// − 256), −1 stores 255, and true is still returned.
   /// </summary>
   public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)  {
      switch (index) {
               
    case 0: { 
              return false;}
         
    case 1: { 
              return false;}
         
    // Handle and local_window_handle at 5 take the full long with no range check.
    case 2: { F_Handle  =  Value; 
              return true;
 }
         
    case 3: { 
              return false;}
         
    case 4: { 
              return false;}
         
    case 5: { F_local_window_handle  =  Value; 
              return true;
 }
         
    case 6: { 
              return false;}
         
    case 7: { 
              return false;}
         
    case 8: { 
              return false;}
         
    case 9: { 
              return false;}
         
    case 10: { F_Custom_foreground  =  Value; 
              return true;
 }
         
    case 11: { F_Custom_background  =  Value; 
              return true;
 }
         
    case 12: { 
              return false;}
         
    case 13: { 
              return false;}
         
    case 14: { 
              return false;}
         
    case 15: { 
              return false;}
         
    case 16: { 
              return false;}
         
    case 17: { 
              return false;}
         
    case 18: { 
              return false;}
         
    case 19: { 
              return false;}
         
    // reason_closing gets (byte)Value, so, for example, 256 stores 0 and true is still returned.
    // Callers that need the stored value must pass 0 to 255.
    case 20: { F_reason_closing  =  (byte)(Value); 
              return true;
 }
         
    case 21: { 
              return false;}
         
    case 22: { 
              return false;}
         
    case 23: { 
              return false;}
         
    case 24: { 
              return false;}
         
    case 25: { 
              return false;}
         
    case 26: { 
              return false;}
         
    case 27: { 
              return false;}
         
    case 28: { 
              return false;}
         
    case 29: { 
              return false;}
         
    case 30: { 
              return false;}
         
    case 31: { 
              return false;}
         
    case 32: { 
              return false;}
         
    case 33: { 
              return false;}
         
    case 34: { 
              return false;}
         
    // count_sel_change, level_event at 37 and suspended_count at 40 accept any long, negative
    // values included.
    case 35: { F_count_sel_change  =  Value; 
              return true;
 }
         
    case 36: { 
              return false;}
         
    case 37: { F_level_event  =  Value; 
              return true;
 }
         
    case 38: { F_level_inc_on_event_kind  =  (byte)(Value); 
              return true;
 }
         
    case 39: { 
              return false;}
         
    case 40: { F_suspended_count  =  Value; 
              return true;
 }
         
    case 41: { 
              return false;}
         
    case 42: { 
              return false;}
         
    case 43: { 
              return false;}
         
    case 44: { 
              return false;}
         
    case 45: { 
              return false;}
         
    // In_long_operation is set as an integer here, while Can_stop_long_operation at 45 goes
    // through RTTI_object_set_bool. They are separate fields with separate setters.
    case 46: { F_In_long_operation  =  Value; 
              return true;
 }
         
    case 47: { 
              return false;}
         
    case 48: { F_Current_event  =  (byte)(Value); 
              return true;
 }
         
    case 49: { 
              return false;}
         
    case 50: { 
              return false;}
         
    case 51: { 
              return false;}
         
    case 52: { 
              return false;}
         
    case 53: { 
              return false;}
         
    case 54: { 
              return false;}
         
    // local_form_state also goes through a byte cast, so a value like 258 is stored as 2.
    case 55: { F_local_form_state  =  (byte)(Value); 
              return true;
 }
         
    case 56: { F_in_process_count  =  Value; 
              return true;
 }
         
    case 57: { 
              return false;}
         
    case 58: { 
              return false;}
         
    case 59: { 
              return false;}
         
    case 60: { F_total_adj  =  Value; 
              return true;
 }
         
    case 61: { 
              return false;}
         
    case 62: { F_anchoring  =  Value; 
              return true;
 }
         
    case 63: { 
              return false;}
         
    case 64: { 
              return false;}
         
    case 65: { 
              return false;}
         
    case 66: { 
              return false;}
         
    case 67: { 
              return false;}
         
    case 68: { 
              return false;}
         
    case 69: { 
              return false;}
         
    case 70: { 
              return false;}
         
    case 71: { 
              return false;}
         
    case 72: { 
              return false;}
         
    case 73: { 
              return false;}
         
    case 74: { 
              return false;}
         
    case 75: { 
              return false;}
         
    case 76: { 
              return false;}
         
    case 77: { 
              return false;}
         
    case 78: { 
              return false;}
         
    case 79: { 
              return false;}
         
    case 80: { 
              return false;}
         
    case 81: { 
              return false;}
         
    case 82: { 
              return false;}
         
    case 83: { 
              return false;}
         
    case 84: { 
              return false;}
         
    case 85: { 
              return false;}
         
    case 86: { 
              return false;}
         // Unknown indices and non-integer fields both return false here.
         default: return(false);}}
   /// <summary>
   /// Five indices accept a double: 13 to 16 (want_width, want_height, min_w, min_h) and 33
   /// (r_vertical_wheel). The value is stored as given, so NaN or negative numbers are not turned
   /// away here.
   /// </summary>
   public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)  {
      switch (index) {
               
    case 0: { 
              return false;}
         
    case 1: { 
              return false;}
         
    case 2: { 
              return false;}
         
    case 3: { 
              return false;}
         
    case 4: { 
              return false;}
         
    case 5: { 
              return false;}
         
    case 6: { 
              return false;}
         
    case 7: { 
              return false;}
         
    case 8: { 
              return false;}
         
    case 9: { 
              return false;}
         
    case 10: { 
              return false;}
         
    case 11: { 
              return false;}
         
    case 12: { 
              return false;}
         
    case 13: { F_want_width  =  Value; 
              return true;
 }
         
    case 14: { F_want_height  =  Value; 
              return true;
 }
         
    case 15: { F_min_w  =  Value; 
              return true;
 }
         
    case 16: { F_min_h  =  Value; 
              return true;
 }
         
    case 17: { 
              return false;}
         
    case 18: { 
              return false;}
         
    case 19: { 
              return false;}
         
    case 20: { 
              return false;}
         
    case 21: { 
              return false;}
         
    case 22: { 
              return false;}
         
    case 23: { 
              return false;}
         
    case 24: { 
              return false;}
         
    case 25: { 
              return false;}
         
    case 26: { 
              return false;}
         
    case 27: { 
              return false;}
         
    case 28: { 
              return false;}
         
    case 29: { 
              return false;}
         
    case 30: { 
              return false;}
         
    case 31: { 
              return false;}
         
    case 32: { 
              return false;}
         
    // r_vertical_wheel is the only real field outside the size group 13 to 16.
    case 33: { F_r_vertical_wheel  =  Value; 
              return true;
 }
         
    case 34: { 
              return false;}
         
    case 35: { 
              return false;}
         
    case 36: { 
              return false;}
         
    case 37: { 
              return false;}
         
    case 38: { 
              return false;}
         
    case 39: { 
              return false;}
         
    case 40: { 
              return false;}
         
    case 41: { 
              return false;}
         
    case 42: { 
              return false;}
         
    case 43: { 
              return false;}
         
    case 44: { 
              return false;}
         
    case 45: { 
              return false;}
         
    case 46: { 
              return false;}
         
    case 47: { 
              return false;}
         
    case 48: { 
              return false;}
         
    case 49: { 
              return false;}
         
    case 50: { 
              return false;}
         
    case 51: { 
              return false;}
         
    case 52: { 
              return false;}
         
    case 53: { 
              return false;}
         
    case 54: { 
              return false;}
         
    case 55: { 
              return false;}
         
    case 56: { 
              return false;}
         
    case 57: { 
              return false;}
         
    case 58: { 
              return false;}
         
    case 59: { 
              return false;}
         
    case 60: { 
              return false;}
         
    case 61: { 
              return false;}
         
    case 62: { 
              return false;}
         
    case 63: { 
              return false;}
         
    case 64: { 
              return false;}
         
    case 65: { 
              return false;}
         
    case 66: { 
              return false;}
         
    case 67: { 
              return false;}
         
    case 68: { 
              return false;}
         
    case 69: { 
              return false;}
         
    case 70: { 
              return false;}
         
    case 71: { 
              return false;}
         
    case 72: { 
              return false;}
         
    case 73: { 
              return false;}
         
    case 74: { 
              return false;}
         
    case 75: { 
              return false;}
         
    case 76: { 
              return false;}
         
    case 77: { 
              return false;}
         
    case 78: { 
              return false;}
         
    case 79: { 
              return false;}
         
    case 80: { 
              return false;}
         
    case 81: { 
              return false;}
         
    case 82: { 
              return false;}
         
    case 83: { 
              return false;}
         
    case 84: { 
              return false;}
         
    case 85: { 
              return false;}
         
    case 86: { 
              return false;}
         // Out-of-range indices return false without touching any field.
         default: return(false);}}
      
   /// <summary>
   /// Unlike the other setters, the accepting cases leave the switch with break and reach the final
   /// return true, while the refusing cases return false directly. A new accepting case needs break
   /// or return true to report success. The ten accepted indices match those that
   /// RTTI_object_get_string reads, so a value written here can be read back at the same index. A
   /// null Value is stored as given.
   /// </summary>
   public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)  {
      switch (index) {
               
    // break, not return, so success is reported by the return true after the switch.
    case 0: { F_Alias  =  Value; 
              break;
 }
         
    case 1: { 
              return false;}
         
    case 2: { 
              return false;}
         
    case 3: { 
              return false;}
         
    case 4: { 
              return false;}
         
    case 5: { 
              return false;}
         
    case 6: { F_local_caption  =  Value; 
              break;
 }
         
    case 7: { 
              return false;}
         
    case 8: { 
              return false;}
         
    case 9: { 
              return false;}
         
    case 10: { 
              return false;}
         
    case 11: { 
              return false;}
         
    case 12: { 
              return false;}
         
    case 13: { 
              return false;}
         
    case 14: { 
              return false;}
         
    case 15: { 
              return false;}
         
    case 16: { 
              return false;}
         
    case 17: { 
              return false;}
         
    case 18: { 
              return false;}
         
    case 19: { 
              return false;}
         
    case 20: { 
              return false;}
         
    case 21: { 
              return false;}
         
    case 22: { 
              return false;}
         
    case 23: { 
              return false;}
         
    case 24: { 
              return false;}
         
    case 25: { F_menu_alias  =  Value; 
              break;
 }
         
    case 26: { 
              return false;}
         
    case 27: { 
              return false;}
         
    case 28: { 
              return false;}
         
    case 29: { 
              return false;}
         
    case 30: { F_Current_column  =  Value; 
              break;
 }
         
    case 31: { 
              return false;}
         
    case 32: { 
              return false;}
         
    case 33: { 
              return false;}
         
    case 34: { 
              return false;}
         
    case 35: { 
              return false;}
         
    case 36: { 
              return false;}
         
    case 37: { 
              return false;}
         
    case 38: { 
              return false;}
         
    case 39: { 
              return false;}
         
    case 40: { 
              return false;}
         
    case 41: { 
              return false;}
         
    case 42: { 
              return false;}
         
    case 43: { 
              return false;}
         
    case 44: { 
              return false;}
         
    case 45: { 
              return false;}
         
    case 46: { 
              return false;}
         
    // Replaces how_to_handle on this object only; other objects keep the string they were given at
    // creation.
    case 47: { F_how_to_handle  =  Value; 
              break;
 }
         
    case 48: { 
              return false;}
         
    case 49: { F_Alias_current_event  =  Value; 
              break;
 }
         
    case 50: { 
              return false;}
         
    case 51: { 
              return false;}
         
    case 52: { 
              return false;}
         
    case 53: { 
              return false;}
         
    case 54: { 
              return false;}
         
    case 55: { 
              return false;}
         
    case 56: { 
              return false;}
         
    case 57: { 
              return false;}
         
    case 58: { 
              return false;}
         
    // Answer is stored as given, and RTTI_object_get_string index 59 returns it unchanged.
    case 59: { F_Answer  =  Value; 
              break;
 }
         
    case 60: { 
              return false;}
         
    case 61: { 
              return false;}
         
    case 62: { 
              return false;}
         
    case 63: { 
              return false;}
         
    case 64: { 
              return false;}
         
    case 65: { F_Ask_caption  =  Value; 
              break;
 }
         
    case 66: { 
              return false;}
         
    case 67: { F_Hint  =  Value; 
              break;
 }
         
    case 68: { 
              return false;}
         
    case 69: { 
              return false;}
         
    case 70: { 
              return false;}
         
    case 71: { 
              return false;}
         
    case 72: { 
              return false;}
         
    case 73: { 
              return false;}
         
    case 74: { 
              return false;}
         
    case 75: { 
              return false;}
         
    case 76: { 
              return false;}
         
    case 77: { 
              return false;}
         
    case 78: { 
              return false;}
         
    case 79: { 
              return false;}
         
    case 80: { 
              return false;}
         
    case 81: { 
              return false;}
         
    case 82: { 
              return false;}
         
    case 83: { 
              return false;}
         
    case 84: { 
              return false;}
         
    // Application is the only field declared in this class that this setter writes.
    case 85: { F_Application  =  Value; 
              break;
 }
         
    case 86: { 
              return false;}
         // Out-of-range indices return false here, before the trailing return true is reached.
         default: return(false);
          } return (true);}
   /// <summary>
   /// One static array shared by every instance and built when the class is first initialised. RTTI
   /// indices 66, 71 and 86 report its Count, while RTTI_object_get_string returns "" for them
   /// rather than any element.
   /// </summary>
   static public FixAStr DATA = new FixAStr(new string[]{"Hello"} );
   }

} // end of namespace EvviTor
