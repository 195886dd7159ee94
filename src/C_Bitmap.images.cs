using System;
using AL4;

namespace EvviTor
{

/// <summary>
/// The loading members of C_Bitmap: its GIF loader and the format gate of the previews.
/// </summary>
public partial class C_Bitmap
{

/// <summary>
/// The first picture of a GIF file, or the NONE bitmap. The link carries a count for the caller.
/// </summary>
public static AL4.Ref_obj M_Load_gif ( string X_Path )
{
	AL4.Ref_obj G = C_Gif.NoneObj_C_Gif.hard_link;
	AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	try {
		AL4.AL4_object.Object_assign_hard ( ref G , C_Gif.M_Load ( X_Path ).Obj );
		G.Ref_dec_hard ();
		AL4.AL4_object.Object_assign_hard ( ref Result , ( (C_Gif) G.Obj ).Do.M_Bitmap ().Obj );
		Result.Ref_dec_hard ();
		return Result;
	} finally {
		G.Ref_dec_hard ();
	}
}

/// <summary>
/// Whether pictures of format X_Format (an extension without the dot, any case) can be loaded.
/// </summary>
public static bool M_Can_load_format ( string X_Format )
{
	return C_AL4_drawing.M_Can_load_bitmap_fmt ( X_Format );
}

} // class C_Bitmap

} // namespace
