/*
 * Decodes icon and cursor files into C_Bitmap objects and carries the factory, NONE-object and
 * RTTI plumbing that every AL4 object here shares. M_From_file reads the path into a file stream
 * and passes it to M_From_stream. M_From_stream makes a 1x1 bitmap, lets C_AL4_drawing fill that
 * bitmap's handle from the stream, and keeps the bitmap only when the fill reports success. Both
 * methods start their locals at the NONE objects of C_File_stream and C_Bitmap, so those classes
 * must be initialized before either method is called.
 */
using System;
using AL4;

namespace EvviTor
{

/// <summary>
/// ICO and CUR loader (System.Drawing reads the format; the largest image is taken).
/// </summary>
public class C_Icon : AL4.AL4_object
{
public static int First_localize_item_C_Icon;
public static C_Icon NoneObj_C_Icon;
public static C_Icon DummyObj_C_Icon;
public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 162; }
public override int RTTI_object_field_count () { return 1; }
public override string RTTI_object_field_name ( int index ) { return index == 0 ? "DATA" : ""; }
/// <summary>
/// Only field 0 (DATA) has info. What 0 reports 5, What 4 reports DATA.Count, and any other What
/// reports 1. Every other index reports 0.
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

public C_Icon Write { get { return (EvviTor.C_Icon)(write); } set { write = value; } }

public static AL4.Ref_obj New()
{
C_Icon Result = new C_Icon();
// New passes 0 for the hard link and runs both field initializers. New_nofields passes 2 and skips
// the initializers. Both route Do to the object through its weak link.
Result.hard_link = new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Icon Result)
{
}

public static void Do_init_fields_not_simple(C_Icon Result)
{
}

public static AL4.Ref_obj New_nofields()
{
C_Icon Result = new C_Icon();
Result.Write = Result;
Result.hard_link = new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = EvviTor.C_Icon.New();
Result.Obj.Owned_by(owner);
return Result;
}

public static void init_class_C_Icon ()
{
NoneObj_C_Icon = (EvviTor.C_Icon)( New_nofields ().Obj );
// A count of -1 and Is_NONE_object mark the shared NONE object, and its writes go to the dummy.
// This must run before anything reads NoneObj_C_Icon, including Methods_C_Icon.THIS.
NoneObj_C_Icon.hard_link.Count = -1;
NoneObj_C_Icon.Is_NONE_object = true;
DummyObj_C_Icon = (EvviTor.C_Icon)( New_nofields ().Obj );
NoneObj_C_Icon.write = DummyObj_C_Icon;
NoneObj_C_Icon.DO = new EvviTor.Noneclass_C_Icon (NoneObj_C_Icon);
DummyObj_C_Icon.DO = new EvviTor.Noneclass_C_Icon (DummyObj_C_Icon);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Icon.hard_link; }

public EvviTor.Methods_C_Icon Do { get { return (EvviTor.Methods_C_Icon)(DO); } }

public C_Icon ()
{
DO = new EvviTor.Methods_C_Icon (this);
}

/// <summary>
/// Reads the file into a stream and decodes it; the NONE bitmap when it is not an icon.
/// </summary>
public static AL4.Ref_obj M_From_file ( string X_Path )
{
	AL4.Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
	AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	try {
		// Each hard assignment is followed by one Ref_dec_hard on that variable. The finally block
		// decrements S once more on every exit path, including when reading or decoding throws.
		AL4.AL4_object.Object_assign_hard ( ref S , C_File_stream.M_Read_file_stream ( X_Path ).Obj );
		S.Ref_dec_hard ();
		AL4.AL4_object.Object_assign_hard ( ref Result , M_From_stream ( S ).Obj );
		Result.Ref_dec_hard ();
		return Result;
	} finally {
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
		AL4.AL4_object.Object_assign_hard ( ref B , C_Bitmap.M_New_bitmap ( 1 , 1 , 0 ).Obj );
		B.Ref_dec_hard ();
		// B's handle and the flag 1 go to the drawing layer unchanged. On false, Result stays the
		// NONE bitmap and the finally block releases B.
		if ( C_AL4_drawing.M_Get_bitmap_from_stream ( X_S , ( (C_Bitmap) B.Obj ).F_Handle , 1 ) )
			AL4.AL4_object.Object_assign_hard ( ref Result , B.Obj );
		return Result;
	} finally {
		B.Ref_dec_hard ();
	}
}

static C_Icon ()
{
First_localize_item_C_Icon = 0;
DATA = new AL4.FixAStr ( new String [] { "" } );
}

} // class C_Icon


public class Methods_C_Icon : AL4.Methods_AL4_object
{
public C_Icon THIS {
	get {
		// A method set built without an object answers with the NONE icon rather than null.
		if ( This_obj == null ) return C_Icon.NoneObj_C_Icon;
		return (EvviTor.C_Icon)( This_obj );
	}
}
public Methods_C_Icon(EvviTor.C_Icon obj_this) { This_obj = obj_this; }
public Methods_C_Icon() {}
} // class Methods_C_Icon


public class Noneclass_C_Icon : EvviTor.Methods_C_Icon
{
public Noneclass_C_Icon(EvviTor.C_Icon obj_this) : base (obj_this) { }
public override void Erase () {}
} // class Noneclass_C_Icon

} // namespace
