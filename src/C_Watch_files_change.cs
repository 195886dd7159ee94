/*
 * Connects a file watcher to monitor objects. CONSTRUCT stores the handle from M_Init_watcher, and
 * DESTRUCT releases it through M_Deinit_watcher before base cleanup. The base event hooks are
 * empty. Methods_C_Watch_dir overrides each hook to call M_Changed on the C_Monitor_files_changing
 * held in F_Monitor_, passing an event code and a path. Directory paths get a trailing slash
 * first. Every override shares the AL4_system.Recursion_counter guard and rebalances it in
 * finally.
 */
using AL4;
namespace EvviTor {
//    =============================================

//  methods part1 : 
//AL4 general method2 begin
  public class Methods_C_Watch_files_change : AL4.Methods_AL4_object    {
            /// <summary>
            /// Falls back to the C_Watch_files_change NONE object when no This_obj is bound, as
            /// happens after the parameterless constructor.
            /// </summary>
            public  EvviTor.C_Watch_files_change THIS {
                 get{ 
                 if(This_obj == null) return EvviTor.C_Watch_files_change.NoneObj_C_Watch_files_change; 
                 else return (EvviTor.C_Watch_files_change)(This_obj);
                 }//tot
            }//attr

            public Methods_C_Watch_files_change(EvviTor.C_Watch_files_change obj_this)
            {
            This_obj = obj_this;
            }//constructor1

            public Methods_C_Watch_files_change() { }//constructor2


      // cons:
      public override void CONSTRUCT()
      {
            // Base setup runs first. Then M_Init_watcher receives the hard link, and its result is
            // stored as F_Watch_handle on the object that write refers to.
            base.CONSTRUCT();
            ((C_Watch_files_change)(THIS.hard_link.Obj.write)).F_Watch_handle= C_Watch_files_change.M_Init_watcher(THIS.hard_link);
      }// CONSTRUCT

      // dest:
      public override void DESTRUCT()
      {
            // The finally makes base.DESTRUCT run even if M_Deinit_watcher throws.
            try{
                  C_Watch_files_change.M_Deinit_watcher(THIS.hard_link);
            }finally{
                  base.DESTRUCT();
            }//try-finally
      }// DESTRUCT



      // methods :
      public virtual void M_changed(string X_Full_path	)
      {

      }// M_changed

      /// <summary>
      /// The base hooks are empty; the forwarding lives in Methods_C_Watch_dir.
      /// </summary>
      public virtual void M_created(string X_Full_path	)
      {

      }// M_created

      public virtual void M_deleted(string X_Full_path	)
      {

      }// M_deleted

      public virtual void M_renamed(string X_Old , string X_Full_path	)
      {

      }// M_renamed

      public virtual void M_too_many()
      {

      }// M_too_many
  } // class


  /// <summary>
  /// Event codes passed to M_Changed: 0 created, 1 changed, 2 deleted or old name, 3 new name, 4
  /// too many events.
  /// </summary>
  public class Methods_C_Watch_dir : Methods_C_Watch_files_change    {
            /// <summary>
            /// Redeclared so THIS is typed as C_Watch_dir and falls back to that class's NONE
            /// object.
            /// </summary>
            public new  EvviTor.C_Watch_dir THIS {
                 get{ 
                 if(This_obj == null) return EvviTor.C_Watch_dir.NoneObj_C_Watch_dir; 
                 else return (EvviTor.C_Watch_dir)(This_obj);
                 }//tot
            }//attr
            public Methods_C_Watch_dir(EvviTor.C_Watch_dir obj_this)
            {
            This_obj = obj_this;
            }//constructor1
            public Methods_C_Watch_dir() { }//constructor2



      // methods :
      public override void M_changed(string X_Full_path	)
      {
            // The check comes before the increment, so a call refused here never reaches the
            // finally that decrements.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)        throw new TooDeepRecursionException();
            AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
            string Q_s = "";
            try{
                  base.M_changed(X_Full_path);
                  Q_s = X_Full_path;
                  // An existing directory gets a trailing slash before it reaches the monitor. A
                  // path that is not an existing directory is passed unchanged.
                  if (C_File_path.M_Directory_exists(Q_s))
                        Q_s = C_String_functions.M_Trailing_slash(Q_s);
                  ((C_Monitor_files_changing)(((C_Watch_dir)(THIS.hard_link.Obj)).F_Monitor_.Obj)).Do.M_Changed(1 , Q_s);
            
            }catch(TooDeepRecursionException q){
                  // The counter already includes this call, so a value above 1 means an outer
                  // guarded call is active, and the exception is rethrown to it. Example: a
                  // top-level call raises the counter from 0 to 1; a nested throw is caught here
                  // at 1, the exception is reported and swallowed, and finally restores 0.
                  AL4_system.Any_exception(q);
                  if (AL4_system.Recursion_counter > 1)        throw ;
                  else return ;
            }finally{
            AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
            }

      }// M_changed

      public override void M_created(string X_Full_path	)
      {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)        throw new TooDeepRecursionException();
            AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
            string Q_s = "";
            try{
                  base.M_created(X_Full_path);
                  Q_s = X_Full_path;
                  if (C_File_path.M_Directory_exists(Q_s))
                        Q_s = C_String_functions.M_Trailing_slash(Q_s);
                  ((C_Monitor_files_changing)(((C_Watch_dir)(THIS.hard_link.Obj)).F_Monitor_.Obj)).Do.M_Changed(0 , Q_s);
            
            }catch(TooDeepRecursionException q){
                  AL4_system.Any_exception(q);
                  if (AL4_system.Recursion_counter > 1)        throw ;
                  else return ;
            }finally{
            AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
            }

      }// M_created

      public override void M_deleted(string X_Full_path	)
      {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)        throw new TooDeepRecursionException();
            AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
            try{
                  // The path is forwarded as given, without the directory check that the other
                  // hooks make.
                  base.M_deleted(X_Full_path);
                  ((C_Monitor_files_changing)(((C_Watch_dir)(THIS.hard_link.Obj)).F_Monitor_.Obj)).Do.M_Changed(2 , X_Full_path);
            
            }catch(TooDeepRecursionException q){
                  AL4_system.Any_exception(q);
                  if (AL4_system.Recursion_counter > 1)        throw ;
                  else return ;
            }finally{
            AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
            }

      }// M_deleted

      public override void M_renamed(string X_Old , string X_Full_path	)
      {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)        throw new TooDeepRecursionException();
            AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
            string Q_s1 = "";
            string Q_s2 = "";
            try{
                  base.M_renamed(X_Old , X_Full_path);
                  Q_s1 = X_Old;
                  Q_s2 = X_Full_path;
                  // Only the new path is tested, and its result decides the slash for both names.
                  // The old name is then sent as code 2 and the new one as code 3.
                  if (C_File_path.M_Directory_exists(X_Full_path))
                  {
                        Q_s1 = C_String_functions.M_Trailing_slash(Q_s1);
                        Q_s2 = C_String_functions.M_Trailing_slash(Q_s2);
                  }//if
                  ((C_Monitor_files_changing)(((C_Watch_dir)(THIS.hard_link.Obj)).F_Monitor_.Obj)).Do.M_Changed(2 , Q_s1);
                  ((C_Monitor_files_changing)(((C_Watch_dir)(THIS.hard_link.Obj)).F_Monitor_.Obj)).Do.M_Changed(3 , Q_s2);
            
            }catch(TooDeepRecursionException q){
                  AL4_system.Any_exception(q);
                  if (AL4_system.Recursion_counter > 1)        throw ;
                  else return ;
            }finally{
            AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
            }

      }// M_renamed

      public override void M_too_many()
      {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)        throw new TooDeepRecursionException();
            AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
            try{
                  base.M_too_many();
                  ((C_Monitor_files_changing)(((C_Watch_dir)(THIS.hard_link.Obj)).F_Monitor_.Obj)).Do.M_Changed(4 , ((C_Watch_dir)(THIS.hard_link.Obj)).F_Path_top);
            
            }catch(TooDeepRecursionException q){
                  AL4_system.Any_exception(q);
                  if (AL4_system.Recursion_counter > 1)        throw ;
                  else return ;
            }finally{
            AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
            }

      }// M_too_many

      // dest:
      public override void DESTRUCT()
      {
            try{
            }finally{
            // Resets the weak monitor reference to the monitor's NONE object before base.DESTRUCT
            // calls M_Deinit_watcher.
            AL4.AL4_object.Object_assign_weak(ref THIS.F_Monitor_ , C_Monitor_files_changing.NoneObj_C_Monitor_files_changing);
                  base.DESTRUCT();
            }//try-finally
      }// DESTRUCT

  } // class
//AL4 general method2 end
//    =============================================
} // namespace
