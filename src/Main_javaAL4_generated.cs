/*
 * Provides window-handle utilities, a native-thread wrapper, and an array base class whose sort
 * can split work across threads. C_Alien_windows exposes static wrappers over AL4_windows that
 * pass handles as long and convert them to and from IntPtr. It also has RTTI overrides for its
 * single static DATA field. Objects are built by New, which links hard and weak references, a
 * write target and a Methods (Do) object; a shared NONE object is returned when This_obj is null.
 * Methods_C_Thread keeps a native handle in F_Handle, and Methods_C_Array inherits it so a
 * sub-array can sort itself on its own thread. Sorting tracks pending ranges on F_levels_stack as
 * (start, length) pairs.
 */
using System;
namespace EvviTor {
/// <summary>
/// Methods variant for C_AL4_form whose Erase has an empty body, so calling Erase through it has no
/// effect.
/// </summary>
public class Noneclass_C_AL4_form : Methods_C_AL4_form
{
    public Noneclass_C_AL4_form(C_AL4_form obj_this) : base(obj_this) {}

    public override void Erase()
    {
    }


};
/// <summary>
/// Typed Methods object for C_Alien_windows; its THIS property casts the inherited This_obj back to
/// the concrete class.
/// </summary>
public class Methods_C_Alien_windows : AL4.Methods_AL4_object
{
    /// <summary>
    /// Never returns null while the NONE object exists: a null This_obj yields the shared NoneObj.
    /// If This_obj holds an object of another type, the cast throws InvalidCastException.
    /// </summary>
    public global::EvviTor.C_Alien_windows THIS {
        get {
          if (This_obj == null) return global::EvviTor.C_Alien_windows.NoneObj_C_Alien_windows; 
          return (global::EvviTor.C_Alien_windows) This_obj;
        }
    }

    public Methods_C_Alien_windows(global::EvviTor.C_Alien_windows obj_this)
    {
      This_obj = obj_this;
    }

    /// <summary>
    /// Leaves This_obj unset, so THIS returns the NONE object until New assigns it.
    /// </summary>
    public Methods_C_Alien_windows() {}


};
public class C_Alien_windows : AL4.AL4_object
{
public static int First_localize_item_C_Alien_windows;
/// <summary>
/// Shared placeholder instance; it stays null until init_class_C_Alien_windows runs, and THIS and
/// NONE_obj_instance depend on it.
/// </summary>
public static global::EvviTor.C_Alien_windows NoneObj_C_Alien_windows;
/// <summary>
/// Second placeholder that receives writes made through the NONE object's write reference; it is
/// also set up in init_class_C_Alien_windows.
/// </summary>
public static global::EvviTor.C_Alien_windows DummyObj_C_Alien_windows;
/// <summary>
/// A one-element string array holding an empty string; RTTI reports it as field 0, and its length
/// comes from DATA.Count.
/// </summary>
public static AL4.FixAStr  DATA  = new AL4.FixAStr(new global::System.String[]{  ""  });

    public override int RTTI_object_type()
    {
      return 114;
    }

    /// <summary>
    /// Must agree with the switches below, each of which recognises only index 0.
    /// </summary>
    public override int RTTI_object_field_count()
    {
      return 1;
    }

    /// <summary>
    /// Index 0 maps to "DATA"; any other index gives an empty string instead of an error.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
      switch(index) {
        case 0: return "DATA";
      }
      return "";
    }

    /// <summary>
    /// For field 0, What values 0 to 3 return fixed codes and What 4 returns the array length (1
    /// with the current initializer). Any other index or What returns 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch(index) {
        case 0:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
          }
          break;
      }
      return 0;
    }

    /// <summary>
    /// Returns an empty string for every index without reading DATA, so DATA's contents cannot be
    /// read through RTTI.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch(index) {
        case 0: return "";
      }
      return "";
    }

    /// <summary>
    /// This setter and the three that follow ignore the value and return false for every index, so
    /// no field can be changed through RTTI.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch(index) {
        case 0: return false;
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      switch(index) {
        case 0: return false;
      }
      return false;
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch(index) {
        case 0: return false;
      }
      return false;
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch(index) {
        case 0: return false;
      }
      return false;
    }
    /// <summary>
    /// Typed view of the inherited write reference. New points it at the object itself, while
    /// init_class points the NONE object's write at DummyObj.
    /// </summary>
    public global::EvviTor.C_Alien_windows Write
    {
        get 
        {
            return (global::EvviTor.C_Alien_windows) write;
        }
        set 
        {
            write = value;
        }
    }

    /// <summary>
    /// Order matters: both links must exist before weak_link.Obj is handed to Do, and the field
    /// initializers run last. Both initializers are empty here, so New only wires up the object and
    /// returns its hard link.
    /// </summary>
    public static new AL4.Ref_obj New()
    {
        global::EvviTor.C_Alien_windows a = new global::EvviTor.C_Alien_windows();
        a.hard_link = new AL4.Ref_obj(a,0);
        a.weak_link = new AL4.Ref_obj(a,1);
        a.Write = a;
        // Replaces the This_obj that the constructor set to this with the object reached through
        // the weak link.
        a.Do.This_obj = a.weak_link.Obj;
        Do_init_fields_simple(a);
        Do_init_fields_not_simple(a);
        return a.hard_link;
    }

    public static void Do_init_fields_simple(global::EvviTor.C_Alien_windows Result)
    {
    }


    public static void Do_init_fields_not_simple(global::EvviTor.C_Alien_windows Result)
    {
    }

    /// <summary>
    /// Same wiring as New but without calling the field initializers; init_class uses it to build
    /// the NONE and Dummy objects.
    /// </summary>
    public static new AL4.Ref_obj New_nofields()
    {
        global::EvviTor.C_Alien_windows a = new global::EvviTor.C_Alien_windows();
        a.hard_link = new AL4.Ref_obj(a,2);
        a.weak_link = new AL4.Ref_obj(a,1);
        a.Write = a;
        a.Do.This_obj = a.weak_link.Obj;
        return a.hard_link;
    }
    /// <summary>
    /// Creates the object through New and then registers the owner on it; the caller gets back the
    /// hard link from New.
    /// </summary>
    public static new  AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
      AL4.Ref_obj a;

       a = New();
       a.Obj.Owned_by(owner);
       return a;
    }

    /// <summary>
    /// Must run before THIS is used on a Methods object with no This_obj, and before
    /// NONE_obj_instance is called. Until then NoneObj is null, so THIS returns null and
    /// NONE_obj_instance throws NullReferenceException.
    /// </summary>
    public static new void init_class_C_Alien_windows()
    {
      NoneObj_C_Alien_windows = (global::EvviTor.C_Alien_windows) New_nofields().Obj;
      NoneObj_C_Alien_windows.hard_link.Count = -1;
      NoneObj_C_Alien_windows.Is_NONE_object = true;
      DummyObj_C_Alien_windows = (global::EvviTor.C_Alien_windows) New_nofields().Obj;
      // Redirects writes made through the NONE object's write to the dummy, so the placeholder's
      // own fields are not modified that way.
      NoneObj_C_Alien_windows.write = DummyObj_C_Alien_windows;
      // Both placeholders get Noneclass methods, whose Erase does nothing. Noneclass derives from
      // Methods_C_Alien_windows, so the cast in Do still succeeds.
      NoneObj_C_Alien_windows.DO = new global::EvviTor.Noneclass_C_Alien_windows( NoneObj_C_Alien_windows );
      DummyObj_C_Alien_windows.DO = new global::EvviTor.Noneclass_C_Alien_windows( DummyObj_C_Alien_windows );
    }

    /// <summary>
    /// Returns null as the NONE base object; this class derives directly from AL4_object.
    /// </summary>
    public override AL4.AL4_object NONE_base_obj() { return null; }

    /// <summary>
    /// Every C_Alien_windows instance reports the same NONE hard link; this needs init_class to
    /// have run first.
    /// </summary>
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Alien_windows.hard_link;
    }

    public global::EvviTor.Methods_C_Alien_windows Do
    {
      get { return (global::EvviTor.Methods_C_Alien_windows) DO;}
    }

    public C_Alien_windows()
    {
      DO = new global::EvviTor.Methods_C_Alien_windows(this);
    }

    /// <summary>
    /// Two steps: take the foreground window's handle, then read that handle's text.
    /// </summary>
    public static string M_Caption_foreground()
    {
      string Result;
      System.IntPtr Locvar_c_handle;

       Result = "";
       Locvar_c_handle = AL4_windows.Get_foreground();
       Result = AL4_windows.Get_text(Locvar_c_handle);
       return Result;
    }

    /// <summary>
    /// The IntPtr is narrowed to int before being widened to long. In a 64-bit process, the
    /// explicit IntPtr-to-int conversion throws OverflowException for a handle outside the int
    /// range.
    /// </summary>
    public static long M_Window_foreground()
    {
      long Result;
      System.IntPtr Locvar_c_handle;

       Result = 0;
       Locvar_c_handle = AL4_windows.Get_foreground();
       Result = (int) Locvar_c_handle;
       return Result;
    }

    /// <summary>
    /// The arguments are passed to Find as class first, then caption, which is the reverse of this
    /// method's parameter order. The result is narrowed through int, as in M_Window_foreground.
    /// </summary>
    public static long M_Find_window(string X_Caption, string X_Class)
    {
      long Result;

       Result = 0;
       Result = (int) AL4_windows.Find(X_Class, X_Caption);
       return Result;
    }

    /// <summary>
    /// Fills the caller's array with handles and passes X_Visible through unchanged.
    /// </summary>
    public static void M_List_windows(AL4.ArrayInt X_Array, bool X_Visible)
    {
      AL4_windows.List_desktop(X_Array, X_Visible);
    }

    /// <summary>
    /// This and the query wrappers below convert the long back to IntPtr and return the AL4_windows
    /// result unchanged.
    /// </summary>
    public static bool M_Is_window(long X_Handle)
    {
      bool Result;

       Result = false;
       Result = AL4_windows.Is_window((System.IntPtr) X_Handle);
       return Result;
    }

    public static bool M_Is_visible(long X_Handle)
    {
      bool Result;

       Result = false;
       Result = AL4_windows.Is_visible((System.IntPtr) X_Handle);
       return Result;
    }

    /// <summary>
    /// Maximized is answered by Is_zoomed, and minimized (below) by Is_iconic.
    /// </summary>
    public static bool M_Is_maximized(long X_Handle)
    {
      bool Result;

       Result = false;
       Result = AL4_windows.Is_zoomed((System.IntPtr) X_Handle);
       return Result;
    }

    public static bool M_Is_minimized(long X_Handle)
    {
      bool Result;

       Result = false;
       Result = AL4_windows.Is_iconic((System.IntPtr) X_Handle);
       return Result;
    }

    public static string M_Window_caption(long X_Handle)
    {
      string Result;

       Result = "";
       Result = AL4_windows.Get_text((System.IntPtr) X_Handle);
       return Result;
    }

    public static string M_Window_class(long X_Handle)
    {
      string Result;

       Result = "";
       Result = AL4_windows.Get_class((System.IntPtr) X_Handle);
       return Result;
    }

    /// <summary>
    /// Writes coordinates into X_Coord; M_Window_rect reads indexes 0 to 3 from it.
    /// </summary>
    public static void M_Window_loc(long X_Handle, AL4.ArrayInt X_Coord)
    {
      AL4_windows.Get_loc((System.IntPtr) X_Handle, X_Coord);
    }

    /// <summary>
    /// Reads the window coordinates into a temporary array and builds a rect from them. Indexes 0
    /// and 1 become Loc, 2 becomes the width and 3 the height, each converted by
    /// C_AL4_form.M_Pixels. For example, coordinates [10, 20, 300, 200] give Loc = (M_Pixels(10),
    /// M_Pixels(20)) and width M_Pixels(300).
    /// </summary>
    public static AL4.Ref_obj M_Window_rect(long X_Handle)
    {
      AL4.Ref_obj Result = C_Geometry.St_rect.New();
      AL4.DynAInt Locvar_c_coord = new AL4.DynAInt();

      try
      {
         // Using int.MaxValue as the count removes every element, whatever the array's length.
         Locvar_c_coord.Delete_range(0, 2147483647);
         M_Window_loc( X_Handle, Locvar_c_coord);
         // Result is replaced by a second new rect before any field is filled.
         AL4.AL4_object.Object_assign_hard ( ref Result, C_Geometry.St_rect.New().Obj );
         AL4.AL4_object.Object_assign_hard ( ref ((C_Geometry.St_rect) Result.Obj.write).f_Loc, C_Geometry.M_Pt( C_AL4_form.M_Pixels( Locvar_c_coord.get_int(0)), C_AL4_form.M_Pixels( Locvar_c_coord.get_int(1))).Obj );
         ((C_Geometry.St_rect) Result.Obj).f_Loc.Ref_dec_hard();
         ((C_Geometry.St_rect) Result.Obj.write).f_Width = C_AL4_form.M_Pixels( Locvar_c_coord.get_int(2));
         ((C_Geometry.St_rect) Result.Obj.write).f_Height = C_AL4_form.M_Pixels( Locvar_c_coord.get_int(3));
         return Result;
      }

      finally
      {
        // Runs on both the normal return and on an exception, so the temporary coordinate array is
        // always cleared.
        Locvar_c_coord.Clear();
      }
    }

    /// <summary>
    /// X_Show chooses command value 5 or 0 and X_Activate is passed through. Minimize and restore
    /// below pass 6 and 9 with activation off.
    /// </summary>
    public static void M_Show_window(long X_Handle, bool X_Show, bool X_Activate)
    {
      AL4_windows.Show((System.IntPtr) X_Handle, X_Show ? 5 : 0, X_Activate);
    }

    public static void M_Bring_to_front(long X_Handle)
    {
      AL4_windows.Bring_to_front((System.IntPtr) X_Handle);
    }

    /// <summary>
    /// Each long is narrowed to int before the call, so values outside the int range wrap around
    /// (unchecked conversion). X_XY is passed through unchanged.
    /// </summary>
    public static void M_Set_window_loc(long X_Handle, long X_X, long X_Y, bool X_XY, long X_W, long X_H)
    {
      AL4_windows.Set_loc((System.IntPtr) X_Handle, (int) X_X, (int) X_Y, X_XY, (int) X_W, (int) X_H);
    }

    public static void M_Minimize_window(long X_Handle)
    {
      AL4_windows.Show((System.IntPtr) X_Handle, 6, false);
    }

    public static void M_Restore_window(long X_Handle)
    {
      AL4_windows.Show((System.IntPtr) X_Handle, 9, false);
    }

    public static void M_Cancel_key(long X_Handle)
    {
      AL4_windows.Send_escape((System.IntPtr) X_Handle);
    }

    public static void M_Close_window(long X_Handle)
    {
      AL4_windows.Close_window((System.IntPtr) X_Handle);
    }

    /// <summary>
    /// X_Wait is forwarded to Close_app unchanged.
    /// </summary>
    public static void M_Close_application(long X_Handle, bool X_Wait)
    {
      AL4_windows.Close_app((System.IntPtr) X_Handle, X_Wait);
    }

    public static void M_Set_foreground(long X_Handle)
    {
      AL4_windows.Set_foreground((System.IntPtr) X_Handle);
    }

    public static void M_List_child(long X_Handle, AL4.ArrayInt X_Child)
    {
      AL4_windows.List_child_windows((System.IntPtr) X_Handle, X_Child);
    }

    /// <summary>
    /// The parent handle is narrowed through int, like the other handles this class returns.
    /// </summary>
    public static long M_Parent(long X_Handle)
    {
      long Result;

       Result = 0;
       Result = (int) AL4_windows.Get_parent_window((System.IntPtr) X_Handle);
       return Result;
    }

}
public class Noneclass_C_Alien_windows : Methods_C_Alien_windows
{
    public Noneclass_C_Alien_windows(C_Alien_windows obj_this) : base(obj_this) {}

    public override void Erase()
    {
    }

}
/// <summary>
/// Wraps a native thread identified by F_Handle. Most methods read the handle from the object and
/// forward it to C_NATIVE_Thread.
/// </summary>
public class Methods_C_Thread : AL4.Methods_AL4_object
{
    public global::EvviTor.C_Thread THIS {
        get {
          if (This_obj == null) return global::EvviTor.C_Thread.NoneObj_C_Thread; 
          return (global::EvviTor.C_Thread) This_obj;
        }
    }

    public Methods_C_Thread(global::EvviTor.C_Thread obj_this)
    {
      This_obj = obj_this;
    }

    public Methods_C_Thread() {}

    /// <summary>
    /// The base CONSTRUCT runs first. A native thread is created only when F_Handle is still 0, so
    /// a controller that already copied a handle in M_Run does not create a second thread.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
      if(((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle == 0) ((global::EvviTor.C_Thread) THIS.hard_link.Obj.write).F_Handle = global::EvviTor.C_NATIVE_Thread.M_Create_thread(THIS.hard_link);
    }


    /// <summary>
    /// The base DESTRUCT sits in finally, so it runs even if destroying the native handle throws.
    /// </summary>
    public override void DESTRUCT()
    {
      try
      {
        global::EvviTor.C_NATIVE_Thread.M_Destroy_thread_handle(THIS.hard_link);
      }
      finally
      {
        base.DESTRUCT();
      }
    }


    public virtual bool M_Running()
    {
      bool Result;

       Result = false;
       Result = global::EvviTor.C_NATIVE_Thread.M_Is_thread_running( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle);
       return Result;
    }
    /// <summary>
    /// Starts this thread once and returns a separate controller object that shares its handle. If
    /// this object is itself a controller, or its thread is already running, it returns the NONE
    /// thread's hard link and starts nothing.
    /// </summary>
    public virtual AL4.Ref_obj M_Run()
    {
      AL4.Ref_obj Result;

       Result = global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link;
       if ( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Is_controller || THIS.Do.M_Running()) return Result;
       // The controller's handle is copied before its CONSTRUCT runs, so CONSTRUCT skips thread
       // creation unless this object's handle was still 0.
       AL4.AL4_object.Object_assign_hard ( ref Result, global::EvviTor.C_Thread.New().Obj );
       ((global::EvviTor.C_Thread) Result.Obj.write).F_Handle =  ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle;
       ((global::EvviTor.C_Thread) Result.Obj.write).F_Is_controller = true;
       ((global::EvviTor.C_Thread) Result.Obj ).Do.CONSTRUCT();
       // The run is started on this object's hard link, not the controller's; the controller is
       // what the caller keeps in order to wait on or stop the thread.
       global::EvviTor.C_NATIVE_Thread.M_Thread_run(THIS.hard_link);
       return Result;
    }

    public virtual bool M_Ended()
    {
      bool Result;

       Result = false;
       // A zero handle makes the result false without asking the native layer.
       Result = ( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle != 0 && (global::EvviTor.C_NATIVE_Thread.M_Thread_ended( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle)));
       return Result;
    }


    /// <summary>
    /// A call is ignored once terminating, and a repeated plain stop is ignored too, but a
    /// terminate can still follow a plain stop. The flag is set before the native stop call, and
    /// F_running is cleared after it.
    /// </summary>
    public virtual void M_Stop(bool X_Terminate)
    {
      if (( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Terminating || ( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Stopping && !(X_Terminate)))) return;
      if (X_Terminate) ((global::EvviTor.C_Thread) THIS.hard_link.Obj.write).F_Terminating = true;
      else ((global::EvviTor.C_Thread) THIS.hard_link.Obj.write).F_Stopping = true;
      global::EvviTor.C_NATIVE_Thread.M_Thread_stop( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle, X_Terminate);
      ((global::EvviTor.C_Thread) THIS.hard_link.Obj.write).F_running = false;
    }
    public virtual void M_Take(AL4.ArrayObjHard X_A, bool X_Together)
    {
      global::EvviTor.C_NATIVE_Thread.M_Thread_take_objects( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle, X_A, X_Together);
    }

    public virtual byte M_Priority()
    {
      byte Result;

       Result = 0;
       Result = global::EvviTor.C_NATIVE_Thread.M_Thread_priority( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle);
       return Result;
    }


    public virtual void M_Set_priority(byte X_Value)
    {
      global::EvviTor.C_NATIVE_Thread.M_Thread_set_priority( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle, X_Value);
    }


    /// <summary>
    /// The base body only clears F_running; Methods_C_Array's override calls it after sorting.
    /// </summary>
    public virtual void M_execute()
    {
      ((global::EvviTor.C_Thread) THIS.hard_link.Obj.write).F_running = false;
    }
    public virtual void M_receive(AL4.ArrayObjHard X_A, bool X_Wait)
    {
       // Cleared first, so afterwards X_A holds only what the native receive puts into it.
       X_A.Clear();
      global::EvviTor.C_NATIVE_Thread.M_Thread_receive_objects( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle, X_A, X_Wait);
    }

    public virtual void M_yield(AL4.ArrayObjHard X_A)
    {
      // An empty array returns early without calling the native layer.
      if( X_A.Count == 0) return;
      global::EvviTor.C_NATIVE_Thread.M_Thread_yield_objects( ((global::EvviTor.C_Thread) THIS.hard_link.Obj).F_Handle, X_A);
    }

}
/// <summary>
/// Array base built on the thread class, so a separated sub-array can be run as a thread whose
/// M_execute sorts it.
/// </summary>
public class Methods_C_Array : global::EvviTor.Methods_C_Thread
{
    public global::EvviTor.C_Array THIS {
        get {
          if (This_obj == null) return global::EvviTor.C_Array.NoneObj_C_Array; 
          return (global::EvviTor.C_Array) This_obj;
        }
    }

    public Methods_C_Array(global::EvviTor.C_Array obj_this)
    {
      This_obj = obj_this;
    }

    public Methods_C_Array() {}


    public virtual long M_Count()
    {
      long Result;

       Result = 0;
       Result =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count;
       return Result;
    }


    /// <summary>
    /// Does nothing if either index is at or past F_count; negative indexes are not checked here.
    /// </summary>
    public virtual void M_Swap(long X_At1, long X_At2)
    {
      if ((X_At1 >=  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count || X_At2 >=  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count)) return;
      THIS.Do.M_data_swap( X_At1, X_At2);
    }


    /// <summary>
    /// In this class both hooks are empty: swap moves nothing and compare reports 0 (equal) for any
    /// pair. The sort below works only through these two hooks.
    /// </summary>
    public virtual void M_data_swap(long X_E1, long X_E2)
    {
    }

    public virtual long M_data_compare(long X_E1, long X_E2)
    {
      long Result;

       Result = 0;
       return Result;
    }

    /// <summary>
    /// Normalises the range and delegates to M_do_delete. For example, with F_count 10, From -2 and
    /// Count 5, it deletes 3 items from 0; with From 8 and Count 5, the count is clamped to 2.
    /// </summary>
    public virtual void M_Delete(long X_From, long X_Count_del)
    {
      long Locvar_c_from = 0;
      long Locvar_c_delete = 0;

       // No deletion happens while any sub-array separated from this one is still recorded in
       // F_ranges_.
       if( ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_ranges_.Count >  0) return;
       if (X_From < 0) {
       Locvar_c_delete = X_Count_del + X_From;         Locvar_c_from = 0;
       }         else           {
       Locvar_c_delete = X_Count_del;         Locvar_c_from = X_From;
       }
       if (Locvar_c_from + Locvar_c_delete >  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count) Locvar_c_delete =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count - Locvar_c_from;
       // A zero or negative count after clamping deletes nothing.
       if (Locvar_c_delete <= 0) return;
       THIS.Do.M_do_delete( Locvar_c_from, Locvar_c_delete);
    }

    /// <summary>
    /// The base implementation only lowers F_count.
    /// </summary>
    public virtual void M_do_delete(long X_From, long X_Count_del)
    {
      ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_count =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count - X_Count_del;
    }

    /// <summary>
    /// Creates a sub-array over a part of this one and records it in F_ranges_. For example, with
    /// F_count 10, From 4 and Count_to_sep 3, the count first becomes 6, is clamped to 3, and the
    /// range [4, 7) is handed to M_do_separate.
    /// </summary>
    public virtual AL4.Ref_obj M_Separate(long X_From, long X_Count_to_sep)
    {
      AL4.Ref_obj Result;
      long Locvar_c_from = 0;
      long Locvar_c_count = 0;


      try
      {
         Result = global::EvviTor.C_Array.NoneObj_C_Array.hard_link;

         // Any From at or below 0 starts at 0 and initially takes the whole array.
         if (X_From <= 0) {
         Locvar_c_from = 0;           Locvar_c_count =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count;
         }           else           {
         Locvar_c_count =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count - X_From;           Locvar_c_from = X_From;
         }
         if (Locvar_c_count > X_Count_to_sep) Locvar_c_count = X_Count_to_sep;
         if (Locvar_c_from + Locvar_c_count >  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count) Locvar_c_count =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count - Locvar_c_from;
         // The new array comes from M_make_array, which in this class returns the NONE array's
         // hard link.
         AL4.AL4_object.Object_assign_hard ( ref Result, THIS.Do.M_make_array().Obj );
         Result.Ref_dec_hard();
         ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_ranges_.Add( Result);
         // The base M_do_separate sets this array's F_count to From. The sort helper saves F_count
         // and restores it afterwards.
         THIS.Do.M_do_separate( Locvar_c_from, Locvar_c_count, Result);
         return Result;
      }

      catch ( OutOfMemoryException EH_reintF ) {
        // Out-of-memory is reported through Any_exception. It is rethrown when nested
        // (Recursion_counter above 1); otherwise the NONE array's hard link is returned.
        AL4.AL4_system.Any_exception( EH_reintF );
        if(AL4.AL4_system.Recursion_counter > 1) throw;
        return global::EvviTor.C_Array.NoneObj_C_Array.hard_link;
      }
    }

    public virtual AL4.Ref_obj M_make_array()
    {
      AL4.Ref_obj Result;

       Result = global::EvviTor.C_Array.NoneObj_C_Array.hard_link;
       return Result;
    }


    /// <summary>
    /// This array keeps only its first X_From items as its count, and the target array gets
    /// X_Count_sep.
    /// </summary>
    public virtual void M_do_separate(long X_From, long X_Count_sep, AL4.Ref_obj X_To_arr)
    {
       ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_count = X_From;           ((global::EvviTor.C_Array) X_To_arr.Obj.write).F_count = X_Count_sep;
    }


    /// <summary>
    /// Collapses every sub-array separated from this one and removes this array from its base's
    /// range list. When the base has no ranges left, its F_count is rebuilt from its item stores.
    /// Cleanup of this object's own lists is in finally.
    /// </summary>
    public override void DESTRUCT()
    {
      AL4.Ref_obj Locvar_c_array = global::EvviTor.C_Array.NoneObj_C_Array.hard_link;
      int Locvar_c_i = 0;
      int Locvar_c_count = 0;

      // The depth check is outside the try, so a throw here skips the finally and leaves
      // Recursion_counter unchanged.
      if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++;
      try
      {
         Locvar_c_count =  ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_ranges_.Count;
         for ( Locvar_c_i = 0; Locvar_c_i < Locvar_c_count; Locvar_c_i++ ) {
         // Each recorded range is collapsed, which in the base class sets its count to 0.
         AL4.AL4_object.Object_assign_hard ( ref Locvar_c_array, ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_ranges_.get_obj(Locvar_c_i).Obj );
         ((global::EvviTor.C_Array) Locvar_c_array.Obj ).Do.M_do_collapse();
         }

         ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_ranges_.Remove( THIS.hard_link);
         // The stores are checked in the order b, i, r, s, o_. A later non-empty store overwrites
         // the count set by an earlier one.
         if (((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_ranges_.Count == 0) {
         if (((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_b.Count > 0) ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj.write).F_count = ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_b.Count;
         if (((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_i.Count > 0) ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj.write).F_count = ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_i.Count;
         if (((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_r.Count > 0) ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj.write).F_count = ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_r.Count;
         if (((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_s.Count > 0) ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj.write).F_count = ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_s.Count;
         if (((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_o_.Count > 0) ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj.write).F_count = ((global::EvviTor.C_Array) ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_base_.Obj).F_items_o_.Count;
         }
      }

      catch ( AL4.TooDeepRecursionException EH_reintF ) {
        AL4.AL4_system.Any_exception( EH_reintF );
        if(AL4.AL4_system.Recursion_counter > 1) throw;
        return;
      }

      finally
      {
        // This runs even after the TooDeepRecursionException catch returns, so the counter and
        // references are always released.
        AL4.AL4_system.Recursion_counter--;
        Locvar_c_array.Ref_dec_hard();

        THIS.F_items_o_.Clear();
        // The base link is reset to the NONE array with a weak assignment, matching the weak
        // reference this field holds.
        AL4.AL4_object.Object_assign_weak ( ref THIS.F_base_, global::EvviTor.C_Array.NoneObj_C_Array );
        THIS.F_ranges_.Clear();
        THIS.F_levels_stack.Clear();
        base.DESTRUCT();
      }
    }


    public virtual void M_do_collapse()
    {
      ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_count = 0;
    }


    public virtual void M_Sort()
    {
    }
    /// <summary>
    /// Seeds the stack with the pair (0, Count) and calls the helper until the stack is empty. Each
    /// call pops one (start, length) pair, so 2*Count+2 caps the number of calls.
    /// </summary>
    public virtual void M_Sort_threaded(long X_Max)
    {
      long Locvar_c_i = 0;

      try
      {
         THIS.F_levels_stack.Clear();
         ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(0);
         ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(THIS.Do.M_Count());
         {
          long source_index_C_282 = THIS.Do.M_Count() * 2 + 1 + 1;
          for ( Locvar_c_i = 0; Locvar_c_i < source_index_C_282; Locvar_c_i++ ) {
         if (((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Count == 0) break;
         THIS.Do.M_data_sort_helper_threaded( X_Max);
          }
         }
      }

      catch ( OutOfMemoryException EH_reintF ) {
        AL4.AL4_system.Any_exception( EH_reintF );
        if(AL4.AL4_system.Recursion_counter > 1) throw;
      }
    }

    /// <summary>
    /// One quicksort step on the pair at the top of F_levels_stack. The top value is the length and
    /// the one below it is the start. The step orders a median-of-three pivot, partitions around
    /// it, and either runs both parts on threads or pushes them back as new pairs.
    /// </summary>
    public virtual void M_data_sort_helper_threaded(long X_Max)
    {
      long Locvar_c_max = 0;
      long Locvar_c_last = 0;
      long Locvar_c_mid = 0;
      long Locvar_c_end = 0;
      long Locvar_c_pivot = 0;
      long Locvar_c_compare_result = 0;
      long Locvar_c_i = 0;
      long Locvar_c_j = 0;
      long Locvar_c_i3 = 0;
      long Locvar_c_count = 0;
      long Locvar_c_start = 0;
      long Locvar_c_run_count = 0;
      long Locvar_c_saved_count = 0;
      bool Locvar_c_do_thread = false;
      AL4.Ref_obj Locvar_c_array1 = global::EvviTor.C_Array.NoneObj_C_Array.hard_link;
      AL4.Ref_obj Locvar_c_array2 = global::EvviTor.C_Array.NoneObj_C_Array.hard_link;
      AL4.Ref_obj Locvar_c_th1 = global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link;
      AL4.Ref_obj Locvar_c_th2 = global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link;
      AL4.DynAObjHard Locvar_c_x = new AL4.DynAObjHard(global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link);
      bool Locvar_c_res = false;
      AL4.FixAObj Locvar_c_x2 = new AL4.FixAObj(global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link);

      try
      {
         Locvar_c_max = X_Max;
         Locvar_c_end = ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.get_int(((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Count - 1);
         Locvar_c_pivot = ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.get_int(((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Count - 1 - 1);
         ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Delete(((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Count - 1);
         ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Delete(((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Count - 1);
         // A two-element range needs at most one swap; ranges of 0 or 1 elements return
         // immediately after the pop.
         if (Locvar_c_end == 2 && THIS.Do.M_data_compare( Locvar_c_pivot, Locvar_c_pivot + 1) > 0) THIS.Do.M_data_swap( Locvar_c_pivot, Locvar_c_pivot + 1);
         if (Locvar_c_end <= 2) return;
         Locvar_c_last = Locvar_c_end - 1 + Locvar_c_pivot;
         // Median of three: after these swaps, the start slot holds the median of start, mid and
         // last. For example, with [5, 1, 3] at start 0: mid 1 ≤ last 3 stays; 1 > 5 is false; 5 >
         // 3 swaps start and last, giving [3, 1, 5].
         Locvar_c_mid = Locvar_c_pivot + AL4.AL4_system.Safe_div_int( Locvar_c_end, 2);
         if (THIS.Do.M_data_compare( Locvar_c_mid, Locvar_c_last) > 0) THIS.Do.M_data_swap( Locvar_c_mid, Locvar_c_last);
         Locvar_c_compare_result = THIS.Do.M_data_compare( Locvar_c_mid, Locvar_c_pivot);
         if (Locvar_c_compare_result > 0) THIS.Do.M_data_swap( Locvar_c_mid, Locvar_c_pivot);
          else {
            Locvar_c_compare_result = THIS.Do.M_data_compare( Locvar_c_pivot, Locvar_c_last);
            if (Locvar_c_compare_result > 0) {
            THIS.Do.M_data_swap( Locvar_c_pivot, Locvar_c_last);
            }
          }

         // With three elements the mid slot holds the smallest, so swapping it with the pivot
         // finishes the range; [3, 1, 5] becomes [1, 3, 5].
         if (Locvar_c_end == 3) {
            THIS.Do.M_data_swap( Locvar_c_pivot, Locvar_c_mid);
            return;
         }
         // j marks the end of a block of items equal to the pivot, kept just after the start slot.
         Locvar_c_j = Locvar_c_pivot + 1;
         Locvar_c_mid = Locvar_c_j;
         {
          // The outer loop has no effective limit; it ends only when mid meets last.
          for ( Locvar_c_i3 = 0; Locvar_c_i3 < 2147483647; Locvar_c_i3++ ) {
         Locvar_c_compare_result = THIS.Do.M_data_compare( Locvar_c_mid, Locvar_c_pivot);
         {
          // The forward scan advances mid over items not greater than the pivot, moving equal ones
          // into the block at j.
          long source_index_C_323 = Locvar_c_last + 1 + 1;
          for ( Locvar_c_start = Locvar_c_mid; Locvar_c_start < source_index_C_323; Locvar_c_start++ ) {
         if (Locvar_c_compare_result > 0) break;
         if (Locvar_c_compare_result == 0) {
            THIS.Do.M_data_swap( Locvar_c_mid, Locvar_c_j);
            Locvar_c_j = Locvar_c_j + 1;
         }
         if (Locvar_c_mid >= Locvar_c_last) break;
         Locvar_c_mid = Locvar_c_mid + 1;
         Locvar_c_compare_result = THIS.Do.M_data_compare( Locvar_c_mid, Locvar_c_pivot);
          }
         }

         {
          // The backward scan drops last over items greater than the pivot. Otherwise it swaps mid
          // and last; if the swapped-in item equals the pivot, mid is not advanced, so the next
          // forward scan moves it into the equal block.
          long source_index_C_331 = Locvar_c_last + 1 + 1;
          for ( Locvar_c_start = Locvar_c_mid; Locvar_c_start < source_index_C_331; Locvar_c_start++ ) {
         if (Locvar_c_mid >= Locvar_c_last) break;
         Locvar_c_compare_result = THIS.Do.M_data_compare( Locvar_c_pivot, Locvar_c_last);
         if ((Locvar_c_compare_result < 0)) {
            Locvar_c_last = Locvar_c_last - 1;
         }
         else {
         THIS.Do.M_data_swap( Locvar_c_mid, Locvar_c_last);
         if (Locvar_c_compare_result == 0) break;
         Locvar_c_mid = Locvar_c_mid + 1;
         Locvar_c_last = Locvar_c_last - 1;
         break;
         }
          }
         }

         if (Locvar_c_mid >= Locvar_c_last) break;
          }
         }

         // After this, mid is the first index of the part greater than the pivot.
         if (THIS.Do.M_data_compare( Locvar_c_mid, Locvar_c_pivot) <= 0) Locvar_c_mid = Locvar_c_mid + 1;
         Locvar_c_count = Locvar_c_mid - 1;
         Locvar_c_i = Locvar_c_pivot;
         {
          // Swaps the equal block at the front with the tail of the not-greater part, so items
          // less than the pivot come first and equal items sit just before mid.
          long source_index_C_338 = Locvar_c_count + 1 + 1;
          for ( Locvar_c_start = Locvar_c_i; Locvar_c_start < source_index_C_338; Locvar_c_start++ ) {
         if (Locvar_c_i >= Locvar_c_j || Locvar_c_j > Locvar_c_count) break;
         THIS.Do.M_data_swap( Locvar_c_i, Locvar_c_count);
         Locvar_c_i = Locvar_c_i + 1;
         Locvar_c_count = Locvar_c_count - 1;
          }
         }
         // run_count is the number of items less than the pivot, starting at the pivot slot. The
         // new end is the length of the greater part starting at mid, computed as length - (mid -
         // start).
         Locvar_c_run_count = Locvar_c_mid - Locvar_c_j; Locvar_c_end = Locvar_c_end + (Locvar_c_pivot - Locvar_c_mid);
         // M_Separate lowers F_count through M_do_separate, so the count is saved here and
         // restored in the inner finally.
         Locvar_c_saved_count = ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_count;
         try
         {
         Locvar_c_do_thread = false;
         // A thread is used only with budget left (F_max above 1), fewer than 30 running threads,
         // and a part of at least 10000 items.
         if (Locvar_c_pivot + Locvar_c_run_count < Locvar_c_mid && Locvar_c_max > 1 && global::EvviTor.C_Thread.M_Count_threads() < 30 && (Locvar_c_end >= 10000 || Locvar_c_run_count >= 10000)) Locvar_c_do_thread = true;
         // Without threads, the greater part (mid, end) and then the less part (pivot, run_count)
         // are pushed, so the less part is popped next.
         if (Locvar_c_do_thread) {
            // Each part becomes a sub-array whose thread budget is one less, so nested sorts stop
            // forking once the budget reaches 1.
            AL4.AL4_object.Object_assign_hard ( ref Locvar_c_array1, THIS.Do.M_Separate( Locvar_c_mid, Locvar_c_end).Obj );
            Locvar_c_array1.Ref_dec_hard();
            ((global::EvviTor.C_Array) Locvar_c_array1.Obj.write).F_max = Locvar_c_max - 1;
            AL4.AL4_object.Object_assign_hard ( ref Locvar_c_array2, THIS.Do.M_Separate( Locvar_c_pivot, Locvar_c_run_count).Obj );
            Locvar_c_array2.Ref_dec_hard();
            ((global::EvviTor.C_Array) Locvar_c_array2.Obj.write).F_max = Locvar_c_max - 1;
            AL4.AL4_object.Object_assign_hard ( ref Locvar_c_th1, global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link.Obj );
            AL4.AL4_object.Object_assign_hard ( ref Locvar_c_th2, global::EvviTor.C_Thread.NoneObj_C_Thread.hard_link.Obj );
            // M_Run returns each sub-array's controller thread; both run concurrently while this
            // thread waits.
            AL4.AL4_object.Object_assign_hard ( ref Locvar_c_th1, ((global::EvviTor.C_Array) Locvar_c_array1.Obj ).Do.M_Run().Obj );
            Locvar_c_th1.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard ( ref Locvar_c_th2, ((global::EvviTor.C_Array) Locvar_c_array2.Obj ).Do.M_Run().Obj );
            Locvar_c_th2.Ref_dec_hard();
            Locvar_c_x.Add(Locvar_c_th1);
            Locvar_c_x.Add(Locvar_c_th2);
            Locvar_c_x2.Dispose();
            Locvar_c_x2 = new AL4.FixAObj(  Locvar_c_x, 0, 1);
            // Waits on both controllers; a false result halts with STOP instead of continuing with
            // unsorted parts.
            Locvar_c_res =  global::EvviTor.C_Thread.M_Wait(  Locvar_c_x2, 0);
            if (Locvar_c_res == false) AL4.AL4_system.STOP("problem sorting in threads");
         }
           else           {
            ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(Locvar_c_mid);
            ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(Locvar_c_end);
            ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(Locvar_c_pivot);
            ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(Locvar_c_run_count);
         }
         }
         finally
         {
            ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_count = Locvar_c_saved_count;
         }
      }

      catch ( OutOfMemoryException EH_reintF ) {
        AL4.AL4_system.Any_exception( EH_reintF );
        if(AL4.AL4_system.Recursion_counter > 1) throw;
        return;
      }

      finally
      {
        // Locals are released on every path, including an early return or a caught out-of-memory
        // error.
        Locvar_c_array1.Ref_dec_hard();
        Locvar_c_array2.Ref_dec_hard();
        Locvar_c_th1.Ref_dec_hard();
        Locvar_c_th2.Ref_dec_hard();
        Locvar_c_x.Clear();
        Locvar_c_x2.Clear();
      }
    }

    /// <summary>
    /// Thread body of a separated sub-array. It sorts the whole range with the same pair loop as
    /// M_Sort_threaded, using the F_max budget set by its parent, and then calls the base M_execute
    /// to clear F_running.
    /// </summary>
    public override void  M_execute()
    {
      long Locvar_c_i = 0;

      if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++;
      try
      {
         THIS.F_levels_stack.Clear();
         ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(0);
         ((global::EvviTor.C_Array) THIS.hard_link.Obj.write).F_levels_stack.Add(THIS.Do.M_Count());
         {
          long source_index_C_375 = THIS.Do.M_Count() * 2 + 1 + 1;
          for ( Locvar_c_i = 0; Locvar_c_i < source_index_C_375; Locvar_c_i++ ) {
         // The stack holds (start, length) pairs, so fewer than two values means no range is left.
         if (((global::EvviTor.C_Array) THIS.hard_link.Obj).F_levels_stack.Count < 2) break;
         THIS.Do.M_data_sort_helper_threaded( ((global::EvviTor.C_Array) THIS.hard_link.Obj).F_max);
          }
         }
         // Reached only when sorting finishes without an exception; the catch blocks return
         // without clearing F_running.
         base.M_execute();
      }

      catch ( OutOfMemoryException EH_reintF ) {
        AL4.AL4_system.Any_exception( EH_reintF );
        if(AL4.AL4_system.Recursion_counter > 1) throw;
        return;
      }

      catch ( AL4.TooDeepRecursionException EH_reintF ) {
        AL4.AL4_system.Any_exception( EH_reintF );
        if(AL4.AL4_system.Recursion_counter > 1) throw;
        return;
      }

      finally
      {
        // Balances the increment made after the depth check, including when a catch returns early.
        AL4.AL4_system.Recursion_counter--;
      }
    }
}
}
