/*
 * Sorting object, derived from C_Sorting, whose compare and swap hooks order the sessions held by
 * a linked C_Color_commander. New builds a working instance with hard and weak links and
 * initialized fields. New also reads C_Color_commander's NONE object, so that object must already
 * exist. init_class_C_Sort_sessions builds this class's NONE and Dummy objects, and their method
 * set makes compare and swap do nothing. The RTTI overrides describe four fields to generic code
 * by index but accept no writes.
 */
namespace EvviTor
{
  using AL4;
  public class C_Sort_sessions : C_Sorting
  {
    public static int First_localize_item_C_Sort_sessions = 0;
    #region String_field_names
    #endregion
    #region Fields

    public static C_Sort_sessions NoneObj_C_Sort_sessions;
    public static C_Sort_sessions DummyObj_C_Sort_sessions;
    #region Ordinary_fields

    /// <summary>
    /// Link to the commander whose session lists the compare and swap methods read and reorder. New
    /// sets it to the NONE commander's hard link, so it does not start null.
    /// </summary>
    public Ref_obj F_Color_commander_;
    #endregion
    #region Fix_Arrays

    /// <summary>
    /// Shared by every instance. RTTI lists it as fields 1 and 3 and returns its Count for What 4.
    /// </summary>
    public static FixAStr DATA = new FixAStr(new string[] { "" });
    #endregion
    #endregion
    #region Virtuals

    /// <summary>
    /// Fixed type code returned to RTTI callers.
    /// </summary>
    public override int RTTI_object_type()
    {
      return 12;
    }

    /// <summary>
    /// Four indexed fields: the inherited levels_stack at 0, Color_commander_ at 2, and DATA at
    /// both 1 and 3.
    /// </summary>
    public override int RTTI_object_field_count()
    {
      return 4;
    }

    /// <summary>
    /// Any index outside 0 to 3 yields an empty name.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        case 0:
          return "levels_stack";
        case 1:
          return "DATA";
        case 2:
          return "Color_commander_";
        case 3:
          return "DATA";
      }
      return "";
    }

    /// <summary>
    /// For each field index, What 4 returns the current element count of that field's array
    /// (levels_stack or DATA), while Color_commander_ gives 0. What 0 to 3 return fixed constants
    /// per field. Any unlisted index or What value falls through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        case 0:
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return F_levels_stack.Count;
          }
          break;
        case 1:
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 1;
            case 3:
              return 1;
            case 4:
              return DATA.Count;
          }
          break;
        case 2:
          switch (What)
          {
            case 0:
              return 6;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;
        case 3:
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 1;
            case 3:
              return 1;
            case 4:
              return DATA.Count;
          }
          break;
      }
      return 0;
    }

    /// <summary>
    /// No field is readable as a string: every index, listed or not, gives an empty string.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return "";
        case 1:
          return "";
        case 2:
          return "";
        case 3:
          return "";
      }
      return "";
    }

    /// <summary>
    /// All four set methods return false for every index, so generic code cannot write these fields
    /// by index.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
      }
      return false;
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
      }
      return false;
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
      }
      return false;
    }
    #endregion
    #region Write_access_to_components_of_auto_var

    /// <summary>
    /// Write target for this object. After New it is the object itself, but for the NONE object it
    /// is Dummy, so writes through NONE land on Dummy.
    /// </summary>
    public new C_Sort_sessions Write
    {
      get
      {
        return (C_Sort_sessions)write;
      }
      set { write = value; }
    }
    #endregion
    #region Constructors

    #region New_creation_methods

    /// <summary>
    /// Creates a usable instance and returns its hard link. The method set made by the constructor
    /// is rebound to the weak link's object before the fields are initialized.
    /// </summary>
    public static Ref_obj New()
    {
      C_Sort_sessions Result = new C_Sort_sessions();
      Result.hard_link = new Ref_obj(Result, (int)links.hard_link);
      Result.weak_link = new Ref_obj(Result, (int)links.weak_link);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    /// <summary>
    /// Empty, because this class adds no simple fields. As a hiding static method, it replaces the
    /// C_Sorting version when New calls it; it does not extend that version.
    /// </summary>
    public static new void Do_init_fields_simple(C_Sort_sessions Result)
    {
    }

    /// <summary>
    /// Gives levels_stack an empty list and points Color_commander_ at the NONE commander, so
    /// neither starts null. It reads C_Color_commander.NoneObj_C_Color_commander, which must
    /// already be built.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Sort_sessions Result)
    {
      Result.F_levels_stack = new DynAInt();
      Result.F_Color_commander_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
    }

    /// <summary>
    /// Like New, but marks the hard link as NO_fields and skips field initialization. It is used
    /// for the NONE and Dummy objects.
    /// </summary>
    public static Ref_obj New_nofields()
    {
      C_Sort_sessions Result = new C_Sort_sessions();
      Result.hard_link = new Ref_obj(Result, (int)links.NO_fields);
      Result.weak_link = new Ref_obj(Result, (int)links.weak_link);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Creates an instance with New, registers owner as its owner, and returns the same hard link.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// Builds this class's NONE and Dummy objects. NONE_obj_instance and the THIS fallback in
    /// Methods_C_Sort_sessions return NoneObj_C_Sort_sessions, so this must run before they are
    /// used.
    /// </summary>
    public static void init_class_C_Sort_sessions()
    {
      #region Simple_constructor_calls
      #endregion
      #region Class_constructor_calls
      NoneObj_C_Sort_sessions = (C_Sort_sessions)New_nofields().Obj;
      NoneObj_C_Sort_sessions.hard_link.Count = -1; //The only case for count be <0
      NoneObj_C_Sort_sessions.Is_NONE_object = true;
      DummyObj_C_Sort_sessions = (C_Sort_sessions)New_nofields().Obj;
      // Redirects NONE's write target to Dummy, so writes made through Write do not change the
      // NONE object's own fields.
      NoneObj_C_Sort_sessions.write = DummyObj_C_Sort_sessions;

      // Both objects swap their method set for Noneclass_C_Sort_sessions, whose compare and swap
      // do nothing.
      NoneObj_C_Sort_sessions.DO = new Noneclass_C_Sort_sessions(NoneObj_C_Sort_sessions);
      DummyObj_C_Sort_sessions.DO = new Noneclass_C_Sort_sessions(DummyObj_C_Sort_sessions);
      #endregion
    }
    #endregion

    #endregion
    #region Access_to_NONE_obj
    /// <summary>
    /// Returns the parent class's NONE object, NoneObj_C_Sorting.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {
      return NoneObj_C_Sorting;
    }

    public override Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Sort_sessions.hard_link;
    }
    #endregion
    #region Methods

    /// <summary>
    /// Typed view of DO. The cast also holds for NONE and Dummy, because Noneclass_C_Sort_sessions
    /// derives from Methods_C_Sort_sessions.
    /// </summary>
    public Methods_C_Sort_sessions Do
    {
      get
      {
        #region Early_execution_init
        #endregion
        return (Methods_C_Sort_sessions)DO;
      }
    }
    #endregion
    #region Constructor

    public C_Sort_sessions()
    {
      // Binds the method set to this object. New later sets This_obj again through the weak link.
      DO = new Methods_C_Sort_sessions(this);
    }
    #endregion

    static C_Sort_sessions()
    {
    }
  }
  #region Noneclass
  /// <summary>
  /// Method set for the NONE and Dummy sort objects.
  /// </summary>
  public class Noneclass_C_Sort_sessions : Methods_C_Sort_sessions
  {
    #region None_constructor

    public Noneclass_C_Sort_sessions(C_Sort_sessions obj_this)
      : base(obj_this)
    {
    }
    #endregion

    #region Interfaced_methods
    public override void Erase()
    {
    }

    /// <summary>
    /// Reports every pair as equal.
    /// </summary>
    public override long M_data_compare(long X_E1, long X_E2)
    {
      return 0;
    }

    /// <summary>
    /// Leaves both session lists untouched.
    /// </summary>
    public override void M_data_swap(long X_E1, long X_E2)
    {
    }
    #endregion
  }
  #endregion
}
