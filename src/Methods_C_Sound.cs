/*
 * Method set for C_Sound. THIS returns the bound sound object, or the NONE sound object when none
 * is bound.
 */
namespace EvviTor
{
  using AL4;
  public class Methods_C_Sound : Methods_AL4_object
  {
    public new C_Sound THIS
    {
      get
      {
        if (This_obj == null) return C_Sound.NoneObj_C_Sound;
        return (C_Sound)This_obj;
      }
    }

    public Methods_C_Sound(C_Sound obj_this)
    {
      This_obj = obj_this;
    }
    public Methods_C_Sound()
    {
    }
  }
}
