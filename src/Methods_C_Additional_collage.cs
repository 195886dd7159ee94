/*
 * Defines a collage object type together with the objects that carry its behaviour, a do-nothing
 * variant of that behaviour, and the event handlers shared by common dialogs. A
 * C_Additional_collage is built by New or New_nofields, which wire its hard and weak links and
 * point its Do methods object back at it; init_class_C_Additional_collage must run first to build
 * the shared None and Dummy instances that THIS and NONE_obj_instance fall back on. The RTTI
 * overrides expose two instance fields and the static DATA table by index for generic reading and
 * writing. Every Methods_C_Dialog_common handler that overrides a base handler wraps its work in
 * the same guard on the global recursion counter, and most of them pass the sender on to
 * C_Form_common.
 */
using System;
using System.Linq;
using AL4;

namespace EvviTor
{
/// <summary>
/// Behaviour of a C_Additional_collage, reached through the object's Do property. Every hook is
/// virtual, so Noneclass_C_Additional_collage and any other derived class can replace it. In this
/// class most hooks return false, an empty string or the None image.
/// </summary>
public class Methods_C_Additional_collage : AL4.Methods_AL4_object
{
  /// <summary>
  /// Gives the typed owner. When This_obj is null it returns the shared None instance instead, so
  /// callers never see null; this depends on init_class_C_Additional_collage having run, otherwise
  /// that instance is still null too.
  /// </summary>
  public new         C_Additional_collage THIS
  {
    get 
    {
      if (This_obj==null)
        return C_Additional_collage     .NoneObj_C_Additional_collage;
      else
        return (C_Additional_collage)This_obj;
    }
  }
  /// <summary>
  /// Binds this methods object to its owning instance; the C_Additional_collage constructor calls
  /// this with itself.
  /// </summary>
  public  Methods_C_Additional_collage    (C_Additional_collage obj_this)
  {
    This_obj=              obj_this;
  }

  /// <summary>
  /// Leaves This_obj unset, so THIS resolves to the None instance until something assigns This_obj.
  /// </summary>
  public  Methods_C_Additional_collage    ()
  {
  }
  //method declarations
  // prototype:   function Reorder_images:  #103
  public virtual bool M_Reorder_images()
  {
    bool    Result = false;

    // Here the result is always true, while the Noneclass override returns false, so the answer
    // differs between a live object and the None object.
    Result=true;


    return Result;
  } // Reorder_images

  // prototype:   procedure Restore   #104
  public virtual void M_Restore()
  {
  } // Restore

  // prototype:   procedure Set_caption X_V:string modifiable    #105
  public virtual void M_Set_caption(string X_V)
  {
  } // Set_caption

  // prototype:   function Menu_1: string    #106
  public virtual string M_Menu_1()
  {
    // Default menu text is empty. It is virtual, so a derived class can supply real text.
    string  Result = "";

    return Result;
  } // Menu_1

  // prototype:   function Menu_2: string    #107
  public virtual string M_Menu_2()
  {
    string  Result = "";

    return Result;
  } // Menu_2

  // prototype:   procedure Menu_item X_Item: string readable    #108
  public virtual void M_Menu_item(string X_Item)
  {
  } // Menu_item

  // prototype:   function Current_image_ex: C_Image "generate code for this function is standard or time too long
  public virtual AL4.Ref_obj M_Current_image_ex()
  {
    // Returns the None image's hard link rather than null, so callers always get a usable
    // reference.
    AL4.Ref_obj     Result = C_Image.NoneObj_C_Image.hard_link;

    return Result;
  } // Current_image_ex

  // prototype:   function Handle_timer: boolean    #110
  public virtual bool M_Handle_timer()
  {
    bool    Result = false;

    return Result;
  } // Handle_timer

  // prototype:   procedure Stretch_draw X_C: C_2d_graphics
  //                   X_R: C_2d_resource
  //                   X_B: C_Bmp_image readable     #111
  public virtual void M_Stretch_draw(AL4.Ref_obj X_C, AL4.Ref_obj X_R, AL4.Ref_obj X_B)
  {
    ((C_Bitmap)X_B.Obj).Do.M_Stretch_draw        (X_C, X_R);
  } // Stretch_draw

  // prototype:   function Do_key:  #112
  public virtual bool M_Do_key(long X_Special)
  {
    // X_Special is not read here; the key is reported as not handled.
    bool    Result = false;

    return Result;
  } // Do_key

  // prototype:   function Do_char: boolean    #113
  public virtual bool M_Do_char()
  {
    bool    Result = false;

    return Result;
  } // Do_char

  // prototype:   function Set_positions: boolean "positions of all images
  //                            (in C_Collage) " #114
  public virtual bool M_Set_positions()
  {
    // Reports that no positions were set; a derived class must override it to lay images out.
    bool    Result = false;

    return Result;
  } // Set_positions

  // prototype:   procedure Drag_rmb X_Mouse: C_Mouse readable    #115
  public virtual void M_Drag_rmb(AL4.Ref_obj X_Mouse)
  {
  } // Drag_rmb

  // prototype:   function Mouse_over
  //  X_M: C_Mouse readable
  //  X_Im: C_Image readable: boolean     #116
  public virtual bool M_Mouse_over(AL4.Ref_obj X_M, AL4.Ref_obj X_Im)
  {
    // Neither the mouse nor the image argument is read; the default answer is false.
    bool    Result = false;

    return Result;
  } // Mouse_over

  // prototype:   function Mouse_up: boolean    #117
  public virtual bool M_Mouse_up()
  {
    bool    Result = false;

    return Result;
  } // Mouse_up

  // prototype:   function Mouse_up_handled: boolean    #118
  public virtual bool M_Mouse_up_handled()
  {
    bool    Result = false;

    return Result;
  } // Mouse_up_handled

  // prototype:   procedure Mouse_move    #119
  public virtual void M_Mouse_move()
  {
  } // Mouse_move

  // prototype:   procedure Paint_image
  //  X_C: C_2d_graphics
  //  "where paint"
  //  X_Im: C_Image readable
  //  "last of imgs"
  //  X_Dest: C_Image readable
  //  "current = dest")     #120
  public virtual void M_Paint_image(AL4.Ref_obj X_C, AL4.Ref_obj X_Im, AL4.Ref_obj X_Dest)
  {
  } // Paint_image

  // prototype:   procedure Paint_after    #121
  public virtual void M_Paint_after()
  {
  } // Paint_after

  // prototype:   procedure Clear_list_files    #122
  public virtual void M_Clear_list_files()
  {
  } // Clear_list_files

  // prototype:   procedure About    #123
  public virtual void M_About()
  {
  } // About

  // prototype:   procedure Timer_tick    #124
  public virtual void M_Timer_tick()
  {
  } // Timer_tick

  // prototype:   procedure Paint    #125
  public virtual void M_Paint()
  {
  } // Paint

  // prototype:   procedure File_opened    #126
  public virtual void M_File_opened()
  {
  } // File_opened

  /// <summary>
  /// The try block is empty, so the finally runs straight away: it first discards the date-time
  /// held in last_about and then runs the base teardown. Keep that order so the field is released
  /// before the base destructor runs.
  /// </summary>
  public override void DESTRUCT()
  //override destructors;
  {
  try
  {
  }
  finally // destruct-finally
  {
    // F_last_about is filled by Do_init_fields_not_simple in New; objects made by New_nofields
    // skip that step.
    THIS.F_last_about.Discard_struct();
    base.DESTRUCT();
  }
  } // destruct

} // Methods_C_Additional_collage

/// <summary>
/// Data object for the collage. It has two instance fields and answers RTTI queries over three
/// indexes: 0 is last_about, 1 is show_tip and 2 is the static DATA table.
/// </summary>
public class C_Additional_collage : AL4.AL4_object
{
  /// <summary>
  /// Set to 0 by the static constructor.
  /// </summary>
  public static int             First_localize_item_C_Additional_collage;
   //rtti indexes start from First_localize_item_C_Additional_collage+0

  public static C_Additional_collage  NoneObj_C_Additional_collage;
  /// <summary>
  /// Second placeholder instance. init_class makes it the write target of the None instance, so
  /// writes through None.Write land here and not on the shared None object.
  /// </summary>
  public static C_Additional_collage DummyObj_C_Additional_collage;
  /// <summary>
  /// Strong reference to a date-time structure. New creates it, and DESTRUCT discards it.
  /// </summary>
  public         AL4.Ref_obj F_last_about;
  /// <summary>
  /// Starts false in New. RTTI_object_set_bool with index 1 is the only way the RTTI accessors
  /// change it.
  /// </summary>
  public         bool F_show_tip;

  /// <summary>
  /// Fixed type code for this class, returned unchanged for every instance.
  /// </summary>
  public override int RTTI_object_type()
  {
    return 161;
  }
  /// <summary>
  /// Must match the number of cases that RTTI_object_field_name answers (indexes 0 to 2).
  /// </summary>
  public override int RTTI_object_field_count()
  {
    return 3;
  }

  /// <summary>
  /// Any index outside 0 to 2 gives an empty name instead of throwing.
  /// </summary>
  public override string RTTI_object_field_name(int index)
  {
    switch(index)
    {
    case 0:
      return "last_about";
    case 1:
      return "show_tip";
    case 2:
      return "DATA";
    default:
      return "";
    }
  }

  /// <summary>
  /// Index picks the field and What picks the attribute, from 0 to 4. For fields 0 and 1 only What
  /// 0 gives a nonzero code. For DATA, What 4 returns the live element count of the table. An
  /// unknown What falls through to the final return 0, and an unknown index returns 0 at once.
  /// </summary>
  public override int RTTI_object_info_field
             (int index, int What)
  {
    switch(index)
    {
    case 0:
    {
      switch(What)
      {
      case 0:
        return 221;
      case 1:
        return 0;
      case 2:
        return 0;
      case 3:
        return 0;
      case 4:
        return 0;
      default:
        break;
      }
      break;
    }
    case 1:
    {
      switch(What)
      {
      case 0:
        return 179;
      case 1:
        return 0;
      case 2:
        return 0;
      case 3:
        return 0;
      case 4:
        return 0;
      default:
        break;
      }
      break;
    }
    case 2:
    {
      switch(What)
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
      default:
        break;
      }
      break;
    }
    default:
      return 0;
    }
    // Reached only when an inner switch hits its default case and breaks out.
    return 0;
  }

  /// <summary>
  /// Returns an empty string for every index, DATA included; Index_in_array is ignored.
  /// </summary>
  public override string RTTI_object_get_string
             (int index, int Index_in_array)
  {
    switch(index)
    {
    case 0:
      return "";
    case 1:
      return "";
    case 2:
      return "";
    default:
      return "";
    }
  }

  /// <summary>
  /// Only show_tip (index 1) accepts a value, and true reports that the write happened. Every other
  /// index returns false and leaves the object unchanged. Index_in_array is not read.
  /// </summary>
  public override bool RTTI_object_set_bool
             (int index, bool Value, int Index_in_array)
  {
    switch(index)
    {
    case 0:
      return false;
    case 1:
      F_show_tip=Value;
      return true;
    case 2:
      return false;
    default:
      return false;
    }
  }

  /// <summary>
  /// No field takes an integer, so every index returns false and nothing is written; the real and
  /// string setters below reject all indexes in the same way.
  /// </summary>
  public override bool RTTI_object_set_int
             (int index, Int64 Value, int Index_in_array)
  {
    switch(index)
    {
    case 0:
      return false;
    case 1:
      return false;
    case 2:
      return false;
    default:
      return false;
    }
  }

  public override bool RTTI_object_set_real
             (int index, double Value, int Index_in_array)
  {
    switch(index)
    {
    case 0:
      return false;
    case 1:
      return false;
    case 2:
      return false;
    default:
      return false;
    }
  }

  public override bool RTTI_object_set_string
             (int index, string Value, int Index_in_array)
  {
    switch(index)
    {
    case 0:
      return false;
    case 1:
      return false;
    case 2:
      return false;
    default:
      return false;
    }
  }

  /// <summary>
  /// Typed view of the base write field. New points it at the object itself, and init_class points
  /// the None instance's write at DummyObj.
  /// </summary>
  public new      C_Additional_collage Write
  {
    get
    {
      return (C_Additional_collage)write;
    }
    set
    {
      write =value;
    }
  }

  /// <summary>
  /// Order matters here: both links must exist before Do.This_obj is taken from the weak link, and
  /// only then are the fields filled, simple ones first. The caller receives the hard link and so
  /// holds the strong reference.
  /// </summary>
  public static AL4.Ref_obj        New         ()
  {
    C_Additional_collage    Result   = new C_Additional_collage();
    //create strong and weak links
    Result.hard_link=new AL4.Ref_obj(Result, 0);
    Result.weak_link=new AL4.Ref_obj(Result, 1);
    Result.Write=Result;
    // The constructor already bound Do to the new object; this line sets its target again through
    // the weak link.
    Result.Do.This_obj=Result.weak_link.Obj;

    // Sets show_tip to false; the next call allocates the date-time for last_about.
    Do_init_fields_simple       (Result);
    Do_init_fields_not_simple       (Result);

    return Result.hard_link;
  }

  public static void Do_init_fields_simple(C_Additional_collage Result)
  {
    Result.F_show_tip          =false;
  }

  public static void Do_init_fields_not_simple(C_Additional_collage Result)
  {
    Result.F_last_about        =C_Date_time.St_date_time.New();
  }

  /// <summary>
  /// Same link wiring as New, but the hard link is created with 2 instead of 0 and no field
  /// initialisers run. init_class uses it for the None and Dummy instances.
  /// </summary>
  public static AL4.Ref_obj        New_nofields         ()
  {
    C_Additional_collage    Result   = new C_Additional_collage();
    //create strong and weak links
    Result.hard_link=new AL4.Ref_obj(Result, 2);
    Result.weak_link=new AL4.Ref_obj(Result, 1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;

    return Result.hard_link;
  }

  public static AL4.Ref_obj        New_owned         
                                                (AL4.Ref_obj owner)
  {
    AL4.Ref_obj    Result;
     Result    =New         ();
    // The object is made with New first, so its fields are already set up when ownership passes to
    // owner.
    Result.Obj.Owned_by(owner);

    return Result;
  }

  /// <summary>
  /// Must run before THIS, NONE_obj_instance or None-based defaults are used. It makes the None
  /// instance, flags it with Is_NONE_object and sets its hard-link Count to -1. It then sends
  /// None's writes to a second instance, Dummy, and gives both the Noneclass methods object, so
  /// hooks called on them do nothing.
  /// </summary>
  public static void init_class_C_Additional_collage()
  {
    NoneObj_C_Additional_collage = (C_Additional_collage)(New_nofields().Obj);
    NoneObj_C_Additional_collage.hard_link.Count = -1 ;
    NoneObj_C_Additional_collage.Is_NONE_object=          true;
    DummyObj_C_Additional_collage=(C_Additional_collage)(New_nofields().Obj);

     NoneObj_C_Additional_collage.write=DummyObj_C_Additional_collage;
     NoneObj_C_Additional_collage.DO=new Noneclass_C_Additional_collage(NoneObj_C_Additional_collage);
     DummyObj_C_Additional_collage.DO=new Noneclass_C_Additional_collage(DummyObj_C_Additional_collage);
  }//end init_class_

  /// <summary>
  /// Returns null rather than any other None instance.
  /// </summary>
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }

  /// <summary>
  /// Every caller shares the same None instance, so this is only valid after init_class has run.
  /// </summary>
  public override AL4.Ref_obj  NONE_obj_instance()
  {
    return NoneObj_C_Additional_collage.hard_link;
  }

  /// <summary>
  /// For ordinary objects this is the Methods_C_Additional_collage built in the constructor. For
  /// None and Dummy it is a Noneclass_C_Additional_collage.
  /// </summary>
  public         Methods_C_Additional_collage
                            Do
  {
    get{return (Methods_C_Additional_collage) DO;}
  }

  /// <summary>
  /// Every instance gets a default methods object bound to itself; init_class replaces it on the
  /// two placeholder instances.
  /// </summary>
  public  C_Additional_collage   ()
  {
    DO=new Methods_C_Additional_collage(this);
  } // constructors
  //methods implementation: 
  // prototype:   function Can_load_file X_Path: string readable: boolean    #88
  public static bool              M_Can_load_file
                             (string  X_Path)
  {
    bool    Result = false;

    // Takes the path's extension, strips one leading dot and uppercases the rest before asking
    // C_Bitmap whether it can load that format. For example, an extension returned as ".jpg" is
    // checked as "JPG".
    Result = C_Bitmap.M_Can_load_format(C_String_functions.M_Upper(
                C_String_functions.M_Remove_starting(
                C_File_path.M_Ext(X_Path),".")));
    return Result;
  }//Can_load_file

  // prototype:   function Extension_of_image X_Path: string readable: string    #89
  public static string            M_Extension_of_image
                             (string  X_Path)
  {
    string  Result = "";

    // Only lowercases the extension and keeps any leading dot, unlike Can_load_file. For example,
    // ".JPG" becomes ".jpg".
    Result = C_String_functions.M_Lower(C_File_path.M_Ext(X_Path));
    return Result;
  }//Extension_of_image

  /// <summary>
  /// Shared string table reported as RTTI field 2; What 4 of RTTI_object_info_field returns its
  /// Count.
  /// </summary>
  public static AL4.FixAStr DATA;

  /// <summary>
  /// Runs once before the type is first used and builds DATA from a one-element array.
  /// </summary>
  static C_Additional_collage()
    //init static fields;
  {
    First_localize_item_C_Additional_collage = 0;
    string[] DATA_1 = new string [1];
    DATA_1[     0           ] =
      "";
    DATA  =new AL4.FixAStr(DATA_1);
  }
} // C_Additional_collage

/// <summary>
/// Methods object installed on the None and Dummy instances. Every override has an empty body or
/// returns false, an empty string or the None image, so calls on those instances do no work.
/// </summary>
public class Noneclass_C_Additional_collage :
     Methods_C_Additional_collage
{
  public Noneclass_C_Additional_collage  
                                   (C_Additional_collage obj_this)
    :base                            (obj_this)
  {
  } // constructors

  public override void Erase()
  {
  }

  /// <summary>
  /// Returns false, whereas the base version returns true.
  /// </summary>
  public override bool M_Reorder_images()
  {
    return false;
  }

  public override void M_Restore()
  {
  }

  public override void M_Set_caption(string X_V)
  {
  }

  public override string M_Menu_1()
  {
    return "";
  }

  public override string M_Menu_2()
  {
    return "";
  }

  public override void M_Menu_item(string X_Item)
  {
  }

  /// <summary>
  /// Returns the None image's hard link, the same as the base default.
  /// </summary>
  public override AL4.Ref_obj M_Current_image_ex()
  {
    return C_Image.NoneObj_C_Image.hard_link;
  }

  public override bool M_Handle_timer()
  {
    return false;
  }

  /// <summary>
  /// The base version casts X_B to C_Bitmap and draws it. This override touches none of its
  /// arguments, so None objects never draw.
  /// </summary>
  public override void M_Stretch_draw
                                    (AL4.Ref_obj X_C, AL4.Ref_obj X_R, AL4.Ref_obj X_B)
  {
  }

  public override bool M_Do_key(long X_Special)
  {
    return false;
  }

  public override bool M_Do_char()
  {
    return false;
  }

  public override bool M_Set_positions()
  {
    return false;
  }

  public override void M_Drag_rmb(AL4.Ref_obj X_Mouse)
  {
  }

  public override bool M_Mouse_over
                (AL4.Ref_obj X_M, AL4.Ref_obj X_Im)
  {
    return false;
  }

  public override bool M_Mouse_up()
  {
    return false;
  }

  public override bool M_Mouse_up_handled()
  {
    return false;
  }

  public override void M_Mouse_move()
  {
  }

  public override void M_Paint_image
                (AL4.Ref_obj X_C, AL4.Ref_obj X_Im, AL4.Ref_obj X_Dest)
  {
  }

  public override void M_Paint_after()
  {
  }

  public override void M_Clear_list_files()
  {
  }

  public override void M_About()
  {
  }

  public override void M_Timer_tick()
  {
  }

  public override void M_Paint()
  {
  }

  public override void M_File_opened()
  {
  }
}//Noneclass_C_Additional_collage

/// <summary>
/// Event handlers for common dialogs. Most of the work is passed to C_Form_common with the dialog
/// or the sending control. Each overriding handler shares one guard: it throws if the global
/// counter is above the limit, increments the counter, and on TooDeepRecursionException reports it
/// and rethrows unless it is the outermost guarded call. The finally block always decrements the
/// counter again.
/// </summary>
public class Methods_C_Dialog_common : Methods_C_Dialog
{
  /// <summary>
  /// Falls back to the shared None dialog when This_obj is null.
  /// </summary>
  public new         C_Dialog_common THIS
  {
    get 
    {
      if (This_obj==null)
        return C_Dialog_common          .NoneObj_C_Dialog_common;
      else
        return (C_Dialog_common)This_obj;
    }
  }
  public  Methods_C_Dialog_common   (C_Dialog_common obj_this)
  {
    This_obj=              obj_this;
  }

  public  Methods_C_Dialog_common   ()
  {
  }
  //method declarations
  // prototype:   procedure CONSTRUCT accumulated:  #505
  public override void CONSTRUCT()
  {
    // The base construction runs first so the form exists before colours and minimum sizes are
    // applied.
    base.CONSTRUCT();
    // This check throws before the increment and outside the try, so the finally does not
    // decrement for a call that never counted.
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // Colours are applied before the minimum size is set.
      C_Form_common.M_Specify_custom_colors(THIS.hard_link);
      ((C_Form)THIS.hard_link.Obj.write).F_min_w = C_Global_var.M_Get          ("Min_width_all_dialogs");
      ((C_Form)THIS.hard_link.Obj.write).F_min_h = C_Global_var.M_Get          ("Min_height_all_dialogs");
      // The test is true only when both minimums are near zero, because width must be near height
      // and height near zero. Then the form-wide minimums are used instead. For example, 0 and 0
      // switches to the form values, while 300 and 0 keeps the dialog values.
      if (C_Mathematics.M_Near(((C_Dialog_common)THIS.hard_link.Obj).F_min_w,((C_Dialog_common)THIS.hard_link.Obj).F_min_h) && C_Mathematics.M_Near(((C_Dialog_common)THIS.hard_link.Obj).F_min_h,
                   0 ))
      {
        ((C_Form)THIS.hard_link.Obj.write).F_min_w = C_Global_var.M_Get          ("Min_width_all_forms");
        ((C_Form)THIS.hard_link.Obj.write).F_min_h = C_Global_var.M_Get          ("Min_height_all_forms");
      }//endif
      // A minimum is applied only if at least one side is positive; both values are converted with
      // M_Points first.
      if (((C_Dialog_common)THIS.hard_link.Obj).F_min_w > 0 || ((C_Dialog_common)THIS.hard_link.Obj).F_min_h > 0)
      {
        THIS.Do.M_Set_size_min        (C_AL4_form.M_Points(((C_Dialog_common)THIS.hard_link.Obj).F_min_w), C_AL4_form.M_Points(((C_Dialog_common)THIS.hard_link.Obj).F_min_h));
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      // The counter still includes this call's own increment here, so a value above 1 means an
      // enclosing guarded call exists and the exception is passed up to it. The outermost call
      // swallows it and returns.
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      // Balances the increment on every exit path, including early returns and rethrows.
      AL4.AL4_system.Recursion_counter--;
    }
  }   //CONSTRUCT
  // prototype:   procedure Get_info    #506
  public override void M_Get_info()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // The header is styled only when the sender, viewed as a C_Paint_table through As_obj, is
      // not the None table.
      if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link)))
      {
        C_Form_common.M_Table_header_style        (AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link));
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //Get_info
  // prototype:   procedure paint    #507
  public override void M_paint()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // The hint control is matched by its alias and painted with the current F_Hint. The method
      // then returns, so no focus frame is drawn for it.
      if ("P_HINTS".Equals(THIS.Do.M_sender_alias()))
      {
        C_Form_common.M_Paint_hints        (THIS.hard_link, ((C_Dialog_common)THIS.hard_link.Obj).F_Hint);
        return ;
      }//endif
      // For any other sender, a focus frame is drawn only when the sender is a paint-lines control
      // and is also the active control.
      if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) || (object)THIS.Do.M_Get_active().Obj!=(object)THIS.Do.M_sender().Obj)
      {
        return ;
      }//endif
      C_Form_common.M_Draw_focus_frame        (AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link));
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //paint
  // prototype:   procedure paint_item    #508
  public override void M_paint_item()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // Every item paint is passed on unchanged with the sender.
      C_Form_common.M_Common_paint_item        (THIS.Do.M_sender());
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //paint_item
  // prototype:   procedure mouse_move    #509
  public override void M_mouse_move()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      ((C_Dialog_common)THIS.hard_link.Obj.write).F_Hint = C_Form_common.M_Hint_on_control_under_mouse        (THIS.hard_link, ((C_Dialog_common)THIS.hard_link.Obj).F_Hint);
      // F_Hint is updated for the control under the mouse before the base handler runs.
      base.M_mouse_move();
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //mouse_move
  // prototype:   procedure mouse_wheel    #510
  public override bool M_mouse_wheel()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    bool Result = false;
    try
    {    
      // The base handler runs first, but its return value is not kept; the result comes from
      // C_Form_common.M_Do_mouse_wheel.
      base.M_mouse_wheel();
      Result = C_Form_common.M_Do_mouse_wheel        (THIS.hard_link);
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return false;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
    return Result;
  }   //mouse_wheel
  // prototype:   function key_down: byte    #511
  public override byte M_key_down()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    byte Result = 0;
    try
    {    
      // Records the sender as F_on_wh so that key_up can tell whether the release came from the
      // control that received the press.
      AL4.AL4_object.Object_assign_hard        (ref ((C_Dialog_common)THIS.hard_link.Obj.write).F_on_wh, THIS.Do.M_sender().Obj);
      ((C_Dialog_common)THIS.hard_link.Obj).F_on_wh .Ref_dec_hard();
      // The base handler runs only when C_Form_common did not handle the key; otherwise the result
      // stays 0.
      if (!C_Form_common.M_Handle_key(THIS.hard_link))
      {
        Result = base.M_key_down();
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return  0;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
    return Result;
  }   //key_down
  // prototype:   function key_press: byte    #512
  public override byte M_key_press()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    byte Result = 0;
    try
    {    
      // Records the sender in F_on_wh in the same way as key_down; the base handler always runs.
      AL4.AL4_object.Object_assign_hard        (ref ((C_Dialog_common)THIS.hard_link.Obj.write).F_on_wh, THIS.Do.M_sender().Obj);
      ((C_Dialog_common)THIS.hard_link.Obj).F_on_wh .Ref_dec_hard();
      Result = base.M_key_press();
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return  0;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
    return Result;
  }   //key_press
  // prototype:   function key_up: byte    #513
  public override byte M_key_up()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    byte Result = 0;
    try
    {    
      // A release from a different control than the one recorded in F_on_wh goes straight to the
      // base handler, unless its special code is one of the four listed values. For example, with
      // F_on_wh holding control A, a release from B with code 13 takes this path, while code 37
      // from B goes on to Handle_after_key.
      if ((object)((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Obj!=(object)THIS.Do.M_sender().Obj && 
                ! AL4.AL4_system.ArrayContains(new Int64[]{   37 , 
                39 , 
                38 , 
                40    }, ((C_Form.St_key_info)((C_Dialog_common)THIS.hard_link.Obj).F_Key.Obj).f_Special))
      {
        Result = base.M_key_up();
        return Result;
      }//endif
      // The base key_up runs only when the after-key handling did not take the key.
      if (!C_Form_common.M_Handle_after_key(THIS.hard_link))
      {
        Result = base.M_key_up();
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return  0;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
    return Result;
  }   //key_up
  // prototype:   procedure timer    #514
  public override void M_timer()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // Passes the control and timer that reactivation uses, together with the sender, and then
      // runs the base timer handling.
      C_Form_common.M_Common_timer        (((C_Dialog_common)THIS.hard_link.Obj).F_reactivate, ((C_Dialog_common)THIS.hard_link.Obj).F_timer_reactivate, THIS.Do.M_sender());
      base.M_timer();
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //timer
  // prototype:   procedure click    #515
  public override void M_click()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // Only the default and cancel buttons end the dialog. M_ready receives the clicked button's
      // alias, and clicks on any other control are ignored here.
      if ((object)THIS.Do.M_sender().Obj==(object)((C_Dialog_common)THIS.hard_link.Obj).F_Default_button.Obj || 
                (object)THIS.Do.M_sender().Obj==(object)((C_Dialog_common)THIS.hard_link.Obj).F_Cancel_button .Obj)
      {
        THIS.Do.M_ready(((C_Control)THIS.Do.M_sender().Obj).F_Alias);
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //click
  // prototype:   procedure Enter    #516
  public override void M_enter()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // Focus gain and loss (see M_leave below) are both passed on with the sender.
      C_Form_common.M_enter_focus        (THIS.Do.M_sender());
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //Enter
  // prototype:   procedure Leave    #517
  public override void M_leave()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      C_Form_common.M_leave_focus        (THIS.Do.M_sender());
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //Leave
  // prototype:   procedure mouse_double_click    #518
  public override void M_mouse_double_click()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // A double-click on a C_Paint_turtle control is turned into a click on that control; other
      // senders are ignored.
      if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
      {
        ((C_Control)THIS.Do.M_sender().Obj).Do.M_Click        ();
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //mouse_double_click
  // prototype:   function Prefix_text_hint X_c: C_Control readable: string    #519
  public virtual string M_prefix_text_hint(AL4.Ref_obj X_c)
  {
    // The default hint prefix is empty; derived dialogs can override it.
    string  Result = "";

    return Result;
  } // Prefix_text_hint

  // prototype:   procedure Activated    #520
  public override void M_activated()
  {
    if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
    {
      throw new TooDeepRecursionException();
    }
    
    AL4.AL4_system.Recursion_counter++;
    try
    {    
      // When a modal dialog is current, activating this dialog brings that modal dialog's window
      // to the front instead.
      if (!( AL4.AL4_system.Is_none(((C_Dialog_common)THIS.hard_link.Obj).F_current_modal_dialog_)))
      {
        C_Alien_windows.M_Set_foreground        (((C_Form)((C_Dialog_common)THIS.hard_link.Obj).F_current_modal_dialog_.Obj).Do.M_Window_handle         ());
      }//endif
    } //try deep recursion
    catch (AL4.TooDeepRecursionException RecExc)
    {
      AL4.AL4_system.Any_exception(RecExc);
      if (AL4.AL4_system.Recursion_counter>1)
        throw;
      else
        return ;
    }
    finally
    {
      AL4.AL4_system.Recursion_counter--;
    }
  }   //Activated
  ///override destructors;
  public override void DESTRUCT()
  {
  try
  {
  }
  finally // destruct-finally
  {
    // The three held references are replaced with None objects before base teardown runs; the
    // empty try means this finally runs immediately.
    AL4.AL4_object.Object_assign_hard(ref THIS.F_on_wh, C_Control.NoneObj_C_Control);
    AL4.AL4_object.Object_assign_hard(ref THIS.F_reactivate, C_Control.NoneObj_C_Control);
    AL4.AL4_object.Object_assign_hard(ref THIS.F_timer_reactivate, C_Timer.NoneObj_C_Timer);
    base .DESTRUCT();
  }
  }//destruct;
}//class
}//EvviTor
