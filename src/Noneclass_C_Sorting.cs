/*
 * Method set for C_Sorting whose M_Data_sort, swap and Erase do nothing and whose compare always
 * reports equal.
 */
using AL4;

namespace EvviTor
{
public class Noneclass_C_Sorting : Methods_C_Sorting
{
public override void Erase ()
   {
   }
public override void M_Data_sort (long X_Count)
   {
   }
public override long M_data_compare (long X_E1, long X_E2)
   {
   return 0;
   }
public override void M_data_swap (long X_E1, long X_E2)
   {
   }
   public Noneclass_C_Sorting(C_Sorting obj_this) : base(obj_this) {}
}
}
