/*
 * No-op method set for the NONE and dummy C_Sort_find objects: compare reports 0, and swap and
 * Erase do nothing.
 */
using AL4;

namespace EvviTor
{
public class Noneclass_C_Sort_find : Methods_C_Sort_find
{
public override void Erase ()
   {
   }
public override long M_data_compare (long X_E1, long X_E2)
   {
   return 0;
   }
public override void M_data_swap (long X_E1, long X_E2)
   {
   }
   public Noneclass_C_Sort_find(C_Sort_find obj_this) : base(obj_this) {}
}
}
