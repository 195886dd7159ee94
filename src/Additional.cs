/*
 * Wraps a configuration store for the AL4 object model. C_Config holds the area, path, name and
 * flags of one configuration, opens a numeric handle through AL4_configuration in CONSTRUCT and
 * releases it in DESTRUCT. Methods_C_Config gives typed reads and writes, and each one ends in a
 * static C_Config helper that passes that handle on. The typed getters and setters go through
 * THIS.Do, so a missing instance falls back to the shared none object, whose Noneclass_C_Config
 * methods return empty, zero or false. init_class_C_Config must run before any factory or fallback
 * reads NoneObj_C_Config, and Noneclass_C_Computer and Methods_C_Console are similar shells for
 * two other classes.
 */
namespace EvviTor;



using System;
using System.IO;
using AL4;
//--------------------------------------------------
public class Noneclass_C_Computer: Methods_C_Computer//DYN_interface//Net framework
{
  /// <summary>
  /// Binds the method set to obj_this through the base constructor. Every handler overridden below
  /// does nothing: void ones have empty bodies, and the others return false, an empty string or
  /// zero, so calls on an object using this class never act.
  /// </summary>
  public Noneclass_C_Computer(C_Computer obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()//object_base
  {
  }
  //----------------------------------------
  public override bool M_Show_filters()//object_base
  {
    // Returning false here, as every bool handler in this class does, reports that nothing was
    // shown or handled, so a caller that tests the result takes its not-handled path.
    return false;
  }
  //----------------------------------------
  public override string M_Label()//object_base
  {
    return "";
  }
  //----------------------------------------
  public override string M_Path_fix()//object_base
  {
    return "";
  }
  //----------------------------------------
  public override long M_Count()//object_base
  {
    return 0;
  }
  //----------------------------------------
  public override string M_time()//object_base
  {
    return "";
  }
  //----------------------------------------
  public override bool M_Refresh()//object_base
  {
    return false;
  }
  //----------------------------------------
  public override bool M_Virtual()//object_base
  {
    return false;
  }
  //----------------------------------------
  public override void M_Adjust()//object_base
  {
  }
  //----------------------------------------
  public override bool M_Button_disabled(string X_Alias)//object_base
  {
    return false;
  }
  //----------------------------------------
  public override void M_popup_menu()//object_base
  {
  }
  //----------------------------------------
  public override void M_Select_disk(string X_Path)//object_base
  {
  }
  //----------------------------------------
  public override bool M_Keyboard()//object_base
  {
    return false;
  }
  //----------------------------------------
  public override bool M_Key_press()//object_base
  {
    return false;
  }
  //----------------------------------------
  public override void M_Mouse_down(AL4.Ref_obj X_M,byte X_B)//object_base
  {
  }
  //----------------------------------------
  public override bool M_Mouse_double_click(AL4.Ref_obj X_M,byte X_B)//object_base
  {
    return false;
  }
  //----------------------------------------
  public override void M_Mouse_up(AL4.Ref_obj X_M,byte X_B)//object_base
  {
  }
  //----------------------------------------
  public override void M_Menu_item(string X_Item)//object_base
  {
  }
  //----------------------------------------
  public override void M_Mouse_wheel(double X_Wheel)//object_base
  {
  }
  //----------------------------------------
  public override void M_Paint_content()//object_base
  {
  }
  //----------------------------------------
  public override void M_Post_paint()//object_base
  {
  }
  //----------------------------------------
  public override bool M_Select_items(string X_Item)//object_base
  {
    return false;
  }
  //----------------------------------------
  public override double M_Paint_status()//object_base
  {
    // Zero is the neutral value for the double handler, matching the zero from M_Count and the
    // empty strings from M_Label, M_Path_fix and M_time.
    return 0;
  }
}
//--------------------------------------------------
public class Methods_C_Config : AL4.Methods_AL4_object
{
  /// <summary>
  /// Resolves the bound object for every method below. It returns the shared NoneObj_C_Config when
  /// This_obj is null, so calls on an unbound method set reach the none object's Noneclass_C_Config
  /// methods instead of throwing.
  /// </summary>
  public C_Config THIS
  {
    get {
      // NoneObj_C_Config is only set by init_class_C_Config; before that runs, this fallback
      // returns null and the caller's next member access throws a NullReferenceException.
      if (This_obj == null) return C_Config.NoneObj_C_Config;
      // The as cast yields null, not an exception, if This_obj holds an object of another type.
      return This_obj as  C_Config;
    }
  }
  /// <summary>
  /// Stores the target object directly; C_Config's constructor uses this overload, and New later
  /// overwrites This_obj with weak_link.Obj.
  /// </summary>
  public Methods_C_Config(C_Config obj_this):base()
  {
    This_obj=obj_this;
  }
  /// <summary>
  /// Leaves This_obj unset, so THIS resolves to the none object until This_obj is assigned.
  /// </summary>
  public Methods_C_Config():base()
  {
  }
  //----------------------------------------
  public override void CONSTRUCT()//object_base
  {
    // Base construction runs first. Can_create is then forced to true through the write target, so
    // M_new_configure_object always receives true for it, whatever the factory set. The area,
    // path, name and read flag are read back from hard_link.Obj and passed to
    // M_new_configure_object, whose result becomes F_Handle. The factories set these fields before
    // calling CONSTRUCT because they are read only here.
    base.CONSTRUCT();
    (THIS.hard_link.Obj.write as  C_Config).F_Can_create=true;
    (THIS.hard_link.Obj.write as  C_Config).F_Handle=C_Config.M_new_configure_object((THIS.hard_link.Obj as  C_Config).F_Area,(THIS.hard_link.Obj as  C_Config).F_Path,(THIS.hard_link.Obj as  C_Config).F_Name,(THIS.hard_link.Obj as  C_Config).F_Read,(THIS.hard_link.Obj as  C_Config).F_Can_create);
  }
  //----------------------------------------
  public override void DESTRUCT()//object_base
  {
    // The try/finally makes base.DESTRUCT run even when releasing the handle throws.
    try {
      // Releases the slot that CONSTRUCT opened; a handle outside the registry's range is ignored
      // there.
      C_Config.M_release_configure_object((THIS.hard_link.Obj as  C_Config).F_Handle);
    }
    finally {
      base.DESTRUCT();
    }
  }
  //----------------------------------------
  public virtual string M_Str(string X_Name)
  {
    // Reads with X_Set false, so the empty string passed as the new value is not stored. The call
    // goes through THIS.Do so an overriding method set, such as Noneclass_C_Config on the none
    // object, takes effect.
    string Result=null;
    //-
    try {
      Result=THIS.Do.M_Value_s(X_Name,"",false);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Set_s(string X_Name,string X_Value)
  {
    //-
    try {
      // The returned value is discarded; only the store side effect matters here.
      THIS.Do.M_Value_s(X_Name,X_Value,true);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual string M_Value_s(string X_Name,string X_New,bool X_Set)
  {
    string Result=null;
    //-
    try {
      // The handle is narrowed to int inside M_do_Value_s before it reaches
      // AL4_configuration.Value_string.
      Result=C_Config.M_do_Value_s((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name,X_New,X_Set);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual long M_Int(string X_Name)
  {
    long Result=0;
    //-
    try {
      // Passes zero as the unused new value, with X_Set false, and returns whatever M_Value_i
      // reads.
      Result=THIS.Do.M_Value_i(X_Name,0,false);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Set_i(string X_Name,long X_Value)
  {
    //-
    try {
      // Writes through M_Value_i with X_Set true. Values outside the int range wrap when
      // M_do_Value_i narrows them.
      THIS.Do.M_Value_i(X_Name,X_Value,true);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual string M_Binary(string X_Name)
  {
    string Result=null;
    //-
    try {
      // Has no set path; it only reads through AL4_configuration.Binary_get and returns the result
      // as a string.
      Result=C_Config.M_get_Binary((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual long M_Value_i(string X_Name,long X_New,bool X_Set)
  {
    long Result=0;
    //-
    try {
      // X_New is narrowed to int in M_do_Value_i. In the default unchecked context a value such as
      // 5000000000 becomes 705032704, because 5000000000 minus 4294967296 is 705032704.
      Result=C_Config.M_do_Value_i((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name,X_New,X_Set);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual bool M_Bool(string X_Name)
  {
    bool Result=false;
    //-
    try {
      // Reads with X_Set false; when the name is absent, M_Value_b answers with F_default_bool
      // rather than asking the store.
      Result=THIS.Do.M_Value_b(X_Name,false,false);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Set_b(string X_Name,bool X_Value)
  {
    //-
    try {
      // Goes through M_Value_b, which creates the value even when the name is not yet present.
      THIS.Do.M_Value_b(X_Name,X_Value,true);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Default_bool(bool X_Value)
  {
    //-
    try {
      (THIS.hard_link.Obj.write as  C_Config).F_default_bool=X_Value;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual bool M_Value_b(string X_Name,bool X_New,bool X_Set)
  {
    // Declared false, but every path below assigns Result before returning.
    bool Result=false;
    //-
    try {
      // The presence check decides where the answer comes from. An absent name yields the
      // per-object default, and a present name yields the stored value.
      if (!THIS.Do.M_Present(X_Name))
      {
        // For example, with F_default_bool true and the name missing, a read returns true without
        // touching the store.
        Result=(THIS.hard_link.Obj as  C_Config).F_default_bool;
        // Even when the name is missing, a set still writes X_New. The value returned for this
        // call is still the default, not X_New.
        if (X_Set)
        {
          // X_Set is passed as the literal true here because this branch only runs when X_Set is
          // true.
          C_Config.M_do_Value_bool((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name,X_New,true);
        }
      }
      else
      {
        // For a present name, read and optional write both go through one store call, and its
        // result is returned unchanged.
        Result=C_Config.M_do_Value_bool((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name,X_New,X_Set);
      }
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual double M_Real(string X_Name)
  {
    double Result=0;
    //-
    try {
      // Delegates to M_Value_r with X_Set false, so the zero passed as the new value is ignored.
      Result=THIS.Do.M_Value_r(X_Name,0,false);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Set_r(string X_Name,double X_New)
  {
    //-
    try {
      // Goes through M_Value_r, which reads the old text before writing the new value.
      THIS.Do.M_Value_r(X_Name,X_New,true);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual double M_Value_r(string X_Name,double X_New,bool X_Set)
  {
    double Result=0.0;
    string Local_1=null;
    //-
    try {
      // A real is kept as text. It is read with M_Str and converted afterwards, so it shares the
      // string store with M_Set_s.
      Local_1=THIS.Do.M_Str(X_Name);
      // The conversion runs on the text read before any write, so Result holds the previous value.
      Result=C_Mathematics.M_Real(Local_1);
      if (X_Set)
      {
        // Converts X_New to text with AL4_system.Str and stores it under the same name. A later
        // M_Real reads that text back.
        THIS.Do.M_Set_s(X_Name,AL4.AL4_system.Str(X_New));
      }
      // Returns the value read before the optional write. For example, if the stored text converts
      // to 1.5 and X_New is 2.0 with X_Set true, this returns 1.5 and leaves 2.0 stored.
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual bool M_Present(string X_Name)
  {
    bool Result=false;
    //-
    try {
      // M_Value_b uses this check to choose between the stored value and F_default_bool.
      Result=C_Config.M_is_Present((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name);
      return Result;
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_List_values(AL4.ArrayStr X_List)
  {
    //-
    try {
      // X_List is emptied first, so after the call it holds only the entries that Values_list
      // adds.
      X_List.Clear();
      C_Config.M_do_List_values((THIS.hard_link.Obj as  C_Config).F_Handle,X_List);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Delete_value(string X_Name)
  {
    //-
    try {
      // Passes the name straight to AL4_configuration.Value_delete with the narrowed handle.
      C_Config.M_do_Delete_value((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_List_subkeys(AL4.ArrayStr X_List)
  {
    //-
    try {
      // Unlike M_List_values, this method does not clear X_List before the call.
      C_Config.M_do_List_subkeys((THIS.hard_link.Obj as  C_Config).F_Handle,X_List);
    }
    finally {
    }
  }
  //----------------------------------------
  public virtual void M_Delete_subkey(string X_Name)
  {
    //-
    try {
      // Passes the subkey name straight to AL4_configuration.Subkey_delete.
      C_Config.M_do_Delete_subkey((THIS.hard_link.Obj as  C_Config).F_Handle,X_Name);
    }
    finally {
    }
  }
}
//--------------------------------------------------
public class C_Config : AL4.AL4_object//DYN_interface//Net framework
{
  public static int First_localize_item_C_Config;
  //----------------------------------------
  public static C_Config NoneObj_C_Config;
  //----------------------------------------
  public static C_Config DummyObj_C_Config;
  //----------------------------------------
  public static string[] Names_E_area= {"'USER'","'MACHINE'"};
  //----------------------------------------
  public long F_Handle;
  //----------------------------------------
  public byte F_Area;
  //----------------------------------------
  public bool F_Read;
  //----------------------------------------
  public bool F_Can_create;
  //----------------------------------------
  public bool F_default_bool;
  //----------------------------------------
  public static AL4.FixAStr DATA=new AL4.FixAStr( new string[] {""});
  /// <summary>
  /// Reports the fixed type code that the AL4 runtime type queries use for this class.
  /// </summary>
  public override int RTTI_object_type()
                                 {
                                   return 65;
                                 }
  /// <summary>
  /// The count of 8 matches field indexes 0 to 7 in the name, info, get and set switches below.
  /// Adding a field means extending every one of those switches and this count together.
  /// </summary>
  public override int RTTI_object_field_count()
                                      {
                                        return 8;
                                      }
  /// <summary>
  /// Maps a field index to its name. Any index outside 0 to 7 gets an empty string.
  /// </summary>
  public override string RTTI_object_field_name(int index)
                                        {
                                          switch (index)
                                          {
                                           //field <Handle> index
                                            case 0:
                                              return "Handle";
                                            //field <Name> index
                                            case 1:
                                              return "Name";
                                            //field <Area> index
                                            case 2:
                                              return "Area";
                                            //field <Path> index
                                            case 3:
                                              return "Path";
                                            //field <Read> index
                                            case 4:
                                              return "Read";
                                            //field <Can_create> index
                                            case 5:
                                              return "Can_create";
                                            //field <default_bool> index
                                            case 6:
                                              return "default_bool";
                                            //field <DATA> index
                                            case 7:
                                              return "DATA";
                                            default:
                                              // The empty name for an unknown index is how a
                                              // caller can tell it went past the last field.
                                              return "";
                                          }
                                        }
  /// <summary>
  /// Returns one numeric attribute of a field, chosen by What from 0 to 4 as the inline comments
  /// label them. An index or What outside those switches falls through to the final zero.
  /// </summary>
  public override int RTTI_object_info_field(int index,int What)
                                    {
                                      switch (index)
                                      {
                                       //field <Handle> index
                                        case 0:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 3;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <Name> index
                                        case 1:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 5;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <Area> index
                                        case 2:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 225;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <Path> index
                                        case 3:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 5;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <Read> index
                                        case 4:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 179;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <Can_create> index
                                        case 5:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 179;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <default_bool> index
                                        case 6:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 179;
                                            //info <dim_size> index
                                            case 1:
                                              return 0;
                                            //info <dim_count> index
                                            case 2:
                                              return 0;
                                            //info <constant> index
                                            case 3:
                                              // default_bool is the only field whose constant
                                              // entry is 0; every other field returns 1 for What
                                              // 3.
                                              return 0;
                                            //info <link> index
                                            case 4:
                                              return 0;
                                          }
                                          break;
                                        //field <DATA> index
                                        case 7:
                                          switch (What)
                                          {
                                            //info <type> index
                                            case 0:
                                              return 5;
                                            //info <dim_size> index
                                            case 1:
                                              return 1;
                                            //info <dim_count> index
                                            case 2:
                                              return 1;
                                            //info <constant> index
                                            case 3:
                                              return 1;
                                            //info <link> index
                                            case 4:
                                              // For the DATA entry, What 4 returns the live
                                              // element count of DATA instead of a fixed number.
                                              return DATA.Count;
                                          }
                                          break;
                                      }
                                      // Reached by break for an unknown What, and directly for an
                                      // unknown field index.
                                      return 0;
                                    }
  /// <summary>
  /// Only Name and Path give their real text. Every other field index, and any index out of range,
  /// gives an empty string. Index_in_array is not used.
  /// </summary>
  public override string RTTI_object_get_string(int index,int Index_in_array)
                                       {
                                         switch (index)
                                         {
                                          //field <Handle> index
                                           case 0:
                                             return "";
                                           //field <Name> index
                                           case 1:
                                             return F_Name;
                                           //field <Area> index
                                           case 2:
                                             return "";
                                           //field <Path> index
                                           case 3:
                                             return F_Path;
                                           //field <Read> index
                                           case 4:
                                             return "";
                                           //field <Can_create> index
                                           case 5:
                                             return "";
                                           //field <default_bool> index
                                           case 6:
                                             return "";
                                           //field <DATA> index
                                           case 7:
                                             return "";
                                           default:
                                             return "";
                                         }
                                       }
  /// <summary>
  /// Only Read, Can_create and default_bool (indexes 4, 5 and 6) accept a bool and return true.
  /// Every other index is refused with false and nothing changes.
  /// </summary>
  public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
                                     {
                                       switch (index)
                                       {
                                        //field <Handle> index
                                         case 0:
                                           return false;
                                         //field <Name> index
                                         case 1:
                                           return false;
                                         //field <Area> index
                                         case 2:
                                           return false;
                                         //field <Path> index
                                         case 3:
                                           return false;
                                         //field <Read> index
                                         case 4:
                                           F_Read=Value;
                                           return true;
                                         //field <Can_create> index
                                         case 5:
                                           F_Can_create=Value;
                                           return true;
                                         //field <default_bool> index
                                         case 6:
                                           F_default_bool=Value;
                                           return true;
                                         //field <DATA> index
                                         case 7:
                                           return false;
                                         default:
                                           return false;
                                       }
                                     }
  /// <summary>
  /// Handle (0) and Area (2) accept an integer; all other indexes return false.
  /// </summary>
  public override bool RTTI_object_set_int(int index,long Value,int Index_in_array)
                                    {
                                      switch (index)
                                      {
                                       //field <Handle> index
                                        case 0:
                                          F_Handle=Value;
                                          return true;
                                        //field <Name> index
                                        case 1:
                                          return false;
                                        //field <Area> index
                                        case 2:
                                          // The area is stored as a byte, so in the default
                                          // unchecked context a value such as 257 becomes 1.
                                          F_Area=(byte)(Value);
                                          return true;
                                        //field <Path> index
                                        case 3:
                                          return false;
                                        //field <Read> index
                                        case 4:
                                          return false;
                                        //field <Can_create> index
                                        case 5:
                                          return false;
                                        //field <default_bool> index
                                        case 6:
                                          return false;
                                        //field <DATA> index
                                        case 7:
                                          return false;
                                        default:
                                          return false;
                                      }
                                    }
  /// <summary>
  /// No field accepts a real value, so every index returns false.
  /// </summary>
  public override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
                                     {
                                       switch (index)
                                       {
                                        //field <Handle> index
                                         case 0:
                                           return false;
                                         //field <Name> index
                                         case 1:
                                           return false;
                                         //field <Area> index
                                         case 2:
                                           return false;
                                         //field <Path> index
                                         case 3:
                                           return false;
                                         //field <Read> index
                                         case 4:
                                           return false;
                                         //field <Can_create> index
                                         case 5:
                                           return false;
                                         //field <default_bool> index
                                         case 6:
                                           return false;
                                         //field <DATA> index
                                         case 7:
                                           return false;
                                         default:
                                           return false;
                                       }
                                     }
  /// <summary>
  /// Only Name (1) and Path (3) accept a string; any other index, including one outside the switch,
  /// returns false.
  /// </summary>
  public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
                                       {
                                         switch (index)
                                         {
                                          //field <Handle> index
                                           case 0:
                                             return false;
                                           //field <Name> index
                                           case 1:
                                             F_Name=Value;
                                             return true;
                                           //field <Area> index
                                           case 2:
                                             return false;
                                           //field <Path> index
                                           case 3:
                                             F_Path=Value;
                                             return true;
                                           //field <Read> index
                                           case 4:
                                             return false;
                                           //field <Can_create> index
                                           case 5:
                                             return false;
                                           //field <default_bool> index
                                           case 6:
                                             return false;
                                           //field <DATA> index
                                           case 7:
                                             return false;
                                         }
                                         //-
                                         return false;
                                       }
  /// <summary>
  /// Typed view of the inherited write target; the factories point it at the object itself.
  /// </summary>
  public C_Config Write
  {
    set {
      write=value;
    }
    get {
      // A direct cast, so if write holds an object that is not a C_Config this throws
      // InvalidCastException rather than returning null.
      return (C_Config)(write);
    }
  }
  /// <summary>
  /// Builds a complete instance. It makes the object, creates its hard_link and weak_link, points
  /// Write at itself, binds the method set to weak_link.Obj, then resets the fields. It returns the
  /// hard_link rather than the object.
  /// </summary>
  public static AL4.Ref_obj New()
  {
    C_Config Result=new C_Config();
    // The hard_link is made with argument 0 here, while New_nofields uses 2; the weak_link uses 1
    // in both.
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    // Binding runs after the links exist, because it reads weak_link.Obj.
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    // Has an empty body in C_Config, so only the simple reset takes effect.
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_Config Result)
  {
    // Resets every instance field, including F_Name and F_Path, to zero, false or an empty string.
    Result.F_Handle=0;
    Result.F_Name="";
    Result.F_Area=0;
    Result.F_Path="";
    Result.F_Read=false;
    Result.F_Can_create=false;
    Result.F_default_bool=false;
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Config Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    //-
    C_Config Result=new C_Config();
    // Skips the field reset that New does, so the fields keep their C# defaults and the
    // empty-string initializers of F_Name and F_Path. init_class_C_Config builds the none and
    // dummy objects this way.
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,2);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static AL4.Ref_obj New_owned(AL4.Ref_obj  owner)
  {
    // Builds a full instance with New, then attaches it to owner through Owned_by before returning
    // its hard_link.
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_Config()
  {
    // Must run before anything reads NoneObj_C_Config, because THIS and both config factories use
    // it.
    NoneObj_C_Config=(C_Config)(New_nofields().Obj);
    // The none object's hard_link gets a Count of -1 and the object is flagged Is_NONE_object,
    // which sets it apart from instances made by New.
    NoneObj_C_Config.hard_link.Count=-1;
    NoneObj_C_Config.Is_NONE_object=true;
    DummyObj_C_Config=(C_Config)(New_nofields().Obj);
    // Redirects the none object's write target to the dummy, so field writes made through write on
    // the none object land on the dummy instead.
    NoneObj_C_Config.write=DummyObj_C_Config;
    // Both shared objects use Noneclass_C_Config, so the typed calls return empty, zero or false
    // and never reach AL4_configuration.
    NoneObj_C_Config.DO=new  Noneclass_C_Config((C_Config)(NoneObj_C_Config));
    DummyObj_C_Config.DO=new Noneclass_C_Config((C_Config)(DummyObj_C_Config));
  }
  /// <summary>
  /// Returns null, so C_Config reports no base-class none object.
  /// </summary>
  public override AL4.AL4_object NONE_base_obj()
                                  {
                                    return null;
                                  }
  public override AL4.Ref_obj NONE_obj_instance()
                                   {
                                     // Every C_Config reports the same shared none instance
                                     // through its hard_link.
                                     return NoneObj_C_Config.hard_link;
                                   }
  //---------------------------------------
  public string F_Name="";
  //---------------------------------------
  public string F_Path="";
  //---------------------------------------
  public C_Config()
  {
    // Every instance starts with a Methods_C_Config bound to itself. init_class_C_Config later
    // swaps it for Noneclass_C_Config on the two shared objects.
    DO=new  Methods_C_Config(this);
  }
  /// <summary>
  /// Typed view of DO. The cast succeeds for Noneclass_C_Config too, since it derives from
  /// Methods_C_Config.
  /// </summary>
  public Methods_C_Config Do
  {
    get {
      return (Methods_C_Config)(this.DO);
    }
  }
  //----'Config' Create a new configure - internal use only
  public static long M_new_configure_object(byte X_Area,string X_Path,string X_Name,bool X_Read,bool X_Can_create)
  {
    // The read flag is inverted before it reaches Create_new_configure, and the call's result is
    // returned as the handle.
    long Result=0;
    //-
    Result=AL4_configuration.Create_new_configure(X_Area,X_Path,X_Name,!X_Read,X_Can_create);
    return Result;
  }
  //----'Config' Free configure object
  public static void M_release_configure_object(long X_Handle)
  {
    // Ignores a negative handle or one at or past the registry's Count. For example, with 3
    // entries, handles 0 to 2 are released and 3 is skipped.
    if (AL4_configuration.All_configs.Count > X_Handle && X_Handle >= 0)
    {
      // The slot is set to null rather than removed, so the positions of the other handles do not
      // shift.
      AL4_configuration.All_configs[((int)(X_Handle))]=(AL4_configuration)(null);
    }
  }
  //----AL4 'Config' New_read
  public static AL4.Ref_obj M_New_read_config(string X_Name,byte X_Area,string X_Path)
  {
    // Result starts as the none object's hard_link and is then assigned a fresh instance from New.
    // The fields are set through the write target, and CONSTRUCT opens the handle last, because it
    // reads these fields.
    AL4.Ref_obj Result=NoneObj_C_Config.hard_link;
    //-
    AL4.AL4_object.Object_assign_hard(ref Result,New().Obj);
    (Result.Obj.write as  C_Config).F_Area=X_Area;
    (Result.Obj.write as  C_Config).F_Path=X_Path;
    (Result.Obj.write as  C_Config).F_Name=X_Name;
    (Result.Obj.write as  C_Config).F_Read=true;
    (Result.Obj.write as  C_Config).F_Can_create=false;
    (Result.Obj as  C_Config).Do.CONSTRUCT();
    //-
    return Result;
  }
  //----AL4 'Config' New_write
  public static AL4.Ref_obj M_New_write_config(string X_Name,byte X_Area,string X_Path)
  {
    // Same steps as M_New_read_config but with Read false. Can_create is left at the false from
    // the field reset here, and CONSTRUCT then forces it to true.
    AL4.Ref_obj Result=NoneObj_C_Config.hard_link;
    //-
    AL4.AL4_object.Object_assign_hard(ref Result,New().Obj);
    (Result.Obj.write as  C_Config).F_Area=X_Area;
    (Result.Obj.write as  C_Config).F_Name=X_Name;
    (Result.Obj.write as  C_Config).F_Path=X_Path;
    (Result.Obj.write as  C_Config).F_Read=false;
    (Result.Obj as  C_Config).Do.CONSTRUCT();
    //-
    return Result;
  }
  //----'Config' String value
  public static string M_do_Value_s(long X_Handle,string X_Name,string X_New,bool X_Set)
  {
    // The handle is cast to int, so a value outside the int range wraps in the default unchecked
    // context before it reaches AL4_configuration.
    string Result=null;
    //-
    Result=AL4_configuration.Value_string((int)X_Handle,X_Name,X_New,X_Set);
    return Result;
  }
  //----'Config' Binary value
  public static string M_get_Binary(long X_Handle,string X_Name)
  {
    string Result=null;
    //-
    Result=AL4_configuration.Binary_get((int)X_Handle,X_Name);
    return Result;
  }
  //----'Config' Integer value
  public static long M_do_Value_i(long X_Handle,string X_Name,long X_New,bool X_Set)
  {
    // Both the handle and X_New are narrowed to int, so the long signature cannot carry a value
    // wider than int through to AL4_configuration.
    long Result=0;
    //-
    Result=AL4_configuration.Value_integer((int)X_Handle,X_Name,(int)X_New,X_Set);
    return Result;
  }
  //----'Config' bool value
  public static bool M_do_Value_bool(long X_Handle,string X_Name,bool X_New,bool X_Set)
  {
    // X_Set selects between reading and writing inside AL4_configuration.Value_boolean, and its
    // result is returned unchanged.
    bool Result=false;
    //-
    Result=AL4_configuration.Value_boolean((int)X_Handle,X_Name,X_New,X_Set);
    return Result;
  }
  //----'Config' Is_Present
  public static bool M_is_Present(long X_Handle,string X_Name)
  {
    // M_Present and M_Value_b use this to tell a missing name from a stored one.
    bool Result=false;
    //-
    Result=AL4_configuration.Value_present((int)X_Handle,X_Name);
    return Result;
  }
  //----'Config' List_values
  public static void M_do_List_values(long X_Handle,AL4.ArrayStr X_List)
  {
    // Appends to X_List through AL4_configuration; clearing it first is left to the caller, which
    // M_List_values does.
    AL4_configuration.Values_list((int)X_Handle,X_List);
  }
  //----'Config' Delete_value
  public static void M_do_Delete_value(long X_Handle,string X_Name)
  {
    // The handle is narrowed to int like every other helper here.
    AL4_configuration.Value_delete((int)X_Handle,X_Name);
  }
  //----'Config' List_subkeys
  public static void M_do_List_subkeys(long X_Handle,AL4.ArrayStr X_List)
  {
    // Fills X_List with subkey names through AL4_configuration, using the narrowed handle.
    AL4_configuration.Subkeys_list((int)X_Handle,X_List);
  }
  //----'Config' Delete_subkey
  public static void M_do_Delete_subkey(long X_Handle,string X_Name)
  {
    // Passes the subkey name straight to AL4_configuration.Subkey_delete.
    AL4_configuration.Subkey_delete((int)X_Handle,X_Name);
  }
}
//--------------------------------------------------
public class Noneclass_C_Config: Methods_C_Config//DYN_interface//Net framework
{
  /// <summary>
  /// Method set for the shared none and dummy C_Config objects. Every override below returns an
  /// empty string, zero or false, or does nothing, so reads and writes on those objects never reach
  /// AL4_configuration.
  /// </summary>
  public Noneclass_C_Config(C_Config obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()//object_base
  {
  }
  //----------------------------------------
  public override string M_Str(string X_Name)//object_base
  {
    // Always an empty string, whatever the name.
    string Result=null;
    //-
    Result="";
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override void M_Set_s(string X_Name,string X_Value)//object_base
  {
  }
  //----------------------------------------
  public override string M_Value_s(string X_Name,string X_New,bool X_Set)//object_base
  {
    // Returns an empty string and stores nothing, even when X_Set is true.
    string Result=null;
    //-
    Result="";
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override long M_Int(string X_Name)//object_base
  {
    long Result=0;
    //-
    Result=0;
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override void M_Set_i(string X_Name,long X_Value)//object_base
  {
  }
  //----------------------------------------
  public override string M_Binary(string X_Name)//object_base
  {
    string Result=null;
    //-
    Result="";
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override long M_Value_i(string X_Name,long X_New,bool X_Set)//object_base
  {
    long Result=0;
    //-
    Result=0;
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override bool M_Bool(string X_Name)//object_base
  {
    bool Result=false;
    //-
    Result=false;
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override void M_Set_b(string X_Name,bool X_Value)//object_base
  {
  }
  //----------------------------------------
  public override void M_Default_bool(bool X_Value)//object_base
  {
  }
  //----------------------------------------
  public override bool M_Value_b(string X_Name,bool X_New,bool X_Set)//object_base
  {
    // Returns false without consulting F_default_bool, unlike the base M_Value_b.
    bool Result=false;
    //-
    Result=false;
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override double M_Real(string X_Name)//object_base
  {
    double Result=0;
    //-
    Result=0.0;
    return Result;
  }
  //----------------------------------------
  public override void M_Set_r(string X_Name,double X_New)//object_base
  {
  }
  //----------------------------------------
  public override double M_Value_r(string X_Name,double X_New,bool X_Set)//object_base
  {
    double Result=0.0;
    //-
    Result=0.0;
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override bool M_Present(string X_Name)//object_base
  {
    // Reports every name as absent.
    bool Result=false;
    //-
    Result=false;
    //----------------------------------
    return Result;
  }
  //----------------------------------------
  public override void M_List_values(AL4.ArrayStr X_List)//object_base
  {
  }
  //----------------------------------------
  public override void M_Delete_value(string X_Name)//object_base
  {
  }
  //----------------------------------------
  public override void M_List_subkeys(AL4.ArrayStr X_List)//object_base
  {
  }
  //----------------------------------------
  public override void M_Delete_subkey(string X_Name)//object_base
  {
  }
}
//--------------------------------------------------
public class Methods_C_Console : AL4.Methods_AL4_object
{
  /// <summary>
  /// Resolves the bound console object, falling back to NoneObj_C_Console when This_obj is null,
  /// just as the config method set does.
  /// </summary>
  public C_Console THIS
  {
    get {
      // NoneObj_C_Console is only set by C_Console's class initialization, so this fallback gives
      // null until that has run.
      if (This_obj == null) return C_Console.NoneObj_C_Console;
      return This_obj as  C_Console;
    }
  }
  /// <summary>
  /// Stores obj_this as the target that THIS resolves.
  /// </summary>
  public Methods_C_Console(C_Console obj_this):base()
  {
    This_obj=obj_this;
  }
  /// <summary>
  /// Leaves This_obj unset, so THIS returns the none object until it is assigned.
  /// </summary>
  public Methods_C_Console():base()
  {
  }
}
