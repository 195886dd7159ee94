/*
 * Null-object handler for C_Ask_error: every hook and event is a no-op, M_closing returns 0, and
 * M_disabled and M_hidden_control return false.
 */
namespace EvviTor {
    public class Noneclass_C_Ask_error : Methods_C_Ask_error {
        /// <summary>
        /// Binds the given object through the base constructor with no further setup.
        /// </summary>
        public Noneclass_C_Ask_error(C_Ask_error obj_this) : base(obj_this) {
        }

        public override void Erase() {
        }

        public override void M_before_CONSTRUCT() {
        }

        public override void M_after_CONSTRUCT() {
        }

        public override void M_shown() {
        }

        public override void M_click() {
        }

        public override void M_Ready_now(string X_Result) {
        }

        public override byte M_closing() {
            return 0;
        }

        public override bool M_disabled() {
            return false;
        }

        public override bool M_hidden_control() {
            return false;
        }
    }
}
