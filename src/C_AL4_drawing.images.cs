using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using AL4;

namespace EvviTor
{

/// <summary>
/// The picture decoders and encoders behind the format classes (C_Jpeg, C_Png, C_Psd, C_WebP, C_Bmp,
/// C_Tga, C_Tiff, C_Icon, C_Gif). Each decoder reads a C_Stream from its current position and puts
/// the picture into the bitmap of the given handle. System.Drawing reads BMP, JPEG, GIF, PNG, TIFF
/// and ICO; the StbImageSharp package reads TGA and PSD; the SixLabors.ImageSharp package reads and
/// writes WebP. PCX, PCD and XPM: see C_AL4_drawing.no_decoder.cs.
/// </summary>
public partial class C_AL4_drawing
{

static readonly string[] Formats_system_drawing = { "BMP", "DIB", "JPG", "JPEG", "JPE", "JFIF", "GIF", "PNG", "TIF", "TIFF", "ICO", "CUR" };
static readonly string[] Formats_stb = { "TGA", "PSD" };

/// <summary>
/// Whether a picture of format X_Fmt (an extension without the dot, any case) can be loaded.
/// </summary>
public static bool M_Can_load_bitmap_fmt ( string X_Fmt )
{
	string F = X_Fmt.ToUpperInvariant ();
	return Array.IndexOf ( Formats_system_drawing , F ) >= 0 || Array.IndexOf ( Formats_stb , F ) >= 0 || F == "WEBP";
}

/// <summary>
/// Whether a bitmap can be saved in format X_Fmt: JPEG and PNG through System.Drawing, WebP through
/// ImageSharp.
/// </summary>
public static bool M_Can_save_bitmap_fmt ( string X_Fmt )
{
	string F = X_Fmt.ToUpperInvariant ();
	return F == "JPG" || F == "JPEG" || F == "PNG" || F == "WEBP";
}

/// <summary>
/// Decodes any picture that System.Drawing reads, else a TGA or PSD, into the bitmap of X_Handle,
/// shrunk by X_Divisor (1, 2, 4 or 8; 0 counts as 1). False when the data is no such picture.
/// </summary>
public static bool M_Get_bitmap_from_stream ( AL4.Ref_obj X_S , long X_Handle , long X_Divisor )
{
	byte [] Data = M_Stream_bytes ( X_S );
	Bitmap B = M_Decode_system_drawing ( Data ) ?? M_Decode_stb ( Data );
	if ( B == null ) return false;
	if ( X_Divisor > 1 ) {
		Bitmap Small = new Bitmap ( B , Math.Max ( 1 , (int) ( B.Width / X_Divisor ) ) , Math.Max ( 1 , (int) ( B.Height / X_Divisor ) ) );
		B.Dispose ();
		B = Small;
	}
	M_Set_bitmap_image ( X_Handle , B );
	return true;
}

/// <summary>
/// X_F is the divisor C_Jpeg.M_From_stream picks: 1 full size, 2 half, 4 a quarter, 8 an eighth.
/// </summary>
public static bool M_Get_jpeg_from_stream_ex ( AL4.Ref_obj X_S , long X_Handle , long X_F )
{
	return M_Get_bitmap_from_stream ( X_S , X_Handle , X_F );
}

/// <summary>
/// X_Options is the divisor C_Png.M_From_stream picks, as for JPEG.
/// </summary>
public static bool M_Get_png_from_stream_ex ( AL4.Ref_obj X_S , long X_Handle , long X_Options )
{
	return M_Get_bitmap_from_stream ( X_S , X_Handle , X_Options );
}

/// <summary>
/// The composite picture of a Photoshop file, through StbImageSharp.
/// </summary>
public static bool M_Get_psd_from_stream ( AL4.Ref_obj X_S , long X_Handle )
{
	Bitmap B = M_Decode_stb ( M_Stream_bytes ( X_S ) );
	if ( B == null ) return false;
	M_Set_bitmap_image ( X_Handle , B );
	return true;
}

/// <summary>
/// A WebP picture (lossy, lossless, with alpha), through ImageSharp.
/// </summary>
public static bool M_Get_webp_from_stream ( AL4.Ref_obj X_S , long X_Handle )
{
	byte [] Data = M_Stream_bytes ( X_S );
	try {
		using ( var I = SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32> ( Data ) ) {
			byte [] Rgba = new byte [ 4 * I.Width * I.Height ];
			I.CopyPixelDataTo ( Rgba );
			M_Set_bitmap_image ( X_Handle , M_Bitmap_from_rgba ( I.Width , I.Height , Rgba ) );
			return true;
		}
	} catch ( SixLabors.ImageSharp.ImageFormatException ) {
		return false;
	} catch ( NotSupportedException ) {
		return false;
	}
}

public static bool M_Save_bitmap_jpg ( long X_Handle , string X_Path , long X_Quality )
{
	using ( FileStream F = File.Create ( X_Path ) ) return M_Save_jpeg ( X_Handle , F , X_Quality );
}

public static bool M_Save_to_stream_jpg ( long X_Handle , AL4.Ref_obj X_S , long X_Quality )
{
	using ( MemoryStream M = new MemoryStream () ) {
		if ( ! M_Save_jpeg ( X_Handle , M , X_Quality ) ) return false;
		M_Write_stream_bytes ( X_S , M.ToArray () );
		return true;
	}
}

public static bool M_Save_bitmap_png ( long X_Handle , string X_Path )
{
	Bitmap B = M_Bitmap_image ( X_Handle );
	if ( B == null ) return false;
	B.Save ( X_Path , ImageFormat.Png );
	return true;
}

/// <summary>
/// X_Quality has no meaning for PNG and is not used.
/// </summary>
public static bool M_Save_to_stream_png ( long X_Handle , AL4.Ref_obj X_S , long X_Quality )
{
	Bitmap B = M_Bitmap_image ( X_Handle );
	if ( B == null ) return false;
	using ( MemoryStream M = new MemoryStream () ) {
		B.Save ( M , ImageFormat.Png );
		M_Write_stream_bytes ( X_S , M.ToArray () );
	}
	return true;
}

/// <summary>
/// Writes the bitmap as WebP: X_Quality 0..100 for the lossy form, or the lossless form.
/// </summary>
public static bool M_Save_to_stream_webp ( long X_Handle , AL4.Ref_obj X_S , long X_Quality , bool X_Lossless )
{
	Bitmap B = M_Bitmap_image ( X_Handle );
	if ( B == null ) return false;
	byte [] Bgra = new byte [ 4 * B.Width * B.Height ];
	BitmapData D = B.LockBits ( new Rectangle ( 0 , 0 , B.Width , B.Height ) , ImageLockMode.ReadOnly , PixelFormat.Format32bppArgb );
	try {
		for ( int y = 0 ; y < B.Height ; y++ )
			System.Runtime.InteropServices.Marshal.Copy ( D.Scan0 + y * D.Stride , Bgra , y * 4 * B.Width , 4 * B.Width );
	} finally {
		B.UnlockBits ( D );
	}
	using ( var I = SixLabors.ImageSharp.Image.LoadPixelData<SixLabors.ImageSharp.PixelFormats.Bgra32> ( Bgra , B.Width , B.Height ) )
	using ( MemoryStream M = new MemoryStream () ) {
		var Encoder = new SixLabors.ImageSharp.Formats.Webp.WebpEncoder {
			Quality = (int) Math.Max ( 0 , Math.Min ( 100 , X_Quality ) ),
			FileFormat = X_Lossless ? SixLabors.ImageSharp.Formats.Webp.WebpFileFormatType.Lossless : SixLabors.ImageSharp.Formats.Webp.WebpFileFormatType.Lossy
		};
		I.Save ( M , Encoder );
		M_Write_stream_bytes ( X_S , M.ToArray () );
	}
	return true;
}

static bool M_Save_jpeg ( long X_Handle , Stream X_To , long X_Quality )
{
	Bitmap B = M_Bitmap_image ( X_Handle );
	if ( B == null ) return false;
	ImageCodecInfo Codec = Array.Find ( ImageCodecInfo.GetImageEncoders () , C => C.FormatID == ImageFormat.Jpeg.Guid );
	using ( EncoderParameters P = new EncoderParameters ( 1 ) ) {
		P.Param [ 0 ] = new EncoderParameter ( System.Drawing.Imaging.Encoder.Quality , Math.Max ( 0L , Math.Min ( 100L , X_Quality ) ) );
		B.Save ( X_To , Codec , P );
	}
	return true;
}

/// <summary>
/// The rest of a C_Stream, from its position to its end.
/// </summary>
internal static byte [] M_Stream_bytes ( AL4.Ref_obj X_S )
{
	MemoryStream M = new MemoryStream ();
	Stream S = ( (C_Stream) X_S.Obj ).Net_stream;
	if ( S != null ) S.CopyTo ( M );
	return M.ToArray ();
}

static void M_Write_stream_bytes ( AL4.Ref_obj X_S , byte [] X_Bytes )
{
	Stream S = ( (C_Stream) X_S.Obj ).Net_stream;
	if ( S != null ) S.Write ( X_Bytes , 0 , X_Bytes.Length );
}

/// <summary>
/// A 32-bit copy of the picture, or null when System.Drawing doesn't read the data.
/// </summary>
static Bitmap M_Decode_system_drawing ( byte [] X_Data )
{
	try {
		using ( MemoryStream M = new MemoryStream ( X_Data ) )
		using ( Image I = Image.FromStream ( M ) )
			return new Bitmap ( I );
	} catch ( ArgumentException ) {
		return null;
	} catch ( OutOfMemoryException ) {
		// libgdiplus answers so for data it has no decoder for.
		return null;
	} catch ( System.Runtime.InteropServices.ExternalException ) {
		return null;
	}
}

static Bitmap M_Decode_stb ( byte [] X_Data )
{
	try {
		StbImageSharp.ImageResult R = StbImageSharp.ImageResult.FromMemory ( X_Data , StbImageSharp.ColorComponents.RedGreenBlueAlpha );
		return M_Bitmap_from_rgba ( R.Width , R.Height , R.Data );
	} catch ( Exception Ex ) when ( ! ( Ex is OutOfMemoryException ) ) {
		// stb_image reports data it can't read by throwing.
		return null;
	}
}

/// <summary>
/// A 32-bit bitmap from pixels given as R, G, B, A bytes, row by row.
/// </summary>
static Bitmap M_Bitmap_from_rgba ( int X_W , int X_H , byte [] X_Rgba )
{
	Bitmap B = new Bitmap ( X_W , X_H , PixelFormat.Format32bppArgb );
	byte [] Bgra = new byte [ X_Rgba.Length ];
	for ( int i = 0 ; i + 3 < X_Rgba.Length ; i += 4 ) {
		Bgra [ i ] = X_Rgba [ i + 2 ];
		Bgra [ i + 1 ] = X_Rgba [ i + 1 ];
		Bgra [ i + 2 ] = X_Rgba [ i ];
		Bgra [ i + 3 ] = X_Rgba [ i + 3 ];
	}
	BitmapData D = B.LockBits ( new Rectangle ( 0 , 0 , X_W , X_H ) , ImageLockMode.WriteOnly , PixelFormat.Format32bppArgb );
	try {
		for ( int y = 0 ; y < X_H ; y++ )
			System.Runtime.InteropServices.Marshal.Copy ( Bgra , y * 4 * X_W , D.Scan0 + y * D.Stride , 4 * X_W );
	} finally {
		B.UnlockBits ( D );
	}
	return B;
}

} // class C_AL4_drawing

} // namespace
