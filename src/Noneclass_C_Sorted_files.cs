/*
 * No-op method set for the NONE and dummy C_Sorted_files objects: compare reports 0, and swap,
 * M_Sort and Erase do nothing.
 */
using AL4;

namespace EvviTor
{
public class Noneclass_C_Sorted_files : Methods_C_Sorted_files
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
public override void M_Sort ()
   {
   }
   public Noneclass_C_Sorted_files(C_Sorted_files obj_this) : base(obj_this) {}
}
}
