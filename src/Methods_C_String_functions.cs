/*
 * Method set for C_String_functions with no methods of its own. THIS gives the bound object, or
 * the NONE object when This_obj is null.
 */
namespace EvviTor
{
  using AL4;
  public class Methods_C_String_functions : Methods_AL4_object
  {
    public new C_String_functions THIS
    {
      get
      {
        if (This_obj == null) return C_String_functions.NoneObj_C_String_functions;
        return (C_String_functions)This_obj;
      }
    }

    public Methods_C_String_functions(C_String_functions obj_this)
    {
      This_obj = obj_this;
    }
    public Methods_C_String_functions()
    {
    }
  }
}
