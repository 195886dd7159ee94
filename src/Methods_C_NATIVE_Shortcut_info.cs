/*
 * Binds method calls to one C_NATIVE_Shortcut_info object, and THIS returns the shared NONE
 * instance whenever no object is attached.
 */
using AL4;
using global::EvviTor;

namespace EvviTor
{
public class Methods_C_NATIVE_Shortcut_info: Methods_AL4_object
  {
  public C_NATIVE_Shortcut_info THIS
    {get {return This_obj == null ? C_NATIVE_Shortcut_info.NoneObj_C_NATIVE_Shortcut_info : (C_NATIVE_Shortcut_info)This_obj;}}

  public Methods_C_NATIVE_Shortcut_info (C_NATIVE_Shortcut_info obj_this) {This_obj = obj_this;}

  public Methods_C_NATIVE_Shortcut_info () { }

  public override void CONSTRUCT ()
    {
    base.CONSTRUCT ();
    }
  }
}
