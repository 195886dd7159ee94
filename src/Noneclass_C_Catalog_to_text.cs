/*
 * Method set for placeholder C_Catalog_to_text objects: every override does nothing, M_closing
 * returns 0 and M_q returns an empty string.
 */
using AL4;

namespace EvviTor
{
    public class Noneclass_C_Catalog_to_text : Methods_C_Catalog_to_text
    {
        public Noneclass_C_Catalog_to_text(C_Catalog_to_text obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }
        public override void M_click() { }
        public override byte M_closing() { return 0; }
        public override string M_q(string X_S) { return ""; }
        public override void M_timer() { }
        /// <summary>
        /// Leaves X_r exactly as passed, without clearing it.
        /// </summary>
        public override void M_get_text_catalog(ArrayStr X_r, long X_node, long X_Level) { }
        public override void M_shown() { }
        public override void M_paint() { }
    }
}
