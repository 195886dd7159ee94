using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Method set of C_NATIVE_Random_soft; the class has no methods of its own.
/// </summary>
public class Methods_C_NATIVE_Random_soft : Methods_AL4_object
{
  public C_NATIVE_Random_soft THIS { get { if (This_obj == null) return C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft; return (C_NATIVE_Random_soft)This_obj; } }
  public Methods_C_NATIVE_Random_soft(C_NATIVE_Random_soft obj_this) { This_obj = obj_this; }
  public Methods_C_NATIVE_Random_soft() { }
}
}
