/*
 * Defines a progress-bar control, NONE method sets for progress controls and prototypes, and the
 * methods of a seeded pseudo-random generator. C_Progress exposes its 27 inherited and own fields
 * through index-based RTTI tables for names, type info, string reads and typed writes.
 * M_New_progress creates an instance, stores a weak link to its parent form, sets the alias and
 * runs CONSTRUCT. The Noneclass types turn each listed method into a no-op or a zero, empty or
 * false result, so NONE objects absorb calls. Methods_C_Random_soft seeds itself from the time of
 * day, keeps the generator state in the F_Seed structure and advances it on each M_Next.
 */
namespace EvviTor
{
    using AL4;

    public class C_Progress : C_Control
    {
        public static int First_localize_item_C_Progress;
        public static C_Progress NoneObj_C_Progress;
        public static C_Progress DummyObj_C_Progress;

        /// <summary>
        /// Range_min and Range_max are RTTI indices 24 and 25. Do_init_fields_simple sets both to
        /// 0, and RTTI_object_set_real can write them.
        /// </summary>
        public double F_Range_min;
        public double F_Range_max;
        /// <summary>
        /// This static hides the inherited DATA, so both RTTI entries named DATA (23 and 26) report
        /// this class's count.
        /// </summary>
        public static new FixAStr DATA;

        public override int  RTTI_object_type () {return 85;}
        public override int  RTTI_object_field_count () {return 27;}
        /// <summary>
        /// Indices 0 to 23 name the inherited fields and 24 to 26 the fields declared here. Every
        /// RTTI method below uses the same index, so any change of order must be made in all of
        /// them.
        /// </summary>
        public override string  RTTI_object_field_name (int  index)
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
                case 24: return "Range_min";
                case 25: return "Range_max";
                case 26: return "DATA";
            }
            return "";
        }
        /// <summary>
        /// Each field answers What 0 to 4; an unknown index or What falls through to 0. Only the
        /// two DATA entries return nonzero for What 1 and 2, and for What 4 they return DATA.Count.
        /// </summary>
        public override int  RTTI_object_info_field (int  index, int  What)
        {
            switch (index)
            {
                case 0: switch (What) { case 0: return 70; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 1: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 2: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 3: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 4: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 5: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 6: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 7: switch (What) { case 0: return 263; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 8: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 9: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 10: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 11: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 12: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 13: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 14: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 15: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 16: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 17: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 18: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 19: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 20: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 21: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 22: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 23: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
                case 24: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 25: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 26: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
            }
            return 0;
        }
        /// <summary>
        /// Only the five string fields can be read here. Every other index, including numeric and
        /// boolean fields, returns an empty string, and Index_in_array is ignored.
        /// </summary>
        public override string  RTTI_object_get_string (int  index, int  Index_in_array)
        {
            switch (index)
            {
                case 1: return F_Alias;
                case 3: return F_Parent_column;
                case 4: return F_local_caption;
                case 10: return F_local_font_face;
                case 12: return F_local_font_styles;
            }
            return "";
        }
        /// <summary>
        /// Each setter accepts only indices whose field has the matching type, stores the value and
        /// returns true. Any other index returns false and leaves the object unchanged, so Form_
        /// (0), local_bounds (7) and both DATA entries have no setter.
        /// </summary>
        public override bool  RTTI_object_set_bool (int  index, bool  Value, int  Index_in_array)
        {
            switch (index)
            {
                case 5: F_local_hidden = Value; return true;
                case 6: F_local_disabled = Value; return true;
                case 15: F_Can_anchor_bottom = Value; return true;
                case 16: F_Anchor_bottom = Value; return true;
                case 17: F_Wrap = Value; return true;
                case 20: F_Custom_background = Value; return true;
                case 21: F_stop_handling = Value; return true;
            }
            return false;
        }
        /// <summary>
        /// Takes a long and stores it into the long fields: handle, the foreground and background
        /// values, and debug_suspend.
        /// </summary>
        public override bool  RTTI_object_set_int (int  index, long  Value, int  Index_in_array)
        {
            switch (index)
            {
                case 2: F_Handle = Value; return true;
                case 8: F_local_foreground = Value; return true;
                case 9: F_local_background = Value; return true;
                case 18: F_Foreground = Value; return true;
                case 19: F_Background = Value; return true;
                case 22: F_debug_suspend = Value; return true;
            }
            return false;
        }
        /// <summary>
        /// For example, set_real(24, 10.0, 0) stores 10 in Range_min and returns true, while
        /// set_real(2, ...) returns false because Handle is written through the integer setter.
        /// </summary>
        public override bool  RTTI_object_set_real (int  index, double  Value, int  Index_in_array)
        {
            switch (index)
            {
                case 11: F_local_font_size = Value; return true;
                case 13: F_last_set_w = Value; return true;
                case 14: F_last_set_h = Value; return true;
                case 24: F_Range_min = Value; return true;
                case 25: F_Range_max = Value; return true;
            }
            return false;
        }
        public override bool  RTTI_object_set_string (int  index, string  Value, int  Index_in_array)
        {
            switch (index)
            {
                case 1: F_Alias = Value; return true;
                case 3: F_Parent_column = Value; return true;
                case 4: F_local_caption = Value; return true;
                case 10: F_local_font_face = Value; return true;
                case 12: F_local_font_styles = Value; return true;
            }
            return false;
        }
        public new C_Progress Write {get {return (C_Progress)this.write;} set {this.write = value;}}
        /// <summary>
        /// Uses the same order as the other classes: links first, Write pointed at itself, methods
        /// bound through the weak link, then the field defaults.
        /// </summary>
        public static Ref_obj New  ()
        {
            C_Progress Result = new C_Progress();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        } /*C_Progress.New*/
        /// <summary>
        /// Every string starts empty and every number and flag starts at zero or false, except
        /// Foreground at -1 and Background at -2. These differ from the 0 given to local_foreground
        /// and local_background.
        /// </summary>
        public static void Do_init_fields_simple  (C_Progress Result)
        {
            Result.F_Alias = "";
            Result.F_Handle = 0L;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_foreground = 0L;
            Result.F_local_background = 0L;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0d;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0d;
            Result.F_last_set_h = 0d;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            Result.F_Foreground = -1L;
            Result.F_Background = -2L;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0L;
            Result.F_Range_min = 0.000d;
            Result.F_Range_max = 0.000d;
        } /*C_Progress.Do_init_fields_simple*/
        public static void Do_init_fields_not_simple  (C_Progress Result)
        {
            // Form_ starts as the C_Form NONE object rather than null, so it holds an object
            // before M_New_progress assigns a parent. local_bounds gets its own new rect
            // structure.
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_local_bounds = C_Geometry.St_rect.New();
        } /*C_Progress.Do_init_fields_not_simple*/
        public static Ref_obj New_nofields  ()
        {
            C_Progress Result = new C_Progress();
            // init_class_C_Progress uses this for the NONE and dummy objects, which skip the field
            // defaults.
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        } /*C_Progress.New_nofields*/
        public static Ref_obj New_owned  (Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        } /*C_Progress.New_owned*/
        public static void init_class_C_Progress  ()
        {
            // NONE gets hard count -1 and the NONE flag, and writes through its Write go to the
            // dummy. Both objects get Noneclass_C_Progress methods, so calls on them do nothing or
            // return 0.
            NoneObj_C_Progress = (C_Progress) New_nofields().Obj;
            NoneObj_C_Progress.hard_link.Count = -1;
            NoneObj_C_Progress.Is_NONE_object = true;
            DummyObj_C_Progress = (C_Progress) New_nofields().Obj;
            NoneObj_C_Progress.write = DummyObj_C_Progress;
            NoneObj_C_Progress.DO = new Noneclass_C_Progress(NoneObj_C_Progress);
            DummyObj_C_Progress.DO = new Noneclass_C_Progress(DummyObj_C_Progress);
        } /*C_Progress.Init_class_C_Progress*/
        public override AL4_object NONE_base_obj ()
        {
            // Names C_Control's NONE object as the base NONE, which C_Psd leaves null.
            return C_Control.NoneObj_C_Control;
        } /*C_Progress.NONE_base_obj*/
        public override Ref_obj NONE_obj_instance ()
        {
            return C_Progress.NoneObj_C_Progress.hard_link;
        } /*C_Progress.NONE_obj_instance*/
        public new Methods_C_Progress Do {get {return (Methods_C_Progress)this.DO;}}
        public C_Progress() {this.DO = new Methods_C_Progress(this);}
        /// <summary>
        /// Result begins as the NONE progress and is replaced by a new instance. The parent is
        /// stored with a weak assignment, and the alias is set before CONSTRUCT runs, so
        /// construction sees both. For example, M_New_progress(form, "bar") yields a control whose
        /// Form_ refers to form and whose Alias is "bar".
        /// </summary>
        public static Ref_obj M_New_progress  (Ref_obj X_Parent, string  X_Alias)
        {
            Ref_obj Result = C_Progress.NoneObj_C_Progress.hard_link;
            Object_assign_hard(ref Result, C_Progress.New().Obj);
            Object_assign_weak(ref ((C_Progress) Result.Obj.write).F_Form_, X_Parent.Obj);
            ((C_Progress) Result.Obj.write).F_Alias = X_Alias;
            ((C_Control) Result.Obj).Do.CONSTRUCT();
            return Result;
        } /*C_Progress.M_New_progress*/

        static C_Progress()
        {
            C_Progress.First_localize_item_C_Progress = 0;
            DATA = new FixAStr(new string[] {""});
        }
    } //end class C_Progress

    public class Noneclass_C_Progress : Methods_C_Progress
    {
        public Noneclass_C_Progress(C_Progress obj_this) : base(obj_this) { }
        public override void Erase  ()  {}
        /// <summary>
        /// On a NONE progress, reads return 0 and setters discard their values, so callers need not
        /// check for NONE first.
        /// </summary>
        public override void M_create_control ()  {}
        public override double M_Progress ()  {return 0;}
        public override void M_Set_progress  (double  X_Value)  {}
        public override double M_Maximum ()  {return 0;}
        public override void M_Set_maximum  (double  X_Value)  {}
        public override void M_Set_range  (double  X_From, double  X_To)  {}
    } // end class Noneclass_C_Progress

    /// <summary>
    /// Each override returns an empty string, false or 0, or does nothing, so a NONE prototype
    /// ignores input events, paints nothing and reports a count of 0.
    /// </summary>
    public class Noneclass_C_Prototype : Methods_C_Prototype
    {
        public Noneclass_C_Prototype(C_Prototype obj_this) : base(obj_this) { }
        public override void Erase  ()  {}
        public override string M_Class_name ()  {return "";}
        public override string M_Label ()  {return "";}
        public override string M_Path_fix ()  {return "";}
        public override bool M_Refresh ()  {return false;}
        public override void M_Is_changed ()  {}
        public override void M_Tick ()  {}
        public override string M_Level_up ()  {return "";}
        public override bool M_Keyboard ()  {return false;}
        public override bool M_Key_press ()  {return false;}
        public override void M_Mouse_down  (Ref_obj X_M, byte  X_B)  {}
        public override void M_Mouse_up  (Ref_obj X_M, byte  X_B)  {}
        public override void M_Mouse_move  (Ref_obj X_M)  {}
        public override bool M_Mouse_double_click  (Ref_obj X_M, byte  X_B)  {return false;}
        public override void M_Mouse_wheel  (double  X_Wheel)  {}
        public override void M_Menu_item  (string  X_Item)  {}
        public override void M_Scrolled ()  {}
        public override void M_Selection_change  (string  X_Alias)  {}
        public override bool M_Select_items  (string  X_Item)  {return false;}
        public override string M_S_selection ()  {return "";}
        public override string M_S_filters ()  {return "";}
        public override void M_Adjust ()  {}
        public override bool M_Virtual ()  {return false;}
        public override long M_Count ()  {return 0;}
        public override bool M_Show_filters ()  {return false;}
        public override bool M_Button_disabled  (string  X_Alias)  {return false;}
        public override void M_Paint_filters ()  {}
        public override double M_Paint_status ()  {return 0;}
        public override void M_Paint_content ()  {}
        public override void M_Paint_item  (string  X_Alias)  {}
        public override void M_Post_paint ()  {}
        public override void M_Get_line ()  {}
        public override void M_Before_paint_subitem ()  {}
    } // end class Noneclass_C_Prototype

    public class Methods_C_Random_soft : Methods_AL4_object
    {
        /// <summary>
        /// THIS falls back to the NONE generator when no instance is attached.
        /// </summary>
        public new C_Random_soft THIS => (C_Random_soft)this.This_obj ?? C_Random_soft.NoneObj_C_Random_soft;
        public Methods_C_Random_soft(C_Random_soft obj_this) { this.This_obj = obj_this; } public Methods_C_Random_soft() { }

        /// <summary>
        /// Stores a Clone of the given seed structure into F_Seed through the write target. It then
        /// calls Ref_dec_hard, the same assign-then-decrement pattern used after new objects
        /// elsewhere.
        /// </summary>
        public virtual void M_Set_seed  (Ref_obj X_Value)
        {
            Object_assign_hard(ref ((C_Random_soft) THIS.hard_link.Obj.write).F_Seed, ((Structure_any) X_Value.Obj).Clone().Obj);
            ((C_Random_soft) THIS.hard_link.Obj).F_Seed.Ref_dec_hard();
        } /*C_Random_soft.M_Set_seed*/
        /// <summary>
        /// Runs the base construction first, then seeds from the time of day and releases both
        /// local structures in finally.
        /// </summary>
        public override void CONSTRUCT ()
        {
            base.CONSTRUCT();
            Ref_obj T = C_Date_time.St_date_time.New();
            Ref_obj S = C_Random_soft.St_seed.New();
            try
            {
                Object_assign_hard(ref T, C_Date_time.M_Now().Obj); T.Ref_dec_hard();
                // f_Low becomes milliseconds since midnight; at 01:02:03.004 it is 4 + 3×1000 +
                // 2×60000 + 1×3600000 = 3723004. S can be discarded afterwards because M_Set_seed
                // stores a Clone rather than S itself.
                Object_assign_hard(ref S, C_Random_soft.St_seed.New().Obj);
                ((C_Random_soft.St_seed) S.Obj.write).f_Low = C_Date_time.M_Millisec(T) + C_Date_time.M_Second(T) * 1000L + C_Date_time.M_Minute(T) * 60000L + C_Date_time.M_Hour(T) * 3600000L;
                THIS.Do.M_Set_seed(S);
            }
            finally
            {
                T.Discard_struct();
                S.Discard_struct();
            } /*try*/
        } /*C_Random_soft.CONSTRUCT*/
        /// <summary>
        /// Passes the stored low and high seed words and X_Max to M_get_Next. It then writes
        /// M_get_Seed_low and M_get_Seed_high back into F_Seed, so each call continues from the
        /// previous state. F_Seed must already be set by CONSTRUCT or M_Set_seed, and the seed
        /// getters are read before any further M_get_Next call.
        /// </summary>
        public virtual long M_Next  (long X_Max)
        {
            long Result = 0L;
            Result = C_Random_soft.M_get_Next(((C_Random_soft.St_seed) ((C_Random_soft) THIS.hard_link.Obj).F_Seed.Obj).f_Low, ((C_Random_soft.St_seed) ((C_Random_soft) THIS.hard_link.Obj).F_Seed.Obj).f_High, X_Max);
            ((C_Random_soft.St_seed) ((C_Random_soft) THIS.hard_link.Obj).F_Seed.Obj.write).f_Low = C_Random_soft.M_get_Seed_low();
            ((C_Random_soft.St_seed) ((C_Random_soft) THIS.hard_link.Obj).F_Seed.Obj.write).f_High = C_Random_soft.M_get_Seed_high();
            return Result;
        } /*C_Random_soft.M_Next*/
        /// <summary>
        /// Draws twice: first a bound, from M_Next(999999) plus 1, then a pick with that bound, and
        /// divides pick by bound with Safe_div. For example, draws of 499999 and 125000 give Bound
        /// 500000 and a result of 0.25. Each call advances the seed twice.
        /// </summary>
        public virtual double M_Probable  ()
        {
            double Result = 0.000d;
            long Bound = 0L;
            double Pick = 0.000d;
            Bound = THIS.Do.M_Next(999999L) + 1L;
            Pick = THIS.Do.M_Next(Bound);
            Result = AL4_system.Safe_div(Pick, Bound);
            return Result;
        } /*C_Random_soft.M_Probable*/
        /// <summary>
        /// Discards the seed structure, then runs the base destructor.
        /// </summary>
        public override void DESTRUCT ()
        {
            try
            {
            }
            finally
            {
                THIS.F_Seed.Discard_struct();
                base.DESTRUCT();
            }
        }
    } // end class Methods_C_Random_soft
} // end namespace EvviTor
