// ##################################################################################################
// ##### Body file for Preview ######################################################################
// ##################################################################################################
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
  public class Methods_C_Preview : AL4.Methods_AL4_object
  {
     /// <summary>
     /// When no object is attached, every method works against NoneObj_C_Preview instead of failing
     /// on null.
     /// </summary>
     public C_Preview THIS { get {if (This_obj == null) return C_Preview.NoneObj_C_Preview; else return (C_Preview)This_obj; }}
     public Methods_C_Preview( C_Preview obj_this) {This_obj=obj_this;}
     public Methods_C_Preview() {}
     
     /// <summary>
     /// The default reports false. Noneclass_C_Preview also returns false.
     /// </summary>
     public virtual bool M_Ignore_size()
     {
       bool mR_res = false;

       


       return mR_res;
     }

     public virtual void M_Paint( Ref_obj X_C, Ref_obj X_Dest)
     {
       
     }

     /// <summary>
     /// Follows a chain of casts: this preview, its F_Main_ as a C_Color_commander, that
     /// commander's F_Editor as a C_Paint_table. It then asks the editor to invalidate F_Area. A
     /// cast throws InvalidCastException if a link holds another type. The None and Dummy previews
     /// override this with a no-op, so they never enter the chain with their uninitialized fields.
     /// </summary>
     public virtual void M_Invalidate()
     {
       ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.
         M_Invalidate_rect( ((C_Preview)THIS.hard_link.Obj).F_Area );
     }

     /// <summary>
     /// The result says whether the move was handled. The default leaves it false, so the caller
     /// sees every move as unhandled.
     /// </summary>
     public virtual bool M_Mouse_move( Ref_obj X_M, byte X_B)
     {
       bool mR_handled = false;

      
       return mR_handled;
     }

     /// <summary>
     /// Like M_Mouse_move, the default reports the press as not handled.
     /// </summary>
     public virtual bool M_Mouse_down( Ref_obj X_M, byte X_B)
     {
       bool mR_handled = false;

      
       return mR_handled;
     }

     public virtual void M_Mouse_up( Ref_obj X_M, byte X_B)
     {
     }

     public virtual void M_Mouse_double_click( Ref_obj X_M, byte X_B)
     {
     }

     public virtual void M_Timer_event()
     {
     }

     public override void DESTRUCT()
     {
       try
       {
       }
       finally
       {
         // F_Main_ is reset to the Color_commander None object through the weak-assignment helper,
         // not set to null.
         AL4.AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
         // The three struct fields are discarded before base.DESTRUCT runs, which keeps base
         // teardown last.
         THIS.F_Area.Discard_struct(); // struct
         THIS.F_Last_time.Discard_struct(); // struct
         THIS.F_Modified.Discard_struct(); // struct
         base.DESTRUCT();
       }
     }
  }

  public class C_Preview : AL4.AL4_object      // [AL4_undefined] type code: 32
  {
    public static int               First_localize_item_C_Preview; // Marks beginning of local static variables
    public static C_Preview             NoneObj_C_Preview;             // Special "null" object
    public static C_Preview             DummyObj_C_Preview;            // Special "zombie" object
    /// <summary>
    /// Starts at the Color_commander None object's hard link. M_Invalidate reaches the editor
    /// through it, so it must hold a C_Color_commander.
    /// </summary>
    public AL4.Ref_obj /* Color_commander */ F_Main_;
    public string                    F_Path = "";
    /// <summary>
    /// The rectangle that M_Invalidate passes to the editor. A fresh struct is made per object in
    /// Do_init_fields_not_simple and discarded in DESTRUCT.
    /// </summary>
    public AL4.Ref_obj /* St_rect */ F_Area;
    /// <summary>
    /// Writable through RTTI_object_set_real at index 3, the same as F_Size at index 7.
    /// </summary>
    public double                    F_Duration;
    /// <summary>
    /// Writable through RTTI_object_set_bool at index 4. F_Loaded uses index 8.
    /// </summary>
    public bool                      F_Is_preparing;
    /// <summary>
    /// Both date-time fields get a new struct in Do_init_fields_not_simple and are discarded in
    /// DESTRUCT.
    /// </summary>
    public AL4.Ref_obj  /* St_date_time */  F_Last_time;
    public AL4.Ref_obj  /* St_date_time */  F_Modified;
    public double                    F_Size;
    public bool                      F_Loaded;
    public static AL4.FixAStr        DATA;

    public override int RTTI_object_type() { return 32;}
    /// <summary>
    /// The count of 10 matches indices 0 to 9 in every RTTI switch below.
    /// </summary>
    public override int RTTI_object_field_count() { return 10; }

    public override string RTTI_object_field_name(int index)
    {
      switch (index) {
        default : return ""; 
        case 0: return "Main_"; 
        case 1: return "Path"; 
        case 2: return "Area"; 
        case 3: return "Duration"; 
        case 4: return "Is_preparing"; 
        case 5: return "Last_time"; 
        case 6: return "Modified"; 
        case 7: return "Size"; 
        case 8: return "Loaded"; 
        case 9: return "DATA"; 
      }
    }
    /// <summary>
    /// Fields of the same kind share the same What 0 code: Duration and Size, Is_preparing and
    /// Loaded, Last_time and Modified. Only DATA at index 9 reports nonzero for What 1 and 2 and a
    /// run-time count for What 4.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index) {
        default: return 0; 
        case 0 :
          switch (What) {
            default: return 0; 
            case 0: return 6; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 1 :
          switch (What) {
            default: return 0; 
            case 0: return 5; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 2 :
          switch (What) {
            default: return 0; 
            case 0: return 263; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 3 :
          switch (What) {
            default: return 0; 
            case 0: return 4; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 4 :
          switch (What) {
            default: return 0; 
            case 0: return 179; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 5 :
          switch (What) {
            default: return 0; 
            case 0: return 221; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 6 :
          switch (What) {
            default: return 0; 
            case 0: return 221; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 7 :
          switch (What) {
            default: return 0; 
            case 0: return 4; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 8 :
          switch (What) {
            default: return 0; 
            case 0: return 179; 
            case 1: return 0; 
            case 2: return 0; 
            case 3: return 1; 
            case 4: return 0; 
          }
        case 9 :
          switch (What) {
            default: return 0; 
            case 0: return 5; 
            case 1: return 1; 
            case 2: return 1; 
            case 3: return 1; 
            case 4: return DATA.Count; 
          }
      }
    }

    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index) {
        default : return ""; 
        case 0 : return ""; 
        // Path is the only field whose value is read back as a string. All others, including DATA,
        // yield an empty string.
        case 1 : return F_Path; 
        case 2 : return ""; 
        case 3 : return ""; 
        case 4 : return ""; 
        case 5 : return ""; 
        case 6 : return ""; 
        case 7 : return ""; 
        case 8 : return ""; 
        case 9 : return ""; 
      }
    }
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      // Only indices 4 and 8 accept a bool. For example, set_bool(8, true) sets F_Loaded and
      // returns true, while set_bool(3, true) changes nothing and returns false.
      switch (index) {
        default : return false; 
        case 0: return false; 
        case 1: return false; 
        case 2: return false; 
        case 3: return false; 
        case 4: F_Is_preparing = Value; return true; 
        case 5: return false; 
        case 6: return false; 
        case 7: return false; 
        case 8: F_Loaded = Value; return true; 
        case 9: return false; 
      }
    }
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      // No field takes an integer. Duration and Size are doubles, so they are written only through
      // RTTI_object_set_real.
      switch (index) {
        default : return false; 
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
      }
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      // Only index 3 (Duration) and index 7 (Size) take a real. Index_in_array is not used.
      switch (index) {
        default : return false; 
        case 0: return false; 
        case 1: return false; 
        case 2: return false; 
        case 3: F_Duration = Value; return true; 
        case 4: return false; 
        case 5: return false; 
        case 6: return false; 
        case 7: F_Size = Value; return true; 
        case 8: return false; 
        case 9: return false; 
      }
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      // Only index 1 (Path) takes a string. Every other index returns false without a change.
      switch (index) {
        default : return false; 
        case 0: return false; 
        case 1: F_Path = Value; return true;
        case 2: return false; 
        case 3: return false; 
        case 4: return false; 
        case 5: return false; 
        case 6: return false; 
        case 7: return false; 
        case 8: return false; 
        case 9: return false; 
      }
      return false;
    }

    /// <summary>
    /// Points at the object itself after New. For NoneObj_C_Preview it points at
    /// DummyObj_C_Preview.
    /// </summary>
    public C_Preview Write { get { return (C_Preview)write; } set { write = value; } }
    public static Ref_obj New()
    {
      // Builds both links and wires the method object to the weak link's object before any field
      // is set. It then fills scalars first and object references second.
      C_Preview work = new C_Preview();
      work.hard_link = new Ref_obj(work,0);
      work.weak_link = new Ref_obj(work,1);
      work.Write = work;
      work.Do.This_obj = work.weak_link.Obj;
      Do_init_fields_simple(work);
      Do_init_fields_not_simple(work);
      return work.hard_link; 
    }
    public static void Do_init_fields_simple(C_Preview Result)
    {
      // Resets all five scalar fields explicitly, even though the field declarations already give
      // the same starting values.
      Result.F_Path = "";
      Result.F_Duration = 0;
      Result.F_Is_preparing = false;
      Result.F_Size = 0;
      Result.F_Loaded = false;
    }
    public static void Do_init_fields_not_simple(C_Preview Result)
    {
      // New_nofields skips this step, so the None and Dummy previews keep null in F_Main_, F_Area,
      // F_Last_time and F_Modified.
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      Result.F_Area = C_Geometry.St_rect.New( );
      Result.F_Last_time = C_Date_time.St_date_time.New( );
      Result.F_Modified = C_Date_time.St_date_time.New( );
    }
    public static Ref_obj New_nofields()
    {
      C_Preview work = new C_Preview();
      // The hard link is built with 2 here, where New uses 0.
      work.hard_link = new Ref_obj(work,2);
      work.weak_link = new Ref_obj(work,1);
      work.Write = work;
      work.Do.This_obj = work.weak_link.Obj;
      return work.hard_link; 
    }
    public static Ref_obj New_owned( Ref_obj owner )
    {
      // Ownership is set only after full construction by New, so the owner receives an initialized
      // preview.
      Ref_obj my_object = New();
      my_object.Obj.Owned_by(owner);
      return my_object;
    }
    public static void init_class_C_Preview()
    {
      // The dummy must exist before the None object's write is redirected to it. The None object's
      // hard link count is set to -1 and its Is_NONE_object flag is raised.
      NoneObj_C_Preview = (C_Preview)New_nofields().Obj;
      NoneObj_C_Preview.hard_link.Count = -1;
      NoneObj_C_Preview.Is_NONE_object = true;
      DummyObj_C_Preview = (C_Preview)New_nofields().Obj;
      NoneObj_C_Preview.write = DummyObj_C_Preview;
      // Both special previews switch to Noneclass_C_Preview, so their method calls hit the no-op
      // overrides instead of touching null fields.
      NoneObj_C_Preview.DO = new Noneclass_C_Preview(NoneObj_C_Preview);
      DummyObj_C_Preview.DO = new Noneclass_C_Preview(DummyObj_C_Preview);
    }
    public override AL4.AL4_object NONE_base_obj() { return null; }
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return C_Preview.NoneObj_C_Preview.hard_link;
    }

    public Methods_C_Preview Do { get {return (Methods_C_Preview)DO;} }
    public C_Preview()
    {
      // Every regular instance starts with the base method object. init_class_C_Preview replaces
      // it only for the None and Dummy objects.
      DO = new Methods_C_Preview(this);
    }
    static C_Preview()
    {
      First_localize_item_C_Preview = 0;

      // DATA is a one-element string table reported as RTTI field 9. Its length feeds the What 4
      // answer for that field.
      DATA = new FixAStr(new string[1] { "" });
    }
  }

  /// <summary>
  /// Overrides every virtual method of Methods_C_Preview with a no-op or a false result. This keeps
  /// the None and Dummy previews, whose reference fields are null, away from M_Invalidate's cast
  /// chain and from painting.
  /// </summary>
  public class Noneclass_C_Preview : Methods_C_Preview  // class joining AL4 none_class with AL4 mother
  {
     public Noneclass_C_Preview( C_Preview obj_this) : base (obj_this) {}
     public override void Erase() {}
     public override bool M_Ignore_size() {return false;}
     public override void M_Paint(Ref_obj X_C, Ref_obj X_Dest ) {}
     public override void M_Invalidate() {}
     public override bool M_Mouse_move(Ref_obj X_M, byte X_B) {return false;}
     public override bool M_Mouse_down(Ref_obj X_M, byte X_B) {return false;}
     public override void M_Mouse_up(Ref_obj X_M, byte X_B) {}
     public override void M_Mouse_double_click(Ref_obj X_M, byte X_B) {}
     public override void M_Timer_event() {}
  }
}
