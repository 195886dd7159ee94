/*
 * Sound helper whose static methods pass beep, tone and audio-file requests straight to
 * C_System_functions, with no instance needed. The rest is the same object plumbing the other
 * classes use. It covers RTTI reporting of the single shared DATA array and creation with hard and
 * weak links. init_class_C_Sound builds the NONE and Dummy objects and gives them the
 * Noneclass_C_Sound method set, whose Erase does nothing.
 */
#pragma warning disable 162, 219, 414
namespace EvviTor
{
  using AL4;
  public class C_Sound : AL4_object
  {
    public static int First_localize_item_C_Sound = 0;
    #region String_field_names
    #endregion
    #region Fields

    public static C_Sound NoneObj_C_Sound;
    public static C_Sound DummyObj_C_Sound;
    #region Ordinary_fields

    #endregion
    #region Fix_Arrays

    /// <summary>
    /// Shared array reported as RTTI field 0. Its Count is returned for What 4.
    /// </summary>
    public static FixAStr DATA = new FixAStr(new string[] { "" });
    #endregion
    #endregion
    #region Virtuals

    /// <summary>
    /// Fixed type code for RTTI callers.
    /// </summary>
    public override int RTTI_object_type()
    {
      return 59;
    }

    public override int RTTI_object_field_count()
    {
      return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        case 0:
          return "DATA";
      }
      return "";
    }

    /// <summary>
    /// Only index 0 is known. For it, What 4 gives DATA's element count and What 0 to 3 give fixed
    /// constants; anything else gives 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        case 0:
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
    /// Every index returns an empty string.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return "";
      }
      return "";
    }

    /// <summary>
    /// All set methods return false for every index, so nothing is writable by index.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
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
      }
      return false;
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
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
      }
      return false;
    }
    #endregion
    #region Write_access_to_components_of_auto_var

    /// <summary>
    /// Write target: the object itself after New, or Dummy for the NONE object.
    /// </summary>
    public new C_Sound Write
    {
      get
      {
        return (C_Sound)write;
      }
      set { write = value; }
    }
    #endregion
    #region Constructors

    #region New_creation_methods

    /// <summary>
    /// Creates an instance, rebinds its method set to the weak link's object, and returns the hard
    /// link. Both init steps are empty because C_Sound declares no instance fields.
    /// </summary>
    public static Ref_obj New()
    {
      C_Sound Result = new C_Sound();
      Result.hard_link = new Ref_obj(Result, (int)links.hard_link);
      Result.weak_link = new Ref_obj(Result, (int)links.weak_link);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Sound Result)
    {
    }

    public static void Do_init_fields_not_simple(C_Sound Result)
    {
    }

    /// <summary>
    /// Variant of New with a NO_fields hard link and no field initialization. It is used for the
    /// NONE and Dummy objects.
    /// </summary>
    public static Ref_obj New_nofields()
    {
      C_Sound Result = new C_Sound();
      Result.hard_link = new Ref_obj(Result, (int)links.NO_fields);
      Result.weak_link = new Ref_obj(Result, (int)links.weak_link);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Same as New, then registers owner as the object's owner.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// Must run before NoneObj_C_Sound is used, including by NONE_obj_instance and by the THIS
    /// fallback in Methods_C_Sound.
    /// </summary>
    public static void init_class_C_Sound()
    {
      #region Simple_constructor_calls
      #endregion
      #region Class_constructor_calls
      NoneObj_C_Sound = (C_Sound)New_nofields().Obj;
      NoneObj_C_Sound.hard_link.Count = -1; //The only case for count be <0
      NoneObj_C_Sound.Is_NONE_object = true;
      DummyObj_C_Sound = (C_Sound)New_nofields().Obj;
      // Writes made through the NONE object's Write go to Dummy.
      NoneObj_C_Sound.write = DummyObj_C_Sound;

      NoneObj_C_Sound.DO = new Noneclass_C_Sound(NoneObj_C_Sound);
      DummyObj_C_Sound.DO = new Noneclass_C_Sound(DummyObj_C_Sound);
      #endregion
    }
    #endregion

    #endregion
    #region Access_to_NONE_obj
    /// <summary>
    /// Returns null: C_Sound derives straight from AL4_object, so there is no parent NONE object to
    /// return.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {
      return null;
    }

    public override Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Sound.hard_link;
    }
    #endregion
    #region Methods

    /// <summary>
    /// The cast holds for NONE and Dummy too, because Noneclass_C_Sound derives from
    /// Methods_C_Sound.
    /// </summary>
    public Methods_C_Sound Do
    {
      get
      {
        #region Early_execution_init
        #endregion
        return (Methods_C_Sound)DO;
      }
    }
    #endregion
    #region Constructor

    public C_Sound()
    {
      DO = new Methods_C_Sound(this);
    }
    #endregion

    /// <summary>
    /// Static, so it can be called without creating a C_Sound.
    /// </summary>
    public static void M_Beep()
    {
      C_System_functions.M_System_beep();
    }

    /// <summary>
    /// Frequency and duration are passed on unchanged.
    /// </summary>
    public static void M_Tone(long X_Freq, long X_Dur)
    {
      C_System_functions.M_System_tone_beep(X_Freq, X_Dur);
    }

    /// <summary>
    /// Passes 0 and -1 as the remaining arguments of M_Play_audiofile.
    /// </summary>
    public static void M_Play_sound(string X_File)
    {
      C_System_functions.M_Play_audiofile(X_File, 0, -1d);
    }

    /// <summary>
    /// Same call as M_Play_sound, except the second argument is 3 instead of 0.
    /// </summary>
    public static void M_Stop_sound(string X_File)
    {
      C_System_functions.M_Play_audiofile(X_File, 3, -1d);
    }
  }
  #region Noneclass
  /// <summary>
  /// Method set for the NONE and Dummy sound objects.
  /// </summary>
  public class Noneclass_C_Sound : Methods_C_Sound
  {
    #region None_constructor

    public Noneclass_C_Sound(C_Sound obj_this)
      : base(obj_this)
    {
    }
    #endregion

    #region Interfaced_methods
    public override void Erase()
    {
    }
    #endregion
  }
  #endregion
}
