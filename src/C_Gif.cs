/*
 * Loads a GIF through System.Drawing into a C_Gif object that holds a screen-size structure and a
 * list of frame structures, and hands out the first frame's bitmap. M_Load reads the file bytes
 * with C_File_stream and C_AL4_drawing and checks the decoded format. It then fills the screen
 * descriptor and adds one St_gif_frame per frame with its delay, decoding only frame 0 into a
 * C_Bitmap. Methods_C_Gif.M_Bitmap reads that frame back, and Noneclass_C_Gif answers for the
 * shared NONE and dummy objects. C_Gif.New reads the NONE objects of St_gif_frame and C_Bitmap, so
 * their class set-up must already have run.
 */
using System;
using AL4;

namespace EvviTor
{

/// <summary>
/// GIF decoder over System.Drawing. St_color_item, St_extension and St_extensions name the parts of
/// the format that System.Drawing reads for it; nothing here keeps them apart.
/// </summary>
public class C_Gif : AL4.AL4_object
{
public static int First_localize_item_C_Gif;
/// <summary>
/// Shared placeholder that stands for no C_Gif, made by init_class_C_Gif. Writes through its Write
/// property land on DummyObj_C_Gif, because its write field points there.
/// </summary>
public static C_Gif NoneObj_C_Gif;
public static C_Gif DummyObj_C_Gif;
/// <summary>
/// Hard link to the St_screen_descriptor that M_Load fills with the decoded picture's width and
/// height. New gives each C_Gif its own descriptor, starting at 0×0.
/// </summary>
public AL4.Ref_obj F_Screen;
/// <summary>
/// Hard-linked list of St_gif_frame links in file order. Its element default is the St_gif_frame
/// NONE link, which must exist before New runs. The list stays empty for a file that is no GIF.
/// </summary>
public AL4.DynAObjHard F_Frames;
/// <summary>
/// Single-entry string table, reported as the one RTTI field of C_Gif and filled in the static
/// constructor.
/// </summary>
public static AL4.FixAStr DATA;

public override int RTTI_object_type () { return 125; }
public override int RTTI_object_field_count () { return 1; }
public override string RTTI_object_field_name ( int index ) { return index == 0 ? "DATA" : ""; }
/// <summary>
/// Only index 0, which is DATA, carries information. What 4 gives DATA.Count, which is 1 with the
/// table set in the static constructor, What 0 gives 5, and every other What gives 1.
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

/// <summary>
/// Typed view of write. For the NONE object it returns the dummy, so code writing through Write
/// never changes the shared NONE instance.
/// </summary>
public C_Gif Write { get { return (EvviTor.C_Gif)(write); } set { write = value; } }

/// <summary>
/// Links are made first, then the method object is bound to the instance, then the fields are
/// filled. The caller gets the hard link.
/// </summary>
public static AL4.Ref_obj New()
{
C_Gif Result = new C_Gif();
Result.hard_link = new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Gif Result)
{
}

public static void Do_init_fields_not_simple(C_Gif Result)
{
// A fresh screen descriptor at 0×0 and an empty frame list; only M_Load fills them.
Result.F_Screen = St_screen_descriptor.New();
Result.F_Frames = new AL4.DynAObjHard(St_gif_frame.NoneObj_St_gif_frame.hard_link);
}

/// <summary>
/// Bare instance for NONE and dummy use. No fields are filled, so F_Screen and F_Frames stay null,
/// which is why Noneclass_C_Gif overrides M_Bitmap instead of reading F_Frames.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
C_Gif Result = new C_Gif();
Result.Write = Result;
Result.hard_link = new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link = new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

/// <summary>
/// Same as New, then the new object is registered with owner through Owned_by.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = EvviTor.C_Gif.New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// Makes the NONE placeholder, with count -1 and the NONE flag, and a dummy that takes its writes.
/// Both get the do-nothing Noneclass_C_Gif method set in place of Methods_C_Gif.
/// </summary>
public static void init_class_C_Gif ()
{
NoneObj_C_Gif = (EvviTor.C_Gif)( New_nofields ().Obj );
NoneObj_C_Gif.hard_link.Count = -1;
NoneObj_C_Gif.Is_NONE_object = true;
DummyObj_C_Gif = (EvviTor.C_Gif)( New_nofields ().Obj );
NoneObj_C_Gif.write = DummyObj_C_Gif;
NoneObj_C_Gif.DO = new EvviTor.Noneclass_C_Gif (NoneObj_C_Gif);
DummyObj_C_Gif.DO = new EvviTor.Noneclass_C_Gif (DummyObj_C_Gif);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Gif.hard_link; }

public EvviTor.Methods_C_Gif Do { get { return (EvviTor.Methods_C_Gif)(DO); } }

/// <summary>
/// Every instance starts with the full method set; init_class_C_Gif replaces it on the NONE and
/// dummy objects.
/// </summary>
public C_Gif ()
{
DO = new EvviTor.Methods_C_Gif (this);
}

/// <summary>
/// Reads a GIF file: its screen size, and one frame entry per picture of an animation with its
/// delay. The first frame's picture is decoded into a bitmap (the one M_Bitmap gives). A file that
/// is not a GIF gives a C_Gif with no frames.
/// </summary>
public static AL4.Ref_obj M_Load ( string X_Path )
{
	// The result carries a count for the caller, as a loader's result does.
	AL4.Ref_obj Result = C_Gif.NoneObj_C_Gif.hard_link;
	// The fresh C_Gif replaces the NONE link before any reading, so every return below, the early
	// one included, gives a real object.
	AL4.AL4_object.Object_assign_hard ( ref Result , C_Gif.New ().Obj );
	// S starts as the NONE stream link, so it is never null when the finally block releases it.
	AL4.Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
	try {
		AL4.AL4_object.Object_assign_hard ( ref S , C_File_stream.M_Read_file_stream ( X_Path ).Obj );
		S.Ref_dec_hard ();
		// The whole file is copied into a MemoryStream. Both the stream and the Image are disposed
		// when the block ends, including on the early return.
		using ( System.IO.MemoryStream M = new System.IO.MemoryStream ( C_AL4_drawing.M_Stream_bytes ( S ) ) )
		using ( System.Drawing.Image I = System.Drawing.Image.FromStream ( M ) ) {
			// Files in other picture formats still decode, so the format is checked here. Such a
			// file gives a C_Gif with a 0×0 screen and no frames.
			if ( ! I.RawFormat.Equals ( System.Drawing.Imaging.ImageFormat.Gif ) ) return Result;
			C_Gif G = (C_Gif) Result.Obj;
			( (St_screen_descriptor) G.F_Screen.Obj.write ).f_Width = I.Width;
			( (St_screen_descriptor) G.F_Screen.Obj.write ).f_Height = I.Height;
			// The frames of an animation (a single picture may list them as pages).
			System.Drawing.Imaging.FrameDimension Frames = new System.Drawing.Imaging.FrameDimension ( I.FrameDimensionsList [ 0 ] );
			// Frames are counted along the first frame dimension only; a still GIF gives a count
			// of 1.
			int Count = I.GetFrameCount ( Frames );
			// Stays null when the file has no delay property, and every frame then keeps f_Delay
			// at 0.
			byte [] Delays = null;
			// Property 0x5100 holds the frame delays, 4 bytes each, in hundredths of a second.
			foreach ( System.Drawing.Imaging.PropertyItem P in I.PropertyItems )
				if ( P.Id == 0x5100 ) Delays = P.Value;
			for ( int i = 0 ; i < Count ; i++ ) {
				AL4.Ref_obj F = St_gif_frame.New ();
				// Frame i reads the 4 bytes at offset 4·i, so the guard needs 4·(i+1) bytes; frame
				// 2, for example, needs 12. A short table leaves the later frames at 0.
				// Multiplying by 10 turns hundredths into milliseconds, so a stored 7 becomes 70.
				if ( Delays != null && Delays.Length >= 4 * ( i + 1 ) )
					( (St_gif_frame) F.Obj.write ).f_Delay = 10L * BitConverter.ToInt32 ( Delays , 4 * i );
				// Only frame 0 is decoded. The other frames keep the NONE bitmap set by
				// St_gif_frame.New, and M_Bitmap only reads frame 0.
				if ( i == 0 ) {
					// A 1×1 bitmap is made to obtain a C_Bitmap handle; its picture is then
					// replaced by frame 0.
					AL4.Ref_obj B = C_Bitmap.M_New_bitmap ( 1 , 1 , 0 );
					// new Bitmap(I) copies the active frame, so frame 0 is selected first.
					I.SelectActiveFrame ( Frames , 0 );
					C_AL4_drawing.M_Set_bitmap_image ( ( (C_Bitmap) B.Obj ).F_Handle , new System.Drawing.Bitmap ( I ) );
					AL4.AL4_object.Object_assign_hard ( ref ( (St_gif_frame) F.Obj.write ).f_Bitmap , B.Obj );
					// Once the frame's field holds the bitmap, the local link B drops its count
					// with Ref_dec_hard.
					B.Ref_dec_hard ();
				}
				// Frames are appended in file order, so index i of F_Frames is frame i of the
				// file.
				G.F_Frames.Add ( F );
			}
		}
	} catch ( Exception Ex ) when ( Ex is ArgumentException || Ex is OutOfMemoryException || Ex is System.Runtime.InteropServices.ExternalException ) {
		// System.Drawing answers so for data that is no picture it reads: no frames.
	} finally {
		// Runs on every path, including the non-GIF return and the caught exceptions. Exceptions
		// of other types reach the caller after this block runs.
		S.Ref_dec_hard ();
	}
	// Reached after success or after a caught exception. In the exception case, the screen size
	// and any frames added before the failure stay in the result.
	return Result;
}

/// <summary>
/// Screen size of the loaded picture in pixels. Both fields start at 0, and in the code shown only
/// M_Load sets them.
/// </summary>
public class St_screen_descriptor : AL4.Structure_any
{
public static C_Gif.St_screen_descriptor NoneObj_St_screen_descriptor;
public static C_Gif.St_screen_descriptor DummyObj_St_screen_descriptor;
public long f_Width;
public long f_Height;

/// <summary>
/// New instance with its own links and the same width and height.
/// </summary>
public override AL4.Ref_obj Clone()
{
St_screen_descriptor tit = new St_screen_descriptor();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
tit.f_Width = this.f_Width;
tit.f_Height = this.f_Height;
return tit.hard_link;
}
public new St_screen_descriptor Write { get { return (St_screen_descriptor)write; } set { write = value; } }
public new static AL4.Ref_obj New()
{
St_screen_descriptor tit = new St_screen_descriptor();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
Do_init_fields_simple(tit);
Do_init_fields_not_simple(tit);
return tit.hard_link;
}
public static void Do_init_fields_simple(St_screen_descriptor Result)
{
Result.f_Width = 0;
Result.f_Height = 0;
}
public static void Do_init_fields_not_simple(St_screen_descriptor Result)
{
}
public new static AL4.Ref_obj New_nofields()
{
St_screen_descriptor tit = new St_screen_descriptor();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
/// <summary>
/// Same NONE and dummy pattern as C_Gif, without a method set.
/// </summary>
public static void init_class_St_screen_descriptor()
{
NoneObj_St_screen_descriptor = (St_screen_descriptor)(New_nofields().Obj);
NoneObj_St_screen_descriptor.hard_link.Count = -1;
NoneObj_St_screen_descriptor.Is_NONE_object = true;
DummyObj_St_screen_descriptor = (St_screen_descriptor)(New_nofields().Obj);
NoneObj_St_screen_descriptor.write = DummyObj_St_screen_descriptor;
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_screen_descriptor.hard_link; }
} // class St_screen_descriptor

public class St_gif_frame : AL4.Structure_any
{
public static C_Gif.St_gif_frame NoneObj_St_gif_frame;
public static C_Gif.St_gif_frame DummyObj_St_gif_frame;
/// <summary>
/// The frame picture (decoded for the first frame) and how long it shows, in milliseconds.
/// </summary>
public AL4.Ref_obj f_Bitmap;
public long f_Delay;

/// <summary>
/// f_Bitmap starts from the NONE link, as in Do_init_fields_not_simple, so the field is never null
/// when Object_assign_hard replaces it with the source's bitmap.
/// </summary>
public override AL4.Ref_obj Clone()
{
St_gif_frame tit = new St_gif_frame();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
tit.f_Bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
AL4.AL4_object.Object_assign_hard ( ref tit.f_Bitmap , this.f_Bitmap.Obj );
tit.f_Delay = this.f_Delay;
return tit.hard_link;
}
public new St_gif_frame Write { get { return (St_gif_frame)write; } set { write = value; } }
public new static AL4.Ref_obj New()
{
St_gif_frame tit = new St_gif_frame();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
Do_init_fields_simple(tit);
Do_init_fields_not_simple(tit);
return tit.hard_link;
}
public static void Do_init_fields_simple(St_gif_frame Result)
{
Result.f_Delay = 0;
}
public static void Do_init_fields_not_simple(St_gif_frame Result)
{
// A frame without a decoded picture points at the NONE bitmap, never at null; every frame after
// the first keeps this.
Result.f_Bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
}
public new static AL4.Ref_obj New_nofields()
{
St_gif_frame tit = new St_gif_frame();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public static void init_class_St_gif_frame()
{
NoneObj_St_gif_frame = (St_gif_frame)(New_nofields().Obj);
NoneObj_St_gif_frame.hard_link.Count = -1;
NoneObj_St_gif_frame.Is_NONE_object = true;
DummyObj_St_gif_frame = (St_gif_frame)(New_nofields().Obj);
NoneObj_St_gif_frame.write = DummyObj_St_gif_frame;
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_gif_frame.hard_link; }
} // class St_gif_frame

/// <summary>
/// Has no fields, so New, Clone and New_nofields all give an empty instance with fresh links.
/// St_extension and St_extensions below have the same shape.
/// </summary>
public class St_color_item : AL4.Structure_any
{
public static C_Gif.St_color_item NoneObj_St_color_item;
public static C_Gif.St_color_item DummyObj_St_color_item;

public override AL4.Ref_obj Clone()
{
St_color_item tit = new St_color_item();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public new St_color_item Write { get { return (St_color_item)write; } set { write = value; } }
public new static AL4.Ref_obj New()
{
St_color_item tit = new St_color_item();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
Do_init_fields_simple(tit);
Do_init_fields_not_simple(tit);
return tit.hard_link;
}
public static void Do_init_fields_simple(St_color_item Result)
{
}
public static void Do_init_fields_not_simple(St_color_item Result)
{
}
public new static AL4.Ref_obj New_nofields()
{
St_color_item tit = new St_color_item();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public static void init_class_St_color_item()
{
NoneObj_St_color_item = (St_color_item)(New_nofields().Obj);
NoneObj_St_color_item.hard_link.Count = -1;
NoneObj_St_color_item.Is_NONE_object = true;
DummyObj_St_color_item = (St_color_item)(New_nofields().Obj);
NoneObj_St_color_item.write = DummyObj_St_color_item;
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_color_item.hard_link; }
} // class St_color_item

public class St_extension : AL4.Structure_any
{
public static C_Gif.St_extension NoneObj_St_extension;
public static C_Gif.St_extension DummyObj_St_extension;

public override AL4.Ref_obj Clone()
{
St_extension tit = new St_extension();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public new St_extension Write { get { return (St_extension)write; } set { write = value; } }
public new static AL4.Ref_obj New()
{
St_extension tit = new St_extension();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
Do_init_fields_simple(tit);
Do_init_fields_not_simple(tit);
return tit.hard_link;
}
public static void Do_init_fields_simple(St_extension Result)
{
}
public static void Do_init_fields_not_simple(St_extension Result)
{
}
public new static AL4.Ref_obj New_nofields()
{
St_extension tit = new St_extension();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public static void init_class_St_extension()
{
NoneObj_St_extension = (St_extension)(New_nofields().Obj);
NoneObj_St_extension.hard_link.Count = -1;
NoneObj_St_extension.Is_NONE_object = true;
DummyObj_St_extension = (St_extension)(New_nofields().Obj);
NoneObj_St_extension.write = DummyObj_St_extension;
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_extension.hard_link; }
} // class St_extension

public class St_extensions : AL4.Structure_any
{
public static C_Gif.St_extensions NoneObj_St_extensions;
public static C_Gif.St_extensions DummyObj_St_extensions;

public override AL4.Ref_obj Clone()
{
St_extensions tit = new St_extensions();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public new St_extensions Write { get { return (St_extensions)write; } set { write = value; } }
public new static AL4.Ref_obj New()
{
St_extensions tit = new St_extensions();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
Do_init_fields_simple(tit);
Do_init_fields_not_simple(tit);
return tit.hard_link;
}
public static void Do_init_fields_simple(St_extensions Result)
{
}
public static void Do_init_fields_not_simple(St_extensions Result)
{
}
public new static AL4.Ref_obj New_nofields()
{
St_extensions tit = new St_extensions();
tit.hard_link = new AL4.Ref_obj(tit, 1);
tit.weak_link = new AL4.Ref_obj(tit, 1);
tit.Write = tit;
return tit.hard_link;
}
public static void init_class_St_extensions()
{
NoneObj_St_extensions = (St_extensions)(New_nofields().Obj);
NoneObj_St_extensions.hard_link.Count = -1;
NoneObj_St_extensions.Is_NONE_object = true;
DummyObj_St_extensions = (St_extensions)(New_nofields().Obj);
NoneObj_St_extensions.write = DummyObj_St_extensions;
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_extensions.hard_link; }
} // class St_extensions

/// <summary>
/// Sets the statics before C_Gif's statics are first used. DATA gets one entry, which
/// RTTI_object_info_field reports as its count.
/// </summary>
static C_Gif ()
{
First_localize_item_C_Gif = 0;
DATA = new AL4.FixAStr ( new String [] { "" } );
}

} // class C_Gif


public class Methods_C_Gif : AL4.Methods_AL4_object
{
/// <summary>
/// Falls back to the NONE C_Gif when no instance is bound, as with the parameterless constructor.
/// </summary>
public C_Gif THIS {
	get {
		if ( This_obj == null ) return C_Gif.NoneObj_C_Gif;
		return (EvviTor.C_Gif)( This_obj );
	}
}
public Methods_C_Gif(EvviTor.C_Gif obj_this) { This_obj = obj_this; }
public Methods_C_Gif() {}

/// <summary>
/// The first frame as a bitmap, or the NONE bitmap when the GIF has no frame. The link carries a
/// count for the caller, as a loader's result does.
/// </summary>
public virtual AL4.Ref_obj M_Bitmap ()
{
	// Result starts as the NONE bitmap link, so a GIF with no frames returns it unchanged.
	// Otherwise frame 0's f_Bitmap is assigned to Result with a hard count.
	AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
	if ( THIS.F_Frames.Count > 0 )
		AL4.AL4_object.Object_assign_hard ( ref Result , ( (C_Gif.St_gif_frame) THIS.F_Frames.get_obj ( 0 ).Obj ).f_Bitmap.Obj );
	return Result;
}
} // class Methods_C_Gif


public class Noneclass_C_Gif : EvviTor.Methods_C_Gif
{
public Noneclass_C_Gif(EvviTor.C_Gif obj_this) : base (obj_this) { }
public override void Erase () {}
/// <summary>
/// The NONE and dummy C_Gif come from New_nofields, whose F_Frames is null, so this returns the
/// NONE bitmap without touching the list.
/// </summary>
public override AL4.Ref_obj M_Bitmap () { return C_Bitmap.NoneObj_C_Bitmap.hard_link; }
} // class Noneclass_C_Gif

} // namespace
