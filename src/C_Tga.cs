/*
 * Loads a picture from a file path or an open stream into a C_Bitmap, and returns the NONE bitmap
 * when the decoder fails. M_From_file opens the file as a C_File_stream and hands it to
 * M_From_stream. M_From_stream makes a 1x1 bitmap and lets C_AL4_drawing.M_Get_bitmap_from_stream
 * fill that bitmap's handle. Locals start as NONE links so that each try/finally has something to
 * release on every path, including when a call throws. The class has no fields beyond the DATA
 * table that its static constructor creates.
 */
using System;
using AL4;

namespace EvviTor
{

/// <summary>
/// TGA loader (decoded by the StbImageSharp package through C_AL4_drawing).
/// </summary>
public class C_Tga : AL4.AL4_object
{
public static int First_localize_item_C_Tga;
public static C_Tga NoneObj_C_Tga;
public static C_Tga DummyObj_C_Tga;
public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 166; }
public override int RTTI_object_field_count () { return 1; }
public override string RTTI_object_field_name ( int index ) { return index == 0 ? "DATA" : ""; }
public override int RTTI_object_info_field ( int index , int What )
{
	if ( index != 0 ) return 0;
	switch ( What ) {
		case 0 : return 5;
		// DATA must exist before this is asked, and the static constructor makes sure it does. Any
		// other What value gives 1, and any index other than 0 gives 0.
		case 4 : return DATA.Count;
		default : return 1;
	}
}

public C_Tga Write { get { return (EvviTor.C_Tga)(write); } set { write = value; } }

public static AL4.Ref_obj New()
{
C_Tga Result = new C_Tga();
Result.hard_link = new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Tga Result)
{
}

public static void Do_init_fields_not_simple(C_Tga Result)
{
}

public static AL4.Ref_obj New_nofields()
{
C_Tga Result = new C_Tga();
Result.Write = Result;
Result.hard_link = new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = EvviTor.C_Tga.New();
Result.Obj.Owned_by(owner);
return Result;
}

public static void init_class_C_Tga ()
{
NoneObj_C_Tga = (EvviTor.C_Tga)( New_nofields ().Obj );
NoneObj_C_Tga.hard_link.Count = -1;
NoneObj_C_Tga.Is_NONE_object = true;
DummyObj_C_Tga = (EvviTor.C_Tga)( New_nofields ().Obj );
NoneObj_C_Tga.write = DummyObj_C_Tga;
NoneObj_C_Tga.DO = new EvviTor.Noneclass_C_Tga (NoneObj_C_Tga);
DummyObj_C_Tga.DO = new EvviTor.Noneclass_C_Tga (DummyObj_C_Tga);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Tga.hard_link; }

public EvviTor.Methods_C_Tga Do { get { return (EvviTor.Methods_C_Tga)(DO); } }

public C_Tga ()
{
DO = new EvviTor.Methods_C_Tga (this);
}

/// <summary>
/// Reads the file into a stream and decodes it; the NONE bitmap when it is not a TGA picture.
/// </summary>
public static AL4.Ref_obj M_From_file ( string X_Path )
{
	// Because S starts as the NONE stream, the finally block always has a link to release, even if
	// the read throws before S is assigned.
	AL4.Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
	AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	try {
		AL4.AL4_object.Object_assign_hard ( ref S , C_File_stream.M_Read_file_stream ( X_Path ).Obj );
		S.Ref_dec_hard ();
		// Whatever M_From_stream returns, a filled bitmap or the NONE one, becomes the result of
		// this method.
		AL4.AL4_object.Object_assign_hard ( ref Result , M_From_stream ( S ).Obj );
		Result.Ref_dec_hard ();
		return Result;
	} finally {
		// Runs on return and on throw, so the stream is released in both cases.
		S.Ref_dec_hard ();
	}
}

/// <summary>
/// A 1x1 bitmap gives the decoder a handle to fill; it is kept only if decoding succeeds.
/// </summary>
public static AL4.Ref_obj M_From_stream ( AL4.Ref_obj X_S )
{
	AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	AL4.Ref_obj B = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	try {
		// The new bitmap goes into B rather than Result, so a failed decode leaves Result as the
		// NONE bitmap.
		AL4.AL4_object.Object_assign_hard ( ref B , C_Bitmap.M_New_bitmap ( 1 , 1 , 0 ).Obj );
		B.Ref_dec_hard ();
		// Result takes the filled bitmap only when the decoder answers true. On false, Result
		// stays the NONE bitmap and the finally block releases B.
		if ( C_AL4_drawing.M_Get_bitmap_from_stream ( X_S , ( (C_Bitmap) B.Obj ).F_Handle , 1 ) )
			AL4.AL4_object.Object_assign_hard ( ref Result , B.Obj );
		return Result;
	} finally {
		B.Ref_dec_hard ();
	}
}

static C_Tga ()
{
// Runs before any static member is used, so DATA is never null when RTTI_object_info_field reads
// its Count.
First_localize_item_C_Tga = 0;
DATA = new AL4.FixAStr ( new String [] { "" } );
}

} // class C_Tga


public class Methods_C_Tga : AL4.Methods_AL4_object
{
public C_Tga THIS {
	get {
		// Returns the NONE object when the method set is unbound, so callers never get null once
		// init_class_C_Tga has run.
		if ( This_obj == null ) return C_Tga.NoneObj_C_Tga;
		return (EvviTor.C_Tga)( This_obj );
	}
}
public Methods_C_Tga(EvviTor.C_Tga obj_this) { This_obj = obj_this; }
public Methods_C_Tga() {}
} // class Methods_C_Tga


public class Noneclass_C_Tga : EvviTor.Methods_C_Tga
{
public Noneclass_C_Tga(EvviTor.C_Tga obj_this) : base (obj_this) { }
public override void Erase () {}
} // class Noneclass_C_Tga

} // namespace
