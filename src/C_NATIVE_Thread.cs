namespace EvviTor;

using System;
using AL4;
using System.Collections.Generic;
using System.Threading;
/// <summary>
/// Native side of C_Thread (Main_javaAL4_generated.cs, AL4_Thread.cs): creates, runs and stops
/// the threads and hands objects between them, through AL4_thread.
/// </summary>
public class C_NATIVE_Thread : AL4.AL4_object
{
  public static int First_localize_item_C_NATIVE_Thread;
  //----------------------------------------
  public static C_NATIVE_Thread NoneObj_C_NATIVE_Thread;
  //----------------------------------------
  public static C_NATIVE_Thread DummyObj_C_NATIVE_Thread;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 157;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_NATIVE_Thread Write
  {
    set {
      write=value;
    }
    get {
      return (C_NATIVE_Thread)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_NATIVE_Thread Result=new C_NATIVE_Thread();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_NATIVE_Thread Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_NATIVE_Thread Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_NATIVE_Thread Result=new C_NATIVE_Thread();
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
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_NATIVE_Thread()
  {
    NoneObj_C_NATIVE_Thread=(C_NATIVE_Thread)(New_nofields().Obj);
    NoneObj_C_NATIVE_Thread.hard_link.Count=-1;
    NoneObj_C_NATIVE_Thread.Is_NONE_object=true;
    DummyObj_C_NATIVE_Thread=(C_NATIVE_Thread)(New_nofields().Obj);
    NoneObj_C_NATIVE_Thread.write=DummyObj_C_NATIVE_Thread;
    NoneObj_C_NATIVE_Thread.DO=new Noneclass_C_NATIVE_Thread((C_NATIVE_Thread)(NoneObj_C_NATIVE_Thread));
    DummyObj_C_NATIVE_Thread.DO=new Noneclass_C_NATIVE_Thread((C_NATIVE_Thread)(DummyObj_C_NATIVE_Thread));
    // Main starts every class on the program's main thread.
    WELREVIK_thread.mainThreadId=Thread.CurrentThread.ManagedThreadId;
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_NATIVE_Thread.hard_link;
  }
  //---------------------------------------
  public C_NATIVE_Thread()
  {
    DO=new Methods_C_NATIVE_Thread(this);
  }
  public Methods_C_NATIVE_Thread Do
  {
    get {
      return (Methods_C_NATIVE_Thread)(this.DO);
    }
  }
  //---------------------------------------
  // The native thread of a C_Thread handle (1-based index into AL4_thread.All_threads); null for
  // a handle that was never created.
  static AL4_thread Of(long X_Handle)
  {
    lock (WELREVIK_thread.lock_All_threads)
    {
      return X_Handle>=1 && X_Handle<=AL4_thread.All_threads.Count ? AL4_thread.All_threads[(int)X_Handle-1] : null;
    }
  }
  //----'NATIVE_Thread' Create_thread: a native thread, not started yet, that will run the
  // C_Thread's M_execute; its handle
  public static long M_Create_thread(AL4.Ref_obj X_Thread)
  {
    AL4_thread T=new AL4_thread();
    T.ref_C_Thread=(C_Thread)X_Thread.Obj;
    T.thread=new Thread(T.Execute_routine);
    // Worker threads do not keep the program alive once its windows are closed.
    T.thread.IsBackground=true;
    lock (WELREVIK_thread.lock_All_threads)
    {
      AL4_thread.All_threads.Add(T);
      T.Thread_handle=AL4_thread.All_threads.Count;
    }
    return T.Thread_handle;
  }
  //----'NATIVE_Thread' Destroy_thread_handle: the C_Thread is gone; its native thread no longer
  // refers to it. A controller shares the handle of its thread and leaves it alone.
  public static void M_Destroy_thread_handle(AL4.Ref_obj X_Thread)
  {
    C_Thread C=(C_Thread)X_Thread.Obj;
    AL4_thread T=Of(C.F_Handle);
    if (T!=null && !C.F_Is_controller) T.ref_C_Thread=null;
  }
  //----'NATIVE_Thread' Thread_run: starts the thread and returns once it has taken the C_Thread
  // object over (the caller's link then shows the NONE object, the controller stays usable)
  public static void M_Thread_run(AL4.Ref_obj X_Thread)
  {
    AL4_thread T=Of(((C_Thread)X_Thread.Obj).F_Handle);
    if (T==null || (T.thread.ThreadState&ThreadState.Unstarted)==0) return;
    T.thread_started=new AutoResetEvent(false);
    T.thread.Start(null);
    T.thread_started.WaitOne();
  }
  public static bool M_Is_thread_running(long X_Handle)
  {
    AL4_thread T=Of(X_Handle);
    return T!=null && T.thread.IsAlive;
  }
  //----'NATIVE_Thread' Thread_ended: the thread was started and has finished
  public static bool M_Thread_ended(long X_Handle)
  {
    AL4_thread T=Of(X_Handle);
    return T!=null && (T.thread.ThreadState&(ThreadState.Stopped|ThreadState.Aborted))!=0;
  }
  //----'NATIVE_Thread' Thread_stop: a stop request (the C_Thread's F_Stopping, set by the caller,
  // is read by its M_execute) wakes a thread waiting for objects; X_Terminate aborts it
  public static void M_Thread_stop(long X_Handle,bool X_Terminate)
  {
    AL4_thread T=Of(X_Handle);
    if (T==null) return;
    if (X_Terminate)
    {
      if (T.thread.IsAlive) T.thread.Abort();
    }
    else if (T.data_arrive!=null) T.data_arrive.Set();
  }
  //----'NATIVE_Thread' Thread_take_objects: hands the objects of X_A over to the thread
  public static void M_Thread_take_objects(long X_Handle,AL4.ArrayObjHard X_A,bool X_Together)
  {
    AL4_thread T=Of(X_Handle);
    if (T!=null) T.take_objects(X_A,X_Together);
  }
  //----'NATIVE_Thread' Thread_receive_objects: the objects handed to the thread, waiting for
  // some when X_Wait
  public static void M_Thread_receive_objects(long X_Handle,AL4.ArrayObjHard X_A,bool X_Wait)
  {
    AL4_thread T=Of(X_Handle);
    if (T!=null) T.receive_objects(X_A,X_Wait);
  }
  //----'NATIVE_Thread' Thread_yield_objects: gives objects back from the thread
  public static void M_Thread_yield_objects(long X_Handle,AL4.ArrayObjHard X_A)
  {
    AL4_thread T=Of(X_Handle);
    if (T!=null) T.yield_objects(X_A);
  }
  //----'NATIVE_Thread' Thread_priority: 0 BACKGROUND, 1 LOW, 2 NORMAL, 3 HIGH, 4 HIGHEST
  public static byte M_Thread_priority(long X_Handle)
  {
    AL4_thread T=Of(X_Handle);
    return T==null ? (byte)2 : (byte)T.thread.Priority;
  }
  public static void M_Thread_set_priority(long X_Handle,byte X_Value)
  {
    AL4_thread T=Of(X_Handle);
    if (T!=null) T.thread.Priority=(ThreadPriority)Math.Min((int)X_Value,4);
  }
  public static bool M_Thread_is_main()
  {
    return Thread.CurrentThread.ManagedThreadId==WELREVIK_thread.mainThreadId;
  }
  public static long M_Total_count_of_running_threads()
  {
    return WELREVIK_thread.Total_count_running_threads;
  }
}
//--------------------------------------------------
public class Methods_C_NATIVE_Thread : AL4.Methods_AL4_object
{
  public C_NATIVE_Thread THIS
  {
    get {
      if (This_obj == null) return C_NATIVE_Thread.NoneObj_C_NATIVE_Thread;
      return This_obj as  C_NATIVE_Thread;
    }
  }
  public Methods_C_NATIVE_Thread(C_NATIVE_Thread obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_NATIVE_Thread():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_NATIVE_Thread: Methods_C_NATIVE_Thread
{
  public Noneclass_C_NATIVE_Thread(C_NATIVE_Thread obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
//--------------------------------------------------
/// <summary>
/// A native thread of a C_Thread: the thread machinery of WELREVIK_thread (global_defs.cs)
/// under the name the AL4 code uses. A C_Thread's F_Handle is its 1-based index in All_threads.
/// </summary>
public class AL4_thread : WELREVIK_thread
{
  public static new List<AL4_thread> All_threads=new List<AL4_thread>();
}
