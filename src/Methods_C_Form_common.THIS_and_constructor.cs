using AL4;
using AL4_Library;

#if ImportAL4_application
using AL4_application;
#endif

namespace EvviTor {
    public class Methods_C_Form_common : Methods_C_Form {
        public C_Form_common THIS { get {
            if(This_obj==null) {var no=C_Form_common.NoneObj_C_Form_common; return no;
            }
            return (C_Form_common)This_obj; }}
        public Methods_C_Form_common() { /* required for class caching.  */ }
    }
}
