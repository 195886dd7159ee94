/*
 * Holds the state of one copy job run on a thread: source and destination paths, a finish flag, a
 * progress reference, two byte buffers and two 64-bit counters, on top of the handle and flags
 * inherited from C_Thread. Index-based accessors (names, type info, string getter and typed
 * setters) share one numbering from 0 to 15, where 0 to 4 are the inherited thread fields and 6 to
 * 14 are this class's own. Objects come from New, New_owned or New_nofields; these wire a hard and
 * a weak Ref_obj link, point Write at the object itself and bind a methods object through DO.
 * init_class_C_Copy_in_thread builds a NONE object and a dummy whose methods object is
 * Noneclass_C_Copy_in_thread, whose overrides do nothing and return false or the NONE file stream.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using AL4;


namespace EvviTor 
  {
  //  Object of the class C_Copy_in_thread
  public class C_Copy_in_thread : C_Thread
    {
    //  E d i t a b l e   a t t r i b u t e s
    public string F_Source = "";
    public string F_Dest = "";
    /// <summary>
    /// Reported under the name "Ok" at index 8 and settable only through RTTI_object_set_bool.
    /// </summary>
    public bool F_Ok_finished = false;
    /// <summary>
    /// Starts out as the hard link of the NONE C_Int_value rather than null, set in
    /// Do_init_fields_not_simple.
    /// </summary>
    public Ref_obj F_progress_p;
    /// <summary>
    /// Index 10; its reported Length is the live element count of this buffer, so the value changes
    /// as the buffer grows.
    /// </summary>
    public DynAByte F_buffer;
    /// <summary>
    /// Index 11, settable through RTTI_object_set_int.
    /// </summary>
    public long F_mb = 0;
    public string F_debug_command = "";
    public DynAByte F_buffer2;
    /// <summary>
    /// Index 14, settable through RTTI_object_set_int, like mb.
    /// </summary>
    public long F_start_checking_from = 0;


    //  C l a s s   l e v e l   o b j e c t s
    public static int First_localize_item_C_Copy_in_thread;
    /// <summary>
    /// Created in init_class_C_Copy_in_thread with a hard link count of -1 and Is_NONE_object set;
    /// its write reference points at the dummy object.
    /// </summary>
    public static C_Copy_in_thread NoneObj_C_Copy_in_thread;   //  In case of an erased reference
    public static C_Copy_in_thread DummyObj_C_Copy_in_thread;  //  Used to fill Write property if nessesary
    /// <summary>
    /// A one-element string array, so the Length reported for DATA at indices 5 and 15 is 1.
    /// </summary>
    public static FixAStr DATA = new FixAStr(new string[] { "" });
    //  RTTI information

    public override int RTTI_object_type() 
      { 
      return 116; 
      }

    public override int RTTI_object_field_count() 
      {
      // Must equal the number of indices handled by every switch below (0 to 15); adding a field
      // means updating this count and each switch together.
      return 16; 
      }

    public override string RTTI_object_field_name( int index ) 
    {
    // Indices 0 to 4 name the fields inherited from C_Thread; any index outside 0 to 15 yields an
    // empty string.
    switch (index)
      {
      case 0:
        return "Handle";

      case 1:
        return "Is_controller";

      case 2:
        return "running";

      case 3:
        return "Stopping";

      case 4:
        return "Terminating";

      case 5:
        return "DATA";

      case 6:
        return "Source";

      case 7:
        return "Dest";

      case 8:
        return "Ok";

      case 9:
        return "progress_p";

      case 10:
        return "buffer";

      case 11:
        return "mb";

      case 12:
        return "debug_command";

      case 13:
        return "buffer2";

      case 14:
        return "start_checking_from";

      case 15:
        return "DATA";

      }
    return "";
    }

    public override int RTTI_object_info_field( int index, int What ) 
    {
    // What selects the attribute: 0 Type, 1 Dimension, 2 Static, 3 Is_signed, 4 Length. An unknown
    // What breaks out of the inner switch and, like an unknown index, returns 0. For example,
    // index 13 with What 4 returns F_buffer2.Count.
    switch (index)
      {
      case 0: // Handle
        switch (What)
          {
          case 0: // Type
            return /* Type_int_64   */3;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 1: // Is_controller
        switch (What)
          {
          case 0: // Type
            return /* Type_bool      */179;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 2: // running
        switch (What)
          {
          case 0: // Type
            return /* Type_bool      */179;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return 0;

          }
        break;

      case 3: // Stopping
        switch (What)
          {
          case 0: // Type
            return /* Type_bool      */179;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 4: // Terminating
        switch (What)
          {
          case 0: // Type
            return /* Type_bool      */179;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 5: // DATA
        switch (What)
          {
          case 0: // Type
            return /* Type_string    */5;

          case 1: // Dimension
            return 1;

          case 2: // Static
            return 1;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            // DATA is the only entry marked Static (1), and both of its indices report its element
            // count.
            return DATA.Count;

          }
        break;

      case 6: // Source
        switch (What)
          {
          case 0: // Type
            return /* Type_string    */5;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 7: // Dest
        switch (What)
          {
          case 0: // Type
            return /* Type_string    */5;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 8: // Ok
        switch (What)
          {
          case 0: // Type
            return /* Type_bool      */179;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return 0;

          }
        break;

      case 9: // progress_p
        switch (What)
          {
          case 0: // Type
            return /* Type_object    */117;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return 0;

          }
        break;

      case 10: // buffer
        switch (What)
          {
          case 0: // Type
            return /* Type_Adynbyte  */180;

          case 1: // Dimension
            return 1;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return F_buffer.Count;

          }
        break;

      case 11: // mb
        switch (What)
          {
          case 0: // Type
            return /* Type_int_64   */3;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return 0;

          }
        break;

      case 12: // debug_command
        switch (What)
          {
          case 0: // Type
            return /* Type_string    */5;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return 0;

          }
        break;

      case 13: // buffer2
        switch (What)
          {
          case 0: // Type
            return /* Type_Adynbyte  */180;

          case 1: // Dimension
            return 1;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return F_buffer2.Count;

          }
        break;

      case 14: // start_checking_from
        switch (What)
          {
          case 0: // Type
            return /* Type_int_64   */3;

          case 1: // Dimension
            return 0;

          case 2: // Static
            return 0;

          case 3: // Is_signed
            return 0;

          case 4: // Length
            return 0;

          }
        break;

      case 15: // DATA
        switch (What)
          {
          case 0: // Type
            return /* Type_string    */5;

          case 1: // Dimension
            return 1;

          case 2: // Static
            return 1;

          case 3: // Is_signed
            return 1;

          case 4: // Length
            return DATA.Count;

          }
        break;

      }
    return 0;
    }

    /// <summary>
    /// Only Source (6), Dest (7) and debug_command (12) return stored text; every other index
    /// returns an empty string. Index_in_array is not read, so DATA at 5 or 15 also gives an empty
    /// string.
    /// </summary>
    public override string RTTI_object_get_string( int index, int Index_in_array ) 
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
      case 4:
        return "";
      case 5:
        return "";
      case 6:
        return F_Source;
      case 7:
        return F_Dest;
      case 8:
        return "";
      case 9:
        return "";
      case 10:
        return "";
      case 11:
        return "";
      case 12:
        return F_debug_command;
      case 13:
        return "";
      case 14:
        return "";
      case 15:
        return "";
      }
    return "";
    }

    /// <summary>
    /// Returns true only when the index names a bool field and the value was stored; index 0 is the
    /// int Handle and is refused here. Index_in_array is ignored.
    /// </summary>
    public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array ) 
    {
    switch (index)
      {
      case 0:
        return false;
      case 1:
        this.F_Is_controller = Value;
        return true;
      case 2:
        this.F_running = Value;
        return true;
      case 3:
        this.F_Stopping = Value;
        return true;
      case 4:
        this.F_Terminating = Value;
        return true;
      case 5:
        return false;
      case 6:
        return false;
      case 7:
        return false;
      case 8:
        // Index 8 maps to F_Ok_finished, matching the name "Ok" given by RTTI_object_field_name.
        F_Ok_finished = Value; 
        return true;
      case 9:
        return false;
      case 10:
        return false;
      case 11:
        return false;
      case 12:
        return false;
      case 13:
        return false;
      case 14:
        return false;
      case 15:
        return false;
      }
    return false;
    }

    /// <summary>
    /// Accepts Handle (0), mb (11) and start_checking_from (14); every other index returns false
    /// without changing anything.
    /// </summary>
    public override bool RTTI_object_set_int( int index, long Value, int Index_in_array ) 
    {
    switch (index)
      {
      case 0:
        this.F_Handle = Value;
        return true;

      case 1:
        return false;

      case 2:
        return false;

      case 3:
        return false;

      case 4:
        return false;

      case 5:
        return false;

      case 6:
        return false;

      case 7:
        return false;

      case 8:
        return false;

      case 9:
        return false;

      case 10:
        return false;

      case 11:
        F_mb = Value; 
        return true;

      case 12:
        return false;

      case 13:
        return false;

      case 14:
        F_start_checking_from = Value; 
        return true;

      case 15:
        return false;

      }

    return false;
    }

    /// <summary>
    /// No field in this class takes a real value, so every index returns false.
    /// </summary>
    public override bool RTTI_object_set_real( int index, double Value, int Index_in_array ) 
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
      case 4:
        return false;
      case 5:
        return false;
      case 6:
        return false;
      case 7:
        return false;
      case 8:
        return false;
      case 9:
        return false;
      case 10:
        return false;
      case 11:
        return false;
      case 12:
        return false;
      case 13:
        return false;
      case 14:
        return false;
      case 15:
        return false;
      }
    return false;
    }

    /// <summary>
    /// Accepts Source (6), Dest (7) and debug_command (12), the same three indices that
    /// RTTI_object_get_string reads back.
    /// </summary>
    public override bool RTTI_object_set_string( int index, string Value, int Index_in_array ) 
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

      case 4:
        return false;

      case 5:
        return false;

      case 6:
        F_Source = Value; 
        return true; 

      case 7:
        F_Dest = Value; 
        return true; 

      case 8:
        return false;

      case 9:
        return false;

      case 10:
        return false;

      case 11:
        return false;

      case 12:
        F_debug_command = Value; 
        return true; 

      case 13:
        return false;

      case 14:
        return false;

      case 15:
        return false;

      }

    return false;
    }

    public new C_Copy_in_thread Write  // To read and write to object
      {
      // Casts the inherited write reference; New and New_nofields set it to the object itself, and
      // the NONE object points it at the dummy.
      get { return (C_Copy_in_thread)write; }
      set { write = value; }
      }

    //  Constructors and destructors

    public C_Copy_in_thread()  // Default constructor
      {
      // Binds a methods object to this instance; the Do property casts DO back to
      // Methods_C_Copy_in_thread.
      DO = new Methods_C_Copy_in_thread(this);
      }

    public static Ref_obj New()  // Normal constructor
      {
      C_Copy_in_thread Result = new C_Copy_in_thread();
      // Both links are built before Write and This_obj are set, because This_obj is read from
      // weak_link.Obj. Fields are initialized only after this wiring, and the hard link is what
      // the caller receives.
      Result.hard_link = new Ref_obj(Result,0);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;;
      Do_init_fields_simple( Result );
      Do_init_fields_not_simple( Result );
      return Result.hard_link;
      }

    /// <summary>
    /// Resets the value fields, including the inherited C_Thread ones, to 0, false or empty
    /// strings.
    /// </summary>
    public static void Do_init_fields_simple( C_Copy_in_thread Result )
      {
      Result.F_Handle = 0;
      Result.F_Is_controller = false;
      Result.F_running = false;
      Result.F_Stopping = false;
      Result.F_Terminating = false;
      Result.F_Source = "";
      Result.F_Dest = "";
      Result.F_Ok_finished = false;
      Result.F_mb = 0;
      Result.F_debug_command = "";
      Result.F_start_checking_from = 0;
      }

    /// <summary>
    /// Sets up the reference-typed fields: the progress link and two fresh, empty byte buffers.
    /// </summary>
    public static void Do_init_fields_not_simple( C_Copy_in_thread Result )
      {
      Result.F_progress_p = C_Int_value.NoneObj_C_Int_value.hard_link;
      Result.F_buffer = new DynAByte();
      Result.F_buffer2 = new DynAByte();
      }

    /// <summary>
    /// Does the same link wiring as New but runs neither init step, and builds the hard link with 2
    /// instead of 0 as the second argument.
    /// </summary>
    public static Ref_obj New_nofields ()  // No fields constructor
      {
      C_Copy_in_thread Result = new C_Copy_in_thread();
      Result.hard_link = new Ref_obj(Result,2);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;;
      return Result.hard_link;
      }

    /// <summary>
    /// Builds a fully initialized object through New, then registers it with the given owner
    /// through Owned_by.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)  // new constructor +  owner
      {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
      }

    public
    static void init_class_C_Copy_in_thread()
      {
      // Must run before NoneObj_C_Copy_in_thread or DummyObj_C_Copy_in_thread is used, since both
      // stay null until this method runs.
      NoneObj_C_Copy_in_thread = (C_Copy_in_thread)New_nofields().Obj;
      NoneObj_C_Copy_in_thread.hard_link.Count = -1;
      NoneObj_C_Copy_in_thread.Is_NONE_object = true;
      DummyObj_C_Copy_in_thread = (C_Copy_in_thread)New_nofields().Obj;
      NoneObj_C_Copy_in_thread.write = DummyObj_C_Copy_in_thread;
      // Both special objects get the Noneclass methods object, so calls through their Do reach the
      // empty overrides below instead of real work.
      NoneObj_C_Copy_in_thread.DO = new Noneclass_C_Copy_in_thread(NoneObj_C_Copy_in_thread);
      DummyObj_C_Copy_in_thread.DO = new Noneclass_C_Copy_in_thread(DummyObj_C_Copy_in_thread);
      }

    /// <summary>
    /// Points to the NONE object of the parent class C_Thread.
    /// </summary>
    public override AL4_object NONE_base_obj()
      {
      return C_Thread.NoneObj_C_Thread;
      }

    public override Ref_obj NONE_obj_instance() // get Ref_obj from NONE object
      {
      // Hands out the NONE object's hard link, whose Count of -1 was set in
      // init_class_C_Copy_in_thread.
      return NoneObj_C_Copy_in_thread.hard_link;
      }

    public new Methods_C_Copy_in_thread Do  // To access methods for 'Write'
      {
      // Casts DO to the methods type of this class.
      get { return (Methods_C_Copy_in_thread)DO; }
      }



    }//EndOf: C_Copy_in_thread

  //  Object of the class Noneclass_C_Copy_in_thread
  public class Noneclass_C_Copy_in_thread: Methods_C_Copy_in_thread
    {


    //  Constructor
    public Noneclass_C_Copy_in_thread ( C_Copy_in_thread obj_this) : base(obj_this)
      {}

    //  Methods for this object

    public override void Erase()
      {
      }
    /// <summary>
    /// Does nothing for the NONE and dummy objects, so a call on them has no effect.
    /// </summary>
    public override void M_execute()
      {
      }
    public override void M_do_wait_size()
      {
      }
    public override bool M_do_copy()
      {
      // Always reports false for the NONE and dummy objects.
      return false;
      }
    public override bool M_Same_data( Ref_obj X_Stream1,  Ref_obj X_Stream2,  long X_Off)
      {
      // Ignores both streams and the offset and always returns false.
      return false;
      }
    public override Ref_obj M_Can_continue( Ref_obj X_SS)
      {
      // Returns the NONE file stream's hard link instead of null, so callers always receive a
      // reference.
      return C_File_stream.NoneObj_C_File_stream.hard_link;
      }

    }//EndOf: Noneclass_C_Copy_in_thread
  } // EndOf: EvviTor
