/*
 * Declares a class with no behaviour of its own: the shared DATA table for reflection, the New and
 * New_nofields factories, and NONE and dummy instances whose method set makes Erase do nothing.
 * Unlike the neighbouring classes, it sets DATA and First_localize_item_C_Bitmap_direct in a
 * static constructor, so both are ready before any static member is first used.
 */
using System;
using AL4;

namespace EvviTor
{

/// <summary>
/// Direct pixel access to bitmaps. Nothing calls a member of its own: the class is here for
/// Main's start list.
/// </summary>
public class C_Bitmap_direct : AL4.AL4_object
{
public static int First_localize_item_C_Bitmap_direct;
public static C_Bitmap_direct NoneObj_C_Bitmap_direct;
public static C_Bitmap_direct DummyObj_C_Bitmap_direct;
public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 169; }
public override int RTTI_object_field_count () { return 1; }
public override string RTTI_object_field_name ( int index ) { return index == 0 ? "DATA" : ""; }
public override int RTTI_object_info_field ( int index , int What )
{
	// Any index but 0 gives 0. For index 0, What 0 gives 5, What 4 gives the DATA length, and
	// every other What gives 1, including values past 4.
	if ( index != 0 ) return 0;
	switch ( What ) {
		case 0 : return 5;
		case 4 : return DATA.Count;
		default : return 1;
	}
}

public C_Bitmap_direct Write { get { return (EvviTor.C_Bitmap_direct)(write); } set { write = value; } }

public static AL4.Ref_obj New()
{
C_Bitmap_direct Result = new C_Bitmap_direct();
Result.hard_link = new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Bitmap_direct Result)
{
}

public static void Do_init_fields_not_simple(C_Bitmap_direct Result)
{
}

public static AL4.Ref_obj New_nofields()
{
C_Bitmap_direct Result = new C_Bitmap_direct();
// Write is set before the links here, unlike in New; nothing reads them in between, so the order
// makes no difference.
Result.Write = Result;
Result.hard_link = new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
// Result.Obj is the object New just built, so Owned_by attaches that instance to owner.
AL4.Ref_obj Result = EvviTor.C_Bitmap_direct.New();
Result.Obj.Owned_by(owner);
return Result;
}

public static void init_class_C_Bitmap_direct ()
{
NoneObj_C_Bitmap_direct = (EvviTor.C_Bitmap_direct)( New_nofields ().Obj );
// A count of -1 marks NONE's hard link, and write goes to the dummy, so changes made through Write
// never alter NONE.
NoneObj_C_Bitmap_direct.hard_link.Count = -1;
NoneObj_C_Bitmap_direct.Is_NONE_object = true;
DummyObj_C_Bitmap_direct = (EvviTor.C_Bitmap_direct)( New_nofields ().Obj );
NoneObj_C_Bitmap_direct.write = DummyObj_C_Bitmap_direct;
NoneObj_C_Bitmap_direct.DO = new EvviTor.Noneclass_C_Bitmap_direct (NoneObj_C_Bitmap_direct);
DummyObj_C_Bitmap_direct.DO = new EvviTor.Noneclass_C_Bitmap_direct (DummyObj_C_Bitmap_direct);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Bitmap_direct.hard_link; }

public EvviTor.Methods_C_Bitmap_direct Do { get { return (EvviTor.Methods_C_Bitmap_direct)(DO); } }

public C_Bitmap_direct ()
{
DO = new EvviTor.Methods_C_Bitmap_direct (this);
}

/// <summary>
/// Runs once before the first access to any static member or instance, so DATA is never null when
/// RTTI_object_info_field reads DATA.Count.
/// </summary>
static C_Bitmap_direct ()
{
First_localize_item_C_Bitmap_direct = 0;
DATA = new AL4.FixAStr ( new String [] { "" } );
}

} // class C_Bitmap_direct


public class Methods_C_Bitmap_direct : AL4.Methods_AL4_object
{
public C_Bitmap_direct THIS {
	get {
		// Falls back to NONE when the method set has no object; before init_class_C_Bitmap_direct
		// runs, that fallback is still null.
		if ( This_obj == null ) return C_Bitmap_direct.NoneObj_C_Bitmap_direct;
		return (EvviTor.C_Bitmap_direct)( This_obj );
	}
}
public Methods_C_Bitmap_direct(EvviTor.C_Bitmap_direct obj_this) { This_obj = obj_this; }
public Methods_C_Bitmap_direct() {}
} // class Methods_C_Bitmap_direct


public class Noneclass_C_Bitmap_direct : EvviTor.Methods_C_Bitmap_direct
{
public Noneclass_C_Bitmap_direct(EvviTor.C_Bitmap_direct obj_this) : base (obj_this) { }
public override void Erase () {}
} // class Noneclass_C_Bitmap_direct

} // namespace
