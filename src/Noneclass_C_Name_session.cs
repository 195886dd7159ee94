/*
 * Provides a stub companion for C_Name_session objects whose Erase, M_before_CONSTRUCT and
 * M_after_CONSTRUCT overrides are empty, so those calls run no code.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /// <summary>
    /// Класс-заглушка.
    /// </summary>
    public class Noneclass_C_Name_session: Methods_C_Name_session
    {
        public Noneclass_C_Name_session(C_Name_session obj_this): base(obj_this)
        {
        }

        public override void Erase()
        {
        }

        public override void M_before_CONSTRUCT()
        {
        }

        public override void M_after_CONSTRUCT()
        {
        }
    }
}
