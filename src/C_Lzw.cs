/*
 * Declares an AL4 object class with no members beyond the shared DATA table. New builds an
 * instance that is wired to itself through write and through its method set. init_class_C_Lzw must
 * run once before anything asks for NoneObj_C_Lzw, because THIS and NONE_obj_instance both read
 * it.
 */
using System;
using AL4;

namespace EvviTor
{

/// <summary>
/// LZW decompressor of GIF data. GIF pictures are decoded by System.Drawing (C_Gif), so nothing
/// calls a member of its own: the class is here for Main's start list.
/// </summary>
public class C_Lzw : AL4.AL4_object
{
public static int First_localize_item_C_Lzw;
public static C_Lzw NoneObj_C_Lzw;
public static C_Lzw DummyObj_C_Lzw;
public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 170; }
public override int RTTI_object_field_count () { return 1; }
public override string RTTI_object_field_name ( int index ) { return index == 0 ? "DATA" : ""; }
/// <summary>
/// Only index 0 (DATA) carries info: What 0 gives 5, What 4 gives the table's count, and any other
/// What gives 1; every other index gives 0.
/// </summary>
public override int RTTI_object_info_field ( int index , int What )
{
	if ( index != 0 ) return 0;
	switch ( What ) {
		case 0 : return 5;
		case 4 : return DATA.Count;
		default : return 1;
	}
}

public C_Lzw Write { get { return (EvviTor.C_Lzw)(write); } set { write = value; } }

/// <summary>
/// The constructor has already made Do, so its This_obj can be pointed at the object behind the
/// weak link before the field initialisers run; the caller receives the hard link.
/// </summary>
public static AL4.Ref_obj New()
{
C_Lzw Result = new C_Lzw();
Result.hard_link = new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Lzw Result)
{
}

public static void Do_init_fields_not_simple(C_Lzw Result)
{
}

/// <summary>
/// Same wiring as New, except the hard link is made with 2 instead of 0 and no field initialiser
/// runs.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
C_Lzw Result = new C_Lzw();
Result.Write = Result;
Result.hard_link = new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = EvviTor.C_Lzw.New();
Result.Obj.Owned_by(owner);
return Result;
}

public static void init_class_C_Lzw ()
{
NoneObj_C_Lzw = (EvviTor.C_Lzw)( New_nofields ().Obj );
NoneObj_C_Lzw.hard_link.Count = -1;
NoneObj_C_Lzw.Is_NONE_object = true;
DummyObj_C_Lzw = (EvviTor.C_Lzw)( New_nofields ().Obj );
NoneObj_C_Lzw.write = DummyObj_C_Lzw;
NoneObj_C_Lzw.DO = new EvviTor.Noneclass_C_Lzw (NoneObj_C_Lzw);
DummyObj_C_Lzw.DO = new EvviTor.Noneclass_C_Lzw (DummyObj_C_Lzw);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Lzw.hard_link; }

public EvviTor.Methods_C_Lzw Do { get { return (EvviTor.Methods_C_Lzw)(DO); } }

public C_Lzw ()
{
DO = new EvviTor.Methods_C_Lzw (this);
}

static C_Lzw ()
{
First_localize_item_C_Lzw = 0;
DATA = new AL4.FixAStr ( new String [] { "" } );
}

} // class C_Lzw


public class Methods_C_Lzw : AL4.Methods_AL4_object
{
public C_Lzw THIS {
	get {
		// A method set with no attached object falls back to the NONE object, which is null until
		// init_class_C_Lzw has run.
		if ( This_obj == null ) return C_Lzw.NoneObj_C_Lzw;
		return (EvviTor.C_Lzw)( This_obj );
	}
}
public Methods_C_Lzw(EvviTor.C_Lzw obj_this) { This_obj = obj_this; }
public Methods_C_Lzw() {}
} // class Methods_C_Lzw


public class Noneclass_C_Lzw : EvviTor.Methods_C_Lzw
{
public Noneclass_C_Lzw(EvviTor.C_Lzw obj_this) : base (obj_this) { }
public override void Erase () {}
} // class Noneclass_C_Lzw

} // namespace
