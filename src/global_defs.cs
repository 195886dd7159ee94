using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using AL4; using WELREVIK = AL4;

public class WELREVIK_thread
{
public static List<WELREVIK_thread> All_threads=new List<WELREVIK_thread>();
public int C11;
public Thread thread;
public bool started_in_thread=false;
public int Thread_handle=0;
public static int mainThreadId=0;
public static object lock_All_threads=new Object(); 
public static int Total_count_running_threads=0;
public EvviTor.C_Thread ref_C_Thread=null;
public AutoResetEvent thread_started=null;
public AutoResetEvent data_arrive=null;

/// <summary>
/// Thread body. It receives the C_Thread object under the lock and adds 2 to hold it while
/// M_execute runs. It signals thread_started before running. Afterwards it drops the object when
/// this thread is the only holder (Count 2), and otherwise yields it back.
/// </summary>
public void Execute_routine(object data)
{
 // Incremented and decremented without Interlocked, so concurrent threads can lose updates to this
 // counter.
 Total_count_running_threads++;
 try{
  Ref_obj X;
  lock(protect_take_yield)
  { X=take_single_object(ref_C_Thread.hard_link,true,false);
    receive_single_object(X);
    X.Count+=2;
  }
  if(thread_started==null) thread_started=new AutoResetEvent(false);
  thread_started.Set();
  ((EvviTor.C_Thread)X.Obj).F_running=true;
  started_in_thread=true;
  ((EvviTor.C_Thread)X.Obj).Do.M_execute();
  ((EvviTor.C_Thread)X.Obj).F_running=false;
  lock(protect_take_yield)
  { if(X.Count==2) X.Ref_dec_hard();
    else yield_single_object(X);
  }
  }
 finally
 { Total_count_running_threads--;
 }
}

private Object protect_take_yield=new Object();

public List<Ref_obj> queue_input_objects=new List<Ref_obj>();
/// <summary>
/// Queues each non-NONE object for this thread and wakes a receiver waiting on data_arrive.
/// Elements are not replaced in A.
/// </summary>
public void take_objects(ArrayObjHard A,bool Together)
{
  for(int i=0;i<A.Count;i++)
  { Ref_obj X=A.get_obj(i);
    if(X.Obj.Is_NONE_object) continue;
    take_single_object(X,Together,true);
  }
  if(queue_input_objects.Count>0)
   { if(data_arrive==null) data_arrive=new AutoResetEvent(false);
     data_arrive.Set();
   }
}
/// <summary>
/// Swaps the object's hard and weak links for fresh refs that carry this thread's Thread_handle.
/// Each old link keeps the new ref in Migrated_ref and is pointed at the NONE instance, so the
/// sending side sees NONE. The new ref points back through Parent_ref. Returns the new hard ref.
/// </summary>
public Ref_obj take_single_object(Ref_obj Ai,bool Together,bool add_to_queue)
{   WELREVIK_object O1=Ai.Obj;
    Ref_obj R1=O1.hard_link;
    // The new hard ref starts at count 0. Execute_routine adds 2 after receiving, and the counts
    // step by 2, so 2 means one hard holder.
    Ref_obj S1=new Ref_obj_foreign(O1,0);
    O1.hard_link=S1;
    S1.Parent_ref=R1; 
    S1.Thread_handle=Thread_handle;
    if(add_to_queue) lock(queue_input_objects) queue_input_objects.Add(S1);
    Ref_obj XX=S1; // output
    R1.Migrated_ref=S1;
    R1.Obj=O1.NONE_obj_instance().Obj;
    // now the same for weak link; parent ref for weak link was already set in TryBreakCycles
    Ref_obj R2=O1.weak_link;
    Ref_obj S2=new Ref_obj(O1,1);
    O1.weak_link=S2;
    S2.Parent_ref=R2; 
    S2.Thread_handle=Thread_handle;
    R2.Migrated_ref=S2;
    R2.Obj=R1.Obj;
    // fields
    int fair_,i;
    fair_=Ai.Obj.RTTI_object_field_count();
    for(i=0;i<fair_;i++)
    { int tnf=Ai.Obj.RTTI_object_info_field(i,0);
      // Only fields whose type kind is 3 hold object references; every other field kind is
      // skipped.
      if(WELREVIK_object.RTTI_type_kind(tnf)!=3) continue;
      bool is_thread_link=false;
      if(Together)
      { string s=Ai.Obj.RTTI_object_field_name(i);
        // A field name ending in '_' marks a thread link. With Together set, only such fields are
        // broken; all others are carried along with the object. An empty field name would throw
        // here.
        is_thread_link=(s[s.Length-1]=='_');
      }
      int cou_i=1;
      if(Ai.Obj.RTTI_object_info_field(i,1)>0)
      { cou_i=Ai.Obj.RTTI_object_info_field(i,4);
      }
      if(is_thread_link || !Together)
      { for(int ii=0;ii<cou_i;ii++)
        { Ref_obj A=Ai.Obj.RTTI_object_get_object(i,ii);
          // An object with a single hard holder (Count 2) is taken along with its parent. Thread
          // links and shared objects are replaced by a break dummy, so the other thread never
          // reaches them directly.
          if(A.Count==2 && !is_thread_link)
          { take_single_object(A,false,add_to_queue); // hard == 2; another thread, even it same thread, defining an object as  ==> refernce would be already taken over to queue
          }
          else
          { A=break_object_ref(A); // now we have problem with number of references
            Ai.Obj.RTTI_object_set_object(i,A,ii);
          }
        }
      }
      else // all fiels not for thread
      { for(int ii=0;ii<cou_i;ii++)
        { Ref_obj A=Ai.Obj.RTTI_object_get_object(i,ii);
          if(!A.Obj.Is_NONE_object) take_single_object(A,Together,add_to_queue);
          // not also A.Count==2 change; informull references are not changed
        }
      }
    }
    return XX;
}
/// <summary>
/// Builds a count -1 dummy that points at the NONE instance and keeps the real ref in Migrated_ref.
/// rejoin_object_ref can restore the real ref only when its Parent_ref matches.
/// </summary>
public Ref_obj break_object_ref(Ref_obj X)
{   Ref_obj dummy_for_link_break=new Ref_obj(X.Obj.NONE_obj_instance().Obj,-1);
    dummy_for_link_break.Thread_handle=Thread_handle; // for take over assert
    dummy_for_link_break.Migrated_ref=X;
    return dummy_for_link_break;
}
// only take_over_and_receive does call to receive_single_object, separated from take_over because it is it necessary to pass all link for cycle and to take all necessary ref x in local_stack
public void receive_objects(ArrayObjHard A,bool Wait)
{ bool wait_for_object=false;
  lock(protect_take_yield)
  { if(queue_input_objects.Count==0 && !Wait)
     { return;
     }
    if(queue_input_objects.Count==0) wait_for_object=true;
    else
    { // check if there is NONE objects
      lock(queue_input_objects) for(int i=0;i<queue_input_objects.Count;i++)
      { Ref_obj A_i=queue_input_objects[i];
        if(A_i==null || A_i.Obj.Is_NONE_object) continue; // time from time it could be NONE objects in queue
        A.Add(A_i);
        receive_single_object(A_i);
      }
    }
  }
  if(!wait_for_object) return;
  // Waits on data_arrive while holding protect_take_yield. take_objects does not take that lock,
  // so a sender can still queue objects and set data_arrive. If data_arrive is null the wait is
  // skipped and the loop reads whatever is queued.
  lock(protect_take_yield)
     { if(data_arrive!=null) data_arrive.WaitOne();
       // even if queue_input_objects.Count>0
       // write recived objects to local queue
       lock(queue_input_objects) for(int i=0;i<queue_input_objects.Count;i++)
       { Ref_obj A_i=queue_input_objects[i];
         A.Add(A_i);
         receive_single_object(A_i);
       }
    }
}
/// <summary>
/// Walks the reference fields recursively and replaces each break dummy with the ref migrated for
/// this thread. It does not descend through thread links or NONE refs.
/// </summary>
public void receive_single_object(Ref_obj Di)
{ int fair_=Di.Obj.RTTI_object_field_count();
    for(int i=0;i<fair_;i++)
    { int tnf=Di.Obj.RTTI_object_info_field(i,0);
      if(WELREVIK_object.RTTI_type_kind(tnf)!=3) continue;
      bool is_thread_link=false;
      {string s=Di.Obj.RTTI_object_field_name(i);
       is_thread_link=(s[s.Length-1]=='_');
      }
      int cou_i=1;
      // Uses info index 1 as the array test, as take_single_object does; this decides
      // how many elements are visited.
      if(Di.Obj.RTTI_object_info_field(i,1)>0)
      { cou_i=Di.Obj.RTTI_object_info_field(i,4);
      }
      for(int ii=0;ii<cou_i;ii++)
      { Ref_obj A=Di.Obj.RTTI_object_get_object(i,ii);
        A=rejoin_object_ref(Di,A);
        Di.Obj.RTTI_object_set_object(i,A,ii); // hard references for none objects could be not deleted; all references are set to none_instance of target thread
        if(!is_thread_link && !A.Obj.Is_NONE_object)
        { receive_single_object(A);
     }}}
}
public Ref_obj rejoin_object_ref(Ref_obj S_ref_from_dummy,Ref_obj R)
{ // here should be also assertion that S_ref_from_dummy.thread ~ S_ref.Thread_handle  && S_ref_from_dummy.thread ~ S.Parent_ref.Thread_handle
  // Only a NONE dummy whose migrated ref points back to it, and belongs to this thread, is
  // swapped; any other ref is returned unchanged.
  if(R.Obj.Is_NONE_object && R.Migrated_ref!=null && R.Migrated_ref.Parent_ref==R && R.Migrated_ref.Thread_handle==Thread_handle)
      { return R.Migrated_ref;
      }
  return R;
}
public void yield_objects(ArrayObjHard A)
{ for(int i=0;i<A.Count;i++)
  { Ref_obj X=A.get_obj(i);
    if(X.Obj.hard_link.Parent_ref!=null)
    { if(X.Obj.hard_link.Count==2) A.set_obj(i,X.Obj.NONE_obj_instance());
      else 
      { yield_single_object(X);
        A.set_obj(i,X.Obj.NONE_obj_instance());
      }
    }
  }
}
/// <summary>
/// Sends the object back. Fresh hard and weak links replace the foreign ones and take over their
/// Parent_ref. The parents' Migrated_ref is pointed at the new links. The old foreign refs become
/// NONE with their count reduced by 2. The final Ref_dec_hard drops the hold this thread added.
/// </summary>
public void yield_single_object(WELREVIK.Ref_obj Ai)
{ Ref_obj R1=Ai.Obj.hard_link; // from Ai go to Ref_obj from dummy object
  Ref_obj R2=Ai.Obj.weak_link;
  // now swap objects
  WELREVIK_object O1=Ai.Obj;
  O1.hard_link=new Ref_obj_foreign(O1,2); 
  O1.hard_link.Parent_ref=R1.Parent_ref;
  R1.Parent_ref.Migrated_ref=O1.hard_link;
  R1.Obj=O1.NONE_obj_instance().Obj; // dummy will be destroyed here, in receiving thread
  R1.Parent_ref=null;  
  R1.Count-=2; // ristore R1 to use in destructor
  O1.hard_link.Migrated_ref=O1.hard_link;
  O1.weak_link=new Ref_obj(O1,1);
  O1.weak_link.Parent_ref=R2.Parent_ref;
  R2.Parent_ref.Migrated_ref=O1.weak_link;
  R2.Obj=O1.NONE_obj_instance().Obj;
  R2.Parent_ref=null;
  R2.Count-=2;
  O1.weak_link.Migrated_ref=O1.weak_link;
  O1.hard_link.Ref_dec_hard();
}

} // end class WELREVIK_thread

public class Ref_obj_foreign:WELREVIK.Ref_obj
{public Ref_obj_foreign(WELREVIK.WELREVIK_object obj,int count):base(obj,count)
  { 
  }
/// <summary>
/// When the last hard hold of a migrated object goes (Count 0 with a parent), the parent's hard and
/// weak refs are put back as the object's links. The foreign refs become NONE, and the fields are
/// rejoined before the usual decrement runs.
/// </summary>
public override void Ref_dec_hard()
{ Obj.hard_link.Count-=2;
  if(Obj.hard_link.Count==0)
  { if(Obj.hard_link.Parent_ref!=null)
    { // parent ref to None_info to avoid conflict with obj that can be zeroed in parrent thread
      WELREVIK_object O=this.Obj;
      Ref_obj R2=Obj.weak_link; // weak link
      O.weak_link=Obj.weak_link.Parent_ref;   // restore this weak and hard link
      O.weak_link.Obj=O;
      O.weak_link.Migrated_ref=null;
      Ref_obj R1=Obj.hard_link; // Ms
      O.hard_link=Obj.hard_link.Parent_ref; 
      O.hard_link.Obj=O;
      O.hard_link.Migrated_ref=null;
      R1.Obj=Obj.NONE_obj_instance().Obj;
      R2.Obj=R1.Obj;
      // recover references sent to the foreign thread to local hard ones,
      // otherwise a cycle with one NONE will not be dissolved
      rejoin_fields(O.hard_link);
      // rejoin_fields can raise the count again. The base release runs only if the count is still
      // 0; the +2 offsets the decrement the base performs.
      if(Obj.hard_link.Count==0)
      { Obj.hard_link.Count+=2;
        base.Ref_dec_hard(); // main routine would be executed in NONE obj
   } }
   else // just normal
     { Obj.hard_link.Count+=2; 
       base.Ref_dec_hard();  // will force destructor to be executed in sending thread only if hard args are only in local memory
     }
}}
void rejoin_fields(WELREVIK.Ref_obj X)
  { int fair_=X.Obj.RTTI_object_field_count();
    for(int i=0;i<fair_;i++)
    { int tnf=X.Obj.RTTI_object_info_field(i,0);
      if(WELREVIK_object.RTTI_type_kind(tnf)!=3) continue;
      bool is_thread_link=false;
      {string s=X.Obj.RTTI_object_field_name(i);
       is_thread_link=(s[s.Length-1]=='_');
      }
      int cou_i=1;
      if(X.Obj.RTTI_object_info_field(i,1)>0)
      { cou_i=X.Obj.RTTI_object_info_field(i,4);
      }
      if(is_thread_link)
      { for(int ii=0;ii<cou_i;ii++)
        { Ref_obj A=X.Obj.RTTI_object_get_object(i,ii);
          A=rejoin_object_ref(X,A,false);
          X.Obj.RTTI_object_set_object(i,A,ii); 
        }  
        continue;
      }
      for(int ii=0;ii<cou_i;ii++)
      { Ref_obj A=X.Obj.RTTI_object_get_object(i,ii);
        A=rejoin_object_ref(X,A,true);
        X.Obj.RTTI_object_set_object(i,A,ii);
        rejoin_fields(A);      
  }}}

/// <summary>
/// A NONE dummy gives back its migrated ref, cut from the parent. A live ref with a migrated copy
/// is merged. For a hard field with Count below 4 the local copy is released and R kept; otherwise
/// R is released and the local copy returned.
/// </summary>
public WELREVIK.Ref_obj rejoin_object_ref(WELREVIK.Ref_obj S_ref_from_dummy,WELREVIK.Ref_obj R,bool is_hard_link)
{ // here should be also assertion that S_ref_from_dummy.thread ~ S_ref.Thread_handle  && S_ref_from_dummy.thread ~ S.Parent_ref.Thread_handle
  if(R.Obj.Is_NONE_object && R.Migrated_ref!=null && R.Migrated_ref.Parent_ref==R)
  { R.Migrated_ref.Parent_ref=null; // crass ref with necessary hard count
    return R.Migrated_ref; 
  }
  if(!R.Obj.Is_NONE_object && R.Migrated_ref!=null && R.Migrated_ref.Parent_ref==R)
  { WELREVIK.Ref_obj RX;
    if(is_hard_link && R.Count<4)
    { WELREVIK.Ref_obj RX1=R.Migrated_ref; // local ref is in hard list
      RX1.Parent_ref=null; // crass ref with necessary hard count
      R.Migrated_ref=null;
      RX1.Ref_dec_hard();
      return R;
    }
    RX=R.Migrated_ref; // local ref is in hard list
    RX.Parent_ref=null; // crass ref with necessary hard count
    R.Migrated_ref=null;
    R.Ref_dec_hard(); // will clean the situation 
    return RX; //local ref with count Hard-2
  }
  return R;
}
} // end class just for thread

namespace SyviRio
{

class Watcher
{ public FileSystemWatcher fs_watcher;
  public Ref_obj ref_watch;


  /// <summary>
  /// Returns -1 when the watcher cannot be built, for example for a bad path. Otherwise it returns
  /// a slot index, reusing the first null slot, which is that handle for Do_deinit_watcher.
  /// </summary>
  public static int Do_init_watcher(string path_top,Ref_obj X_W)
  { 
    bool succ=false;
    Watcher W1=null;
    try 
    { W1=new Watcher(path_top,X_W);
      succ=true;
    } 
    catch (Exception)
    { }
    if(!succ) return -1;
    int i;
    for(i=0;i<All_watchers.Count;i++)
    { if(All_watchers[i]==null) 
       { All_watchers[i]=W1; // overwrite disposed object
         return i;
       }
    }
    int ret=All_watchers.Count;
    All_watchers.Add(W1);
    return ret;
  }
  /// <summary>
  /// Negative handles are ignored. An index out of range throws, and a handle already freed throws
  /// a null reference exception on W1.
  /// </summary>
  public static void Do_deinit_watcher(int handle)
  { if(handle<0) return;
    Watcher W1=All_watchers[handle];
    All_watchers[handle]=null; // watcher object will be well destroyed
    W1.fs_watcher.EnableRaisingEvents=false;
    W1.fs_watcher.Dispose();
    W1.fs_watcher=null;
    W1.ref_watch.Obj.hard_link.Ref_dec_hard();
  }
  public static List<Watcher> All_watchers=new List<Watcher>();
public Watcher(string path_top,Ref_obj Ref_watch)
{  fs_watcher=new FileSystemWatcher(path_top);
  ref_watch=Ref_watch;
  // Holds one hard count on the callback object (+2, matching the ref step) for as long as the
  // watcher exists.
  Ref_watch.Obj.hard_link.Count+=2; // to destroy when None filesystem watch

fs_watcher.NotifyFilter=  NotifyFilters.FileName | NotifyFilters.DirectoryName | 
                          NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | 
                          NotifyFilters.CreationTime | NotifyFilters.Security;

fs_watcher.Changed += new FileSystemEventHandler(OnChanged);
fs_watcher.Created += new FileSystemEventHandler(OnCreated);
fs_watcher.Deleted += new FileSystemEventHandler(OnDeleted);
fs_watcher.Renamed += new RenamedEventHandler(OnRenamed);
fs_watcher.Error += new ErrorEventHandler(OnError);


// Watch all files. 
fs_watcher.Filter = "*.*";
fs_watcher.IncludeSubdirectories=true;
// Start watching. 
fs_watcher.EnableRaisingEvents = true;
}
private  void OnChanged(object sender, FileSystemEventArgs e)
{ if(e.ChangeType != WatcherChangeTypes.Changed) return;
 // Exceptions thrown by the callbacks are swallowed so that the watcher's event thread keeps
 // running.
 try
 { ((EvviTor.C_Watch_files_change) ref_watch.Obj).Do.M_changed(e.FullPath);
 }
  catch 
 { }
}
private  void OnCreated(object sender, FileSystemEventArgs e)
{
 try
 { ((EvviTor.C_Watch_files_change) ref_watch.Obj).Do.M_created(e.FullPath);
 }
 catch
  { }
}
private  void OnDeleted(object sender, FileSystemEventArgs e)
{
  try
 { ((EvviTor.C_Watch_files_change) ref_watch.Obj).Do.M_deleted(e.FullPath);
 }
  catch
  { }
}

private  void OnRenamed(object sender, RenamedEventArgs e)
{
try
 { ((EvviTor.C_Watch_files_change) ref_watch.Obj).Do.M_renamed(e.OldFullPath,e.FullPath);
 }
 catch
  { }
}
private  void OnError(object sender, ErrorEventArgs e)
    {

      if (e != null)
      {     if(e.GetException().GetType() == typeof(InternalBufferOverflowException))
      
              { ((EvviTor.C_Watch_files_change) ref_watch.Obj).Do.M_too_many();
                return;
              }
              PrintException(e.GetException());
      }
    }

  private static void PrintException(Exception ex)
    {
      if (ex != null)
      {
        Console.WriteLine("Message: " + ex.Message.ToString());
        Console.WriteLine("Stacktrace:");
        Console.WriteLine(ex.StackTrace);
        Console.WriteLine();
        PrintException(ex.InnerException);
      }
    }

 }
} // end namespace SyviRio
namespace EvviTor
{
public class System_functions
  { public static String test_command_line="";
    public static List <String> parameters=null;
    [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern uint GetEnvironmentVariable(string lpName, [Out] StringBuilder lpBuffer, uint nSize);


    [DllImport("shell32.dll")]
    public static extern IntPtr ShellExecuteW(IntPtr hwnd, [MarshalAs(UnmanagedType.LPTStr)] string lpOperation,
        [MarshalAs(UnmanagedType.LPTStr)] string lpFile,
        [MarshalAs(UnmanagedType.LPTStr)] string lpParameters,
        [MarshalAs(UnmanagedType.LPTStr)] string lpDirectory, Int32 nShowCmd);

    [DllImport("kernel32.dll")]
    public static extern int GetLastError();
    
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, BestFitMapping = false)]
    public static extern int GetShortPathName(
        [MarshalAs(UnmanagedType.LPTStr)]
           string path,
        [MarshalAs(UnmanagedType.LPTStr)]
           StringBuilder fullpath,
       [In] [MarshalAs(UnmanagedType.U4)]
           int length
     );

    [DllImport("winmm.dll")]
    public static extern uint mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, IntPtr hWndCallback);

    // ============== library routines=========================================
    //-------------------------------------------------------------------
    // common:: number of command line parameters
    //==================================================================
    public static int Get_count_param()
    {    if(parameters!=null) return parameters.Count;
         // Environment's list includes the program path at index 0, so the count is at least 1
         // when parameters is null.
         return Environment.GetCommandLineArgs().Length;
    }
    //-------------------------------------------------------------------
    // common:: command line parameter
    //==================================================================
    public static String Get_parameter(int X_Index)
    {    String PParam;
         if(parameters!=null)
         { if(X_Index<0 || X_Index>=parameters.Count) return "";
           else return parameters[X_Index];
         }
         String[] CommandLineArgs=Environment.GetCommandLineArgs();
         if(X_Index<0 || X_Index>=CommandLineArgs.Length) return "";
         else PParam= CommandLineArgs[X_Index];
         return PParam;
    }
    public static String Get_command_line()
    {    return Environment.CommandLine;
    }

   //-------------------------------------------------------------------
    // common:: environment variable
    //===================================================================
public static String Do_Get_environment_var(String Name)
    {    String Param;
         Param=Environment.GetEnvironmentVariable(Name);
         if(Param==null)
           { uint nSize;
             System.Text.StringBuilder bsr = new System.Text.StringBuilder();
             // A size of 0 returns the length needed, including the terminator, or 0 when the
             // variable is unset. An unset variable gives "".
             nSize = System_functions.GetEnvironmentVariable(Name, bsr, 0);
             if(nSize>0)
             { bsr.Capacity = (int)nSize;
               nSize = System_functions.GetEnvironmentVariable(Name, bsr, nSize);
               Param=bsr.ToString();
             }
             else
               Param="";
            }
         return Param;
    }
    //-------------------------------------------------------------------
    // common:: start directory
    //===================================================================
    public static String Start_dir()
    {    String dirname=System.IO.Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
         // Appends the path separator so names can be concatenated directly, e.g. "C:\\app" becomes
         // "C:\\app\\" ("/app/" on Linux). An empty directory stays "".
         if(dirname!="" && dirname[dirname.Length-1]!=System.IO.Path.DirectorySeparatorChar) dirname+=System.IO.Path.DirectorySeparatorChar;
         return dirname;
    }
    //-------------------------------------------------------------------
    // common:: execute command line program
    //==================================================================
    public static String Execute_program(String App,String Param,bool Redirect)
    {    System.Diagnostics.Process progr=new System.Diagnostics.Process();
         App=C_System_functions.M_Host_program(App,ref Param);
         progr.StartInfo=new System.Diagnostics.ProcessStartInfo(App, Param);
         if(Redirect)
         { progr.StartInfo.RedirectStandardOutput = true;
           progr.StartInfo.UseShellExecute = false;
           progr.Start();
           // Reads all output before WaitForExit; waiting first can deadlock once the pipe buffer
           // is full.
           String output = progr.StandardOutput.ReadToEnd();
           progr.WaitForExit();
           return output;
         }
         else
         { progr.Start();
           progr.WaitForExit();
           return "";
    }  }


    //-------------------------------------------------------------------
    // common:: start program
    // argument Run_as starts the program elevated through cmd.exe
    // when Set_env then is Visible also considered
    //==================================================================
    public static int Start_program(String App,String Param,bool Visible,bool Set_env,bool Run_as)
    {int SW_SHOW=5;
     int SW_HIDE=0;
     if(Run_as)
     {
      int Proc_ID = (int)ShellExecuteW(IntPtr.Zero, "runas", "cmd.exe", "/c \"" + App + "\" " + Param, "", Visible ? SW_SHOW : SW_HIDE);
      // ShellExecute returns a value of 32 or less on failure, and 0 is returned then. The value
      // is not a process id.
      if(Proc_ID<=32) return 0; // error is returned by error indicator
      return Proc_ID;
    } // end if Run_as
    App=C_System_functions.M_Host_program(App,ref Param);
    System.Diagnostics.ProcessStartInfo P1=new System.Diagnostics.ProcessStartInfo(App,Param);
    if(!Visible) P1.WindowStyle=System.Diagnostics.ProcessWindowStyle.Hidden;
    if(Set_env)
    { // setting the same environment variables as current; if nt set, then path and other are deleted
      // i found that method to construct this is not perfect, but works for solving the problem with path that existed
      P1.EnvironmentVariables.Clear();
      System.Collections.IDictionary environmentVariables_process = Environment.GetEnvironmentVariables(System.EnvironmentVariableTarget.Process);
      foreach (System.Collections.DictionaryEntry de in environmentVariables_process)
      { P1.EnvironmentVariables.Add((string)de.Key, (string)de.Value);
      }
      // Machine values override process values of the same name, so PATH is reset to the machine
      // setting.
      System.Collections.IDictionary environmentVariables_machine = Environment.GetEnvironmentVariables(System.EnvironmentVariableTarget.Machine);
      foreach (System.Collections.DictionaryEntry de in environmentVariables_machine)
      { if(P1.EnvironmentVariables[(string)de.Key]!=null)
           P1.EnvironmentVariables[(string)de.Key]=(string)de.Value;
        else
           P1.EnvironmentVariables.Add((string)de.Key, (string)de.Value);
      }
      // EnvironmentVariables are applied only with UseShellExecute false.
      P1.UseShellExecute=false;
      P1.CreateNoWindow =!Visible;
    }

    System.Diagnostics.Process P11=System.Diagnostics.Process.Start(P1);
    if(P11!=null)
      return (int)P11.Id;
    else
      return 0;
    }

    //-------------------------------------------------------------------
    // common:: Short path
    //==================================================================
    public static String Short_path(String X_Path)
    { StringBuilder A=new StringBuilder(X_Path.Length+1);
      // The buffer is as long as the input plus one. A short path is never longer than the long
      // one; on failure the result is "".
      GetShortPathName(X_Path,A,X_Path.Length+1);
      return A.ToString();
    }
    public static String Play_audiofile(String file,int command,long position)
    {StringBuilder retData = new StringBuilder();
     if(file=="") return "";
     if(file[0]!='"') file="\""+file+"\"";
     switch(command)
     { 
       case 0: // play
       { String S1="play "+file;
         // position is in the current MCI time format; a negative position plays from the current
         // point.
         if(position>=0) S1+=" from "+position.ToString();
         mciSendString(S1,retData,0,IntPtr.Zero);
         break; 
       }
       case 1: //pause
       { mciSendString("pause "+file+" wait",retData,0,IntPtr.Zero);
         break; 
       }
       case 2: // resume
       { if(position>=0) 
            { String S1="set "+file+" time format milliseconds";
              mciSendString(S1,retData,0,IntPtr.Zero);
              S1="set "+file+" seek exactly on";
              mciSendString(S1,retData,0,IntPtr.Zero);
              S1= "seek "+file+" to "+position.ToString()+" wait";
              mciSendString(S1,retData,0,IntPtr.Zero);
              mciSendString("play "+file+" from "+position.ToString(),retData,0,IntPtr.Zero);
          }
         else
           {  mciSendString("resume "+file,retData,0,IntPtr.Zero);
           
           }
         break; 
       }
       case 3:
       { mciSendString("stop "+file,retData,0,IntPtr.Zero);
         mciSendString("close "+file,retData,0,IntPtr.Zero);
         break; 
       }
       case 4: // get position
       case 5: // get length
       { String S2="set "+file+" time format milliseconds";
         mciSendString(S2,retData,0,IntPtr.Zero);
         // retData is reused, so the length query overwrites the position text. The result is
         // "position;length", e.g. "1500;240000" in milliseconds.
         mciSendString("status "+file+" position",retData,100,IntPtr.Zero);
         String S=retData.ToString();
         mciSendString("status "+file+" length",retData,100,IntPtr.Zero);
         S+=";"+retData.ToString();
         return S;
       }
       case 6: // get/set volume
       { mciSendString("status "+file+" volume",retData,100,IntPtr.Zero);
         String S=retData.ToString();
         if(position>=0)
         {String S1="setaudio "+file+" volume to "+position.ToString();
          mciSendString(S1,retData,0,IntPtr.Zero);
         }
         return S;
       }
     }    
     return "";
    }
} 
} // end local namespace 
