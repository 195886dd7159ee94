/*
 * Fills the Methods_C_Show_last_messages hooks with no-ops: the constructor hands obj_this to the
 * base class, and each override does nothing.
 */
namespace EvviTor
{
    public class Noneclass_C_Show_last_messages : Methods_C_Show_last_messages
    {
        public Noneclass_C_Show_last_messages(C_Show_last_messages obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }
        public override void M_Get_info() { }
        /// <summary>
        /// Gives back default, which for a byte is 0.
        /// </summary>
        public override byte M_closing() { return default; }
        public override void M_shown() { }
        public override void M_activated() { }
        public override void M_resize() { }
    }
}
