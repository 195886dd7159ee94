/*
 * Holds a C_RTTI object in the inherited This_obj field and exposes it, typed, through THIS.
 */
using AL4;
using System.Windows.Forms;

namespace EvviTor
{
 //------------------------------------------M--
 public class Methods_C_RTTI : Methods_AL4_object
  {
  /// <summary>
  /// A null This_obj yields C_RTTI.NoneObj_C_RTTI rather than null; any other object is cast, so a
  /// non-C_RTTI value would throw.
  /// </summary>
  public C_RTTI THIS { get { return this.This_obj == null ? C_RTTI.NoneObj_C_RTTI : (C_RTTI)This_obj; }}
  public Methods_C_RTTI(C_RTTI obj_this) { This_obj = obj_this; }
  public Methods_C_RTTI()
   {
   }
 }
}
