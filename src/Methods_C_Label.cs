/*
 * Gives label controls their own creation and caption behaviour on top of Methods_C_Control,
 * handing each to C_AL4_form; both overrides share one recursion guard on the global
 * AL4_system.Recursion_counter, raised on entry and lowered in finally.
 */
using AL4;
using EvviTor;

namespace EvviTor
{
public class Methods_C_Label : EvviTor.Methods_C_Control
{
public C_Label THIS {
	get {
		if( (null==(this.This_obj)) ) {
			return  (EvviTor.C_Label )( C_Label.NoneObj_C_Label ) ;
		}
		return  (EvviTor.C_Label )( This_obj ) ;
	}
}
public Methods_C_Label(EvviTor.C_Label obj_this )
{
This_obj = obj_this;
}
public Methods_C_Label() {}
public override void M_create_control () {
	if ( ( AL4_system.Recursion_counter )>AL4_system.Max_recursion_deep)
		 {
		throw new AL4.TooDeepRecursionException();
	}
	 ++AL4_system.Recursion_counter;
	try {
		try {
			( ( EvviTor.C_Control ) THIS.hard_link.Obj.write ).F_Handle = C_AL4_form.M_Create_label ( THIS.hard_link ) ;
		} catch(AL4.TooDeepRecursionException X_E) {
			// A too-deep error is reported through Any_exception, then rethrown unless this is the
			// outermost call (counter 1 or less), where it is swallowed.
			AL4_system.Any_exception ( X_E ) ; if ( ( AL4_system.Recursion_counter )>1) { throw; } else {
			return ;
			}
		} // try
	} finally {
		 --AL4_system.Recursion_counter;
	} //try-finally
} // m_create_control
public override void M_Set_text ( string X_T ) {
	if ( ( AL4_system.Recursion_counter )>AL4_system.Max_recursion_deep)
		 {
		throw new AL4.TooDeepRecursionException();
	}
	 ++AL4_system.Recursion_counter;
	try {
		try {
			C_AL4_form.M_Set_control_caption ( THIS.hard_link , X_T ) ;
		} catch(AL4.TooDeepRecursionException X_E) {
			AL4_system.Any_exception ( X_E ) ; if ( ( AL4_system.Recursion_counter )>1) { throw; } else {
			return ;
			}
		} // try
	} finally {
		 --AL4_system.Recursion_counter;
	} //try-finally
} // M_Set_text
} // class Methods_C_Label

} // namespace
