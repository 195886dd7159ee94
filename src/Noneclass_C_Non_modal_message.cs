using System.Windows.Forms;





namespace EvviTor
{
    /// <summary>
    /// Fills every hook of the base contract with an empty body, so the message window runs with no
    /// extra behaviour on cleanup, construction, showing, timer ticks or clicks.
    /// </summary>
    public class Noneclass_C_Non_modal_message : Methods_C_Non_modal_message
    {

        /// <summary>
        /// Passes the window straight to the base class and keeps no state of its own.
        /// </summary>
        public Noneclass_C_Non_modal_message (C_Non_modal_message obj_this)
            : base (obj_this)
        {
        }


        public override  void Erase ()
        {
            // nothing to do
        }


        public override  void M_before_CONSTRUCT ()
        {
            // nothing to do
        }

        public override void M_after_CONSTRUCT ()
        {
            // nothing to do
        }


        public override void M_shown ()
        {
            // nothing to do
        }


        public override void M_timer()
        {
            // nothing to do
        }


        public override void M_click ()
        {
            // nothing to do
        }
    }
}
