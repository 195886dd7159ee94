/*
 * Method set for placeholder C_CFile_path objects; Erase does nothing.
 */
using AL4;

namespace EvviTor
{
    public class Noneclass_C_CFile_path : Methods_C_CFile_path
    {
        public Noneclass_C_CFile_path(C_CFile_path obj_this) : base(obj_this) { }
        public override void Erase() { }
    }
}
