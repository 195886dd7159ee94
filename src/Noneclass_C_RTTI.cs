/*
 * Subclass of Methods_C_RTTI whose Erase override does nothing.
 */
using AL4;

namespace EvviTor {
    public class Noneclass_C_RTTI : Methods_C_RTTI
    {
        public Noneclass_C_RTTI(C_RTTI obj_this) : base(obj_this) { } 
        public override void Erase() { } 
    }

}
