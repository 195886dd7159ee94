/*
 * Declares a keyboard object type with no instance fields of its own, only AL4 plumbing:
 * reflective access to the static DATA array, factory methods and a shared none object. Callers
 * reach behaviour through Do, whose THIS falls back to the none object when no instance is bound;
 * the none and dummy objects get Noneclass_C_Keyboard, whose Erase does nothing.
 */
using System;
using AL4;
using EvviTor;

namespace EvviTor
{

public class Methods_C_Keyboard : AL4.Methods_AL4_object
{
public C_Keyboard THIS {
	get {
		if( (null==(this.This_obj)) ) {
			return  (EvviTor.C_Keyboard )( C_Keyboard.NoneObj_C_Keyboard ) ;
		}
		return  (EvviTor.C_Keyboard )( This_obj ) ;
	}
}
public Methods_C_Keyboard(EvviTor.C_Keyboard obj_this )
{
This_obj = obj_this;
}
public Methods_C_Keyboard() {}
/// <summary>
/// Defers entirely to the base CONSTRUCT.
/// </summary>
public override void CONSTRUCT () {
base. CONSTRUCT () ;
}

} // class Methods_C_Keyboard

public class C_Keyboard : AL4.AL4_object
{
public static int First_localize_item_C_Keyboard;
public static C_Keyboard NoneObj_C_Keyboard;

public static C_Keyboard DummyObj_C_Keyboard;

public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 62; }

public override int RTTI_object_field_count () { return 1; }

public override string RTTI_object_field_name ( int index )
{
	switch ( index ) {
		case 0 :
			return "DATA";
			default :
			return "";
	} // switch
}

/// <summary>
/// DATA at index 0 is the only reflected field; What 4 returns DATA.Count, and other indexes or
/// What values give 0.
/// </summary>
public override int RTTI_object_info_field ( int index , int What )
{
	switch ( index ) {
		case 0 :
			switch ( What ) {
				case 0 :
					return 5;
				case 1 :
					return 1;
				case 2 :
					return 1;
				case 3 :
					return 1;
				case 4 :
					return DATA.Count;
			}
			break;
	} // switch
	return 0;
}

public override String RTTI_object_get_string ( int index , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return "";
			break;
		default :
			return "";
			break;
	}
}

/// <summary>
/// No field is writable through RTTI: every setter here, string included, returns false.
/// </summary>
public override bool RTTI_object_set_bool ( int index , bool Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		default :
			return false;
			break;
	}
}

public override bool RTTI_object_set_int ( int index , long Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		default :
			return false;
			break;
	}
}

public override bool RTTI_object_set_real ( int index , double Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		default :
			return false;
			break;
	}
}

public override bool RTTI_object_set_string ( int index , String Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
	}
	return false;
}

public C_Keyboard Write {
	get {
		return  (EvviTor.C_Keyboard )(write ) ;
	}
	set {
		write=(value);
	}
}
/// <summary>
/// New and New_nofields wire the same links, Write and method table; with no fields the init
/// helpers are empty, so the two differ only in the hard-link argument.
/// </summary>
public static AL4.Ref_obj New()
{
C_Keyboard Result=new C_Keyboard();
Result.hard_link=new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Keyboard Result)
{
}

public static void Do_init_fields_not_simple(C_Keyboard Result)
{
}

public static AL4.Ref_obj New_nofields()
{
C_Keyboard Result=new C_Keyboard();
Result.Write = Result;
Result.hard_link=new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

/// <summary>
/// Builds a full instance and hands it to owner.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result=EvviTor.C_Keyboard.New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// The none object is marked by a hard-link Count of -1 and Is_NONE_object; its write points at the
/// dummy, so stores through write go to the dummy.
/// </summary>
public static void init_class_C_Keyboard ()
{
NoneObj_C_Keyboard = (EvviTor.C_Keyboard)( New_nofields ().Obj );
NoneObj_C_Keyboard.hard_link.Count=-1;
NoneObj_C_Keyboard.Is_NONE_object = true;
DummyObj_C_Keyboard = (EvviTor.C_Keyboard)( New_nofields ().Obj );
NoneObj_C_Keyboard.write = DummyObj_C_Keyboard;
NoneObj_C_Keyboard.DO = new EvviTor.Noneclass_C_Keyboard (NoneObj_C_Keyboard);
DummyObj_C_Keyboard.DO = new EvviTor.Noneclass_C_Keyboard (DummyObj_C_Keyboard);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Keyboard.hard_link; }

public EvviTor.Methods_C_Keyboard Do { get { return  (EvviTor.Methods_C_Keyboard )(DO ) ; } }

public C_Keyboard ()
{
DO = new EvviTor.Methods_C_Keyboard (this);
}

/// <summary>
/// Gives DATA a one-element string array before any static member is used.
/// </summary>
static C_Keyboard ()
{
First_localize_item_C_Keyboard = 0;
{
AL4.FixAStr StaticNonameVar0P5Q8N4 = new AL4.FixAStr(new String [] { "" }); 
DATA = StaticNonameVar0P5Q8N4 ; 
}
}

} // class C_Keyboard

public class Noneclass_C_Keyboard : EvviTor.Methods_C_Keyboard
{
public Noneclass_C_Keyboard(EvviTor.C_Keyboard obj_this) : base (obj_this) { }
public override void Erase () {}
}

} // namespace
