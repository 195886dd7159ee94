/*
 * Loads and saves JPEG images as C_Bitmap objects by delegating to C_AL4_drawing; the class has no
 * instance state, only static helpers and the reflective plumbing of AL4 objects. File loading
 * opens a C_File_stream and passes it to M_From_stream, which decodes into a fresh bitmap at one
 * of four reduction factors. A failed decode returns the none bitmap rather than null, and saving
 * returns the drawing library's success flag. Temporaries sit in hard references released in
 * finally blocks.
 */
using System;
using AL4;
using EvviTor;

namespace EvviTor
{

public class Methods_C_Jpeg : AL4.Methods_AL4_object
{
/// <summary>
/// Falls back to the shared none object when no instance is bound, so callers always get a C_Jpeg.
/// </summary>
public C_Jpeg THIS {
	get {
		if( (null==(this.This_obj)) ) {
			return  (EvviTor.C_Jpeg )( C_Jpeg.NoneObj_C_Jpeg ) ;
		}
		return  (EvviTor.C_Jpeg )( This_obj ) ;
	}
}
public Methods_C_Jpeg(EvviTor.C_Jpeg obj_this )
{
This_obj = obj_this;
}
public Methods_C_Jpeg() {}
} // class Methods_C_Jpeg

public class C_Jpeg : AL4.AL4_object
{
public static int First_localize_item_C_Jpeg;
public static C_Jpeg NoneObj_C_Jpeg;

public static C_Jpeg DummyObj_C_Jpeg;

public static string[] Names_E_reduce_size;

public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 127; }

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
/// DATA is the only reflected field; What 4 gives its element count, and any other index returns 0.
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

public C_Jpeg Write {
	get {
		return  (EvviTor.C_Jpeg )(write ) ;
	}
	set {
		write=(value);
	}
}
public static AL4.Ref_obj New()
{
C_Jpeg Result=new C_Jpeg();
Result.hard_link=new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Jpeg Result)
{
}

public static void Do_init_fields_not_simple(C_Jpeg Result)
{
}

public static AL4.Ref_obj New_nofields()
{
C_Jpeg Result=new C_Jpeg();
Result.Write = Result;
Result.hard_link=new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result=EvviTor.C_Jpeg.New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// The none object and its dummy write target both get Noneclass_C_Jpeg, whose Erase does nothing.
/// </summary>
public static void init_class_C_Jpeg ()
{
NoneObj_C_Jpeg = (EvviTor.C_Jpeg)( New_nofields ().Obj );
NoneObj_C_Jpeg.hard_link.Count=-1;
NoneObj_C_Jpeg.Is_NONE_object = true;
DummyObj_C_Jpeg = (EvviTor.C_Jpeg)( New_nofields ().Obj );
NoneObj_C_Jpeg.write = DummyObj_C_Jpeg;
NoneObj_C_Jpeg.DO = new EvviTor.Noneclass_C_Jpeg (NoneObj_C_Jpeg);
DummyObj_C_Jpeg.DO = new EvviTor.Noneclass_C_Jpeg (DummyObj_C_Jpeg);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Jpeg.hard_link; }

public EvviTor.Methods_C_Jpeg Do { get { return  (EvviTor.Methods_C_Jpeg )(DO ) ; } }

public C_Jpeg ()
{
DO = new EvviTor.Methods_C_Jpeg (this);
}


/// <summary>
/// Reads X_Path into a file stream and decodes it with M_From_stream using the same option; the
/// finally block drops this method's hold on the stream whether decoding returns or throws.
/// </summary>
public static AL4.Ref_obj M_From_file ( string X_Path , byte X_Option ) {
	AL4.Ref_obj XR_el_R = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	AL4.Ref_obj XRx0xtempxvar0xi = C_File_stream.NoneObj_C_File_stream.hard_link;
	try {
		AL4.AL4_object.Object_assign_hard(  ref( XRx0xtempxvar0xi ) , C_File_stream.M_Read_file_stream ( X_Path ) .Obj ) ;
		XRx0xtempxvar0xi . Ref_dec_hard () ;
		AL4.AL4_object.Object_assign_hard(  ref( XR_el_R ) , M_From_stream ( XRx0xtempxvar0xi , X_Option ) .Obj ) ;
		XR_el_R . Ref_dec_hard () ;
		return XR_el_R ;
	} finally {
		XRx0xtempxvar0xi . Ref_dec_hard () ;
	} //try-finally
}
/// <summary>
/// Decodes into a new 1x1 bitmap whose handle the drawing library fills; only when that call
/// reports success does the result switch from the none bitmap to the new one, so callers test for
/// the none object to detect failure.
/// </summary>
public static AL4.Ref_obj M_From_stream ( AL4.Ref_obj X_S , byte X_Option ) {
	AL4.Ref_obj XR_el_S = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	AL4.Ref_obj XRx0xtempxvar1xi = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	try {
		AL4.AL4_object.Object_assign_hard(  ref( XRx0xtempxvar1xi ) , C_Bitmap.M_New_bitmap ( 1 , 1 , 0 ) .Obj ) ;
		XRx0xtempxvar1xi . Ref_dec_hard () ;
		long  X_F = 0 ;
		// X_Option 0, 1, 2 or 3 selects factor 1, 2, 4 or 8, so option 2 gives 4; any other value
		// leaves the factor at 0 and passes it on as is.
		switch ( ( X_Option ) ) {
			case 0 :
				X_F= 1 ;
				break;
			case 1 :
				X_F= 2 ;
				break;
			case 2 :
				X_F= 4 ;
				break;
			case 3 :
				X_F= 8 ;
				break;
		} // switch
		if ( C_AL4_drawing.M_Get_jpeg_from_stream_ex ( X_S , ( ( C_Bitmap ) XRx0xtempxvar1xi.Obj ).F_Handle , X_F ) )  {
			AL4.AL4_object.Object_assign_hard(  ref( XR_el_S ) , XRx0xtempxvar1xi.Obj ) ;
		} // if
		return XR_el_S ;
	} finally {
		XRx0xtempxvar1xi . Ref_dec_hard () ;
	} //try-finally
}
/// <summary>
/// Both capability checks ask the drawing library about the "JPG" format name.
/// </summary>
public static bool M_Can_load () {
	bool  X_Result = false ;
	X_Result= C_AL4_drawing.M_Can_load_bitmap_fmt ( "JPG" ) ;
	return X_Result ;
}
public static bool M_Can_save () {
	bool  X_Result = false ;
	X_Result= C_AL4_drawing.M_Can_save_bitmap_fmt ( "JPG" ) ;
	return X_Result ;
}
/// <summary>
/// X_B must wrap a C_Bitmap; its handle, the path and X_Quality go to the library unchanged, and
/// the library's result is returned as is.
/// </summary>
public static bool M_To_file ( AL4.Ref_obj X_B , string X_Path , long X_Quality ) {
	bool  X_Result = false ;
	X_Result= C_AL4_drawing.M_Save_bitmap_jpg ( ( ( C_Bitmap ) X_B.Obj ).F_Handle , X_Path , X_Quality ) ;
	return X_Result ;
}
public static bool M_To_stream ( AL4.Ref_obj X_B , AL4.Ref_obj X_S , long X_Quality ) {
	bool  X_Result = false ;
	X_Result= C_AL4_drawing.M_Save_to_stream_jpg ( ( ( C_Bitmap ) X_B.Obj ).F_Handle , X_S , X_Quality ) ;
	return X_Result ;
}
static C_Jpeg ()
{
First_localize_item_C_Jpeg = 0;
Names_E_reduce_size = new String [] { "'FULL'" , "'HALF'" , "'QUAR'" , "'EIGH'" };
{
AL4.FixAStr StaticNonameVar0IVSPZHK = new AL4.FixAStr(new String [] { "" }); 
DATA = StaticNonameVar0IVSPZHK ; 
}
}

} // class C_Jpeg

public class Noneclass_C_Jpeg : EvviTor.Methods_C_Jpeg
{
public Noneclass_C_Jpeg(EvviTor.C_Jpeg obj_this) : base (obj_this) { }
public override void Erase () {}
}

} // namespace
