using System;
using System.IO;
using AL4;

namespace EvviTor
{

/// <summary>
/// An image to load from F_File_path. It is a thread object like C_Array, so a caller constructs it
/// through C_Thread's CONSTRUCT; the load itself runs in the caller. F_Bitmap gets the picture, or
/// stays the NONE bitmap with F_Bad set when the file can't be read as a picture.
/// </summary>
public class C_Image : C_Thread
{
public static int First_localize_item_C_Image;
public static C_Image NoneObj_C_Image;
public static C_Image DummyObj_C_Image;

public string F_File_path;
public AL4.Ref_obj F_Bitmap;
public bool F_Bad;

public static new AL4.FixAStr DATA;

public override int RTTI_object_type () { return 124; }

public override int RTTI_object_field_count () { return 10; }

/// <summary>
/// Indexes 0 to 5 are C_Thread's fields, as in C_Array.
/// </summary>
public override string RTTI_object_field_name ( int index )
{
	switch ( index ) {
		case 6 : return "File_path";
		case 7 : return "Bitmap";
		case 8 : return "Bad";
		case 9 : return "DATA";
		default : return base.RTTI_object_field_name ( index );
	} // switch
}

public override int RTTI_object_info_field ( int index , int What )
{
	switch ( index ) {
		case 6 : return What == 0 ? 5 : ( What == 3 ? 0 : 0 );
		case 7 : return What == 0 ? 101 : ( What == 4 ? 1 : 0 );
		case 8 : return What == 0 ? 179 : 0;
		case 9 :
			switch ( What ) {
				case 0 : return 5;
				case 1 : return 1;
				case 2 : return 1;
				case 3 : return 1;
				case 4 : return DATA.Count;
			}
			break;
		default : return base.RTTI_object_info_field ( index , What );
	} // switch
	return 0;
}

public override String RTTI_object_get_string ( int index , int Index_in_array )
{
	if ( index == 6 ) return F_File_path;
	return base.RTTI_object_get_string ( index , Index_in_array );
}

public override bool RTTI_object_set_string ( int index , String Value , int Index_in_array )
{
	if ( index == 6 ) { Write.F_File_path = Value; return true; }
	return base.RTTI_object_set_string ( index , Value , Index_in_array );
}

public override bool RTTI_object_set_bool ( int index , bool Value , int Index_in_array )
{
	if ( index == 8 ) { Write.F_Bad = Value; return true; }
	return base.RTTI_object_set_bool ( index , Value , Index_in_array );
}

public new C_Image Write {
	get { return (EvviTor.C_Image)(write); }
	set { write = value; }
}

public static new AL4.Ref_obj New()
{
C_Image Result = new C_Image();
Result.hard_link = new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Image Result)
{
	C_Thread.Do_init_fields_simple(Result);
	Result.F_File_path = "";
	Result.F_Bad = false;
}

public static void Do_init_fields_not_simple(C_Image Result)
{
	C_Thread.Do_init_fields_not_simple(Result);
	Result.F_Bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
}

public static new AL4.Ref_obj New_nofields()
{
C_Image Result = new C_Image();
Result.Write = Result;
Result.hard_link = new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = EvviTor.C_Image.New();
Result.Obj.Owned_by(owner);
return Result;
}

public static void init_class_C_Image ()
{
NoneObj_C_Image = (EvviTor.C_Image)( New_nofields ().Obj );
NoneObj_C_Image.hard_link.Count = -1;
NoneObj_C_Image.Is_NONE_object = true;
DummyObj_C_Image = (EvviTor.C_Image)( New_nofields ().Obj );
NoneObj_C_Image.write = DummyObj_C_Image;
NoneObj_C_Image.DO = new EvviTor.Noneclass_C_Image (NoneObj_C_Image);
DummyObj_C_Image.DO = new EvviTor.Noneclass_C_Image (DummyObj_C_Image);
}

public override AL4.AL4_object NONE_base_obj () { return C_Thread.NoneObj_C_Thread; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Image.hard_link; }

public new EvviTor.Methods_C_Image Do { get { return (EvviTor.Methods_C_Image)(DO); } }

public C_Image ()
{
DO = new EvviTor.Methods_C_Image (this);
}

static C_Image ()
{
First_localize_item_C_Image = 0;
DATA = new AL4.FixAStr ( new String [] { "" } );
}

} // class C_Image


public class Methods_C_Image : EvviTor.Methods_C_Thread
{
public new C_Image THIS {
	get {
		if ( This_obj == null ) return C_Image.NoneObj_C_Image;
		return (EvviTor.C_Image)( This_obj );
	}
}
public Methods_C_Image(EvviTor.C_Image obj_this) { This_obj = obj_this; }
public Methods_C_Image() {}

/// <summary>
/// Loads F_File_path into F_Bitmap through the format class of its extension. A JPEG is decoded at
/// the largest reduction (1/2, 1/4, 1/8) that still gives at least X_Min_w by X_Min_h, so a small
/// preview asks for a thumbnail; the other formats load in full. F_Bad tells that nothing usable
/// came back: an unknown extension, a file that can't be read or data that is not a picture of that
/// format.
/// </summary>
public virtual void M_Load_image_or_thumb ( double X_Min_w , double X_Min_h )
{
	AL4.Ref_obj B = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	string Path = THIS.F_File_path;
	switch ( C_String_functions.M_Upper ( C_String_functions.M_Remove_starting ( C_File_path.M_Ext ( Path ) , "." ) ) ) {
		case "JPG" : case "JPEG" : case "JPE" : case "JFIF" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Jpeg.M_From_file ( Path , M_jpeg_reduction ( Path , X_Min_w , X_Min_h ) ).Obj );
			break;
		case "PNG" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Png.M_From_file ( Path , 0 ).Obj );
			break;
		case "BMP" : case "DIB" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Bmp.M_From_file ( Path ).Obj );
			break;
		case "TIF" : case "TIFF" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Tiff.M_From_file ( Path ).Obj );
			break;
		case "TGA" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Tga.M_From_file ( Path ).Obj );
			break;
		case "ICO" : case "CUR" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Icon.M_From_file ( Path ).Obj );
			break;
		case "GIF" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Bitmap.M_Load_gif ( Path ).Obj );
			break;
		case "PSD" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Psd.M_From_file ( Path ).Obj );
			break;
		case "PCX" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Pcx.M_From_file ( Path ).Obj );
			break;
		case "PCD" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Pcd.M_From_file ( Path ).Obj );
			break;
		case "XPM" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_Xpm.M_From_file ( Path ).Obj );
			break;
		case "WEBP" :
			AL4.AL4_object.Object_assign_hard ( ref B , C_WebP.M_From_file ( Path ).Obj );
			break;
	} // switch
	// Each loader hands back a link that carries one count of its own.
	B.Ref_dec_hard ();
	AL4.AL4_object.Object_assign_hard ( ref THIS.Write.F_Bitmap , B.Obj );
	THIS.Write.F_Bad = AL4_system.Is_none ( B );
	B.Ref_dec_hard ();
}

/// <summary>
/// The JPEG reduction option of C_Jpeg.M_From_file (0 full .. 3 an eighth) for the wanted size,
/// from the picture's own width and height. 0 when the size can't be read.
/// </summary>
byte M_jpeg_reduction ( string X_Path , double X_Min_w , double X_Min_h )
{
	try {
		using ( FileStream F = File.OpenRead ( X_Path ) )
		using ( System.Drawing.Image I = System.Drawing.Image.FromStream ( F , false , false ) ) {
			for ( byte Option = 3 ; Option > 0 ; Option-- ) {
				int Divisor = 1 << Option;
				if ( I.Width / Divisor >= X_Min_w && I.Height / Divisor >= X_Min_h ) return Option;
			}
		}
	} catch ( Exception ) {
	}
	return 0;
}
} // class Methods_C_Image


/// <summary>
/// Method set for the NONE and dummy image objects: loading does nothing.
/// </summary>
public class Noneclass_C_Image : EvviTor.Methods_C_Image
{
public Noneclass_C_Image(EvviTor.C_Image obj_this) : base (obj_this) { }
public override void Erase () {}
public override void CONSTRUCT () {}
public override void M_Load_image_or_thumb ( double X_Min_w , double X_Min_h ) {}
} // class Noneclass_C_Image

} // namespace
