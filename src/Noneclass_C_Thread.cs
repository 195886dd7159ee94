using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE thread: nothing runs, it reports not running and ended, and
  /// it takes and sends nothing.
  /// </summary>
  public class Noneclass_C_Thread : Methods_C_Thread
  {
    public Noneclass_C_Thread(C_Thread obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override bool M_Running() { return false; }
    public override AL4.Ref_obj M_Run() { return AL4.AL4_object.NoneObj_AL4_object.hard_link; }
    public override bool M_Ended() { return false; }
    public override void M_Stop(bool X_Terminate) { }
    public override void M_Take(AL4.ArrayObjHard X_A, bool X_Together) { }
    public override byte M_Priority() { return 0; }
    public override void M_Set_priority(byte X_Value) { }
    public override void M_execute() { }
    public override void M_receive(AL4.ArrayObjHard X_A, bool X_Wait) { }
    public override void M_yield(AL4.ArrayObjHard X_A) { }
  }
}
