/*
 * Defines a C_Preview subclass that holds one bitmap, together with the methods that load that
 * bitmap on demand and paint it scaled into a rectangle. M_Paint passes the target size to
 * M_want_image, which loads GIF and WebP files directly and every other file through a C_Image
 * helper. DESTRUCT releases the bitmap again. Objects are built through New or New_owned, while
 * init_class_C_Preview_image sets up the shared NONE and dummy objects, whose Noneclass methods do
 * nothing. The RTTI overrides expose the 12 fields by index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AL4;

namespace EvviTor
{
// base classes:
// C_Preview

public class C_Preview_image : C_Preview
{
public static int First_localize_item_C_Preview_image;

/// <summary>
/// Shared placeholder used instead of null, with a hard link count of -1. Its writes go to
/// DummyObj_C_Preview_image.
/// </summary>
public static C_Preview_image NoneObj_C_Preview_image;
public static C_Preview_image DummyObj_C_Preview_image;

// Property Pack 'Properties of C_Preview_image'
public Methods_C_Preview_image Do { get { return (Methods_C_Preview_image)DO; } }
/// <summary>
/// Starts as the NONE bitmap's hard link. M_want_image replaces it and DESTRUCT sets it back to the
/// NONE bitmap.
/// </summary>
public AL4.Ref_obj F_Image;

public static FixAStr DATA;

public override int RTTI_object_type() { return 34; }

/// <summary>
/// Indexes 0 to 9 match the directory preview's list; 10 is Image and 11 repeats DATA. All RTTI
/// switches below follow this numbering.
/// </summary>
public override int RTTI_object_field_count() { return 12; }

public override string RTTI_object_field_name( int index)
{
switch ( index) {
case 0: { return "Main_"; }
case 1: { return "Path"; }
case 2: { return "Area"; }
case 3: { return "Duration"; }
case 4: { return "Is_preparing"; }
case 5: { return "Last_time"; }
case 6: { return "Modified"; }
case 7: { return "Size"; }
case 8: { return "Loaded"; }
case 9: { return "DATA"; }
case 10: { return "Image"; }
case 11: { return "DATA"; }
default: break;
}
return "";
}

/// <summary>
/// Same scheme as the directory preview. What 4 counts DATA for indexes 9 and 11, and any unknown
/// index or selector gives 0.
/// </summary>
public override int RTTI_object_info_field( int index, int What)
{
switch ( index) {
case 0: {switch ( What) {
       case 0: { return 6; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 1: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 2: {switch ( What) {
       case 0: { return 263; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 3: {switch ( What) {
       case 0: { return 4; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 4: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 5: {switch ( What) {
       case 0: { return 221; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 6: {switch ( What) {
       case 0: { return 221; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 7: {switch ( What) {
       case 0: { return 4; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 8: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 9: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 1; }
       case 2: { return 1; }
       case 3: { return 1; }
       case 4: { return DATA.Count; }
      }
      break;
     }
case 10: {switch ( What) {
       case 0: { return 99; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 11: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 1; }
       case 2: { return 1; }
       case 3: { return 1; }
       case 4: { return DATA.Count; }
      }
      break;
     }
default: break;
}
return 0;
}

/// <summary>
/// Only index 1 returns data (F_Path); every other index and any Index_in_array give an empty
/// string.
/// </summary>
public override string  RTTI_object_get_string( int index, int Index_in_array )
{
switch ( index) {
case 0: { 
return "";
}
case 1: { 
return F_Path;
}
case 2: { 
return "";
}
case 3: { 
return "";
}
case 4: { 
return "";
}
case 5: { 
return "";
}
case 6: { 
return "";
}
case 7: { 
return "";
}
case 8: { 
return "";
}
case 9: { 
return "";
}
case 10: { 
return "";
}
case 11: { 
return "";
}
default: break;
}
return "";
}

/// <summary>
/// Accepts indexes 4 and 8 and returns false for the rest without changing anything.
/// </summary>
public override bool    RTTI_object_set_bool( int index, bool Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
return false;
}
case 2: { 
return false;
}
case 3: { 
return false;
}
case 4: { 
F_Is_preparing = Value;
return true;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
return false;
}
case 8: { 
F_Loaded = Value;
return true;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
default: break;
}
return false;
}

/// <summary>
/// Every case returns false, because this class has no integer field to write.
/// </summary>
public override bool    RTTI_object_set_int( int index, Int64 Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
return false;
}
case 2: { 
return false;
}
case 3: { 
return false;
}
case 4: { 
return false;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
return false;
}
case 8: { 
return false;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
default: break;
}
return false;
}

/// <summary>
/// Accepts indexes 3 and 7, the duration and size doubles.
/// </summary>
public override bool    RTTI_object_set_real( int index, double Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
return false;
}
case 2: { 
return false;
}
case 3: { 
F_Duration = Value;
return true;
}
case 4: { 
return false;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
F_Size = Value;
return true;
}
case 8: { 
return false;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
default: break;
}
return false;
}

/// <summary>
/// Only index 1, the path, is writable.
/// </summary>
public override bool    RTTI_object_set_string( int index, string Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
F_Path = Value;
return true;
}
case 2: { 
return false;
}
case 3: { 
return false;
}
case 4: { 
return false;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
return false;
}
case 8: { 
return false;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
default: break;
}
return false;
}  // RTTI_object_set_string (at index)


public new C_Preview_image Write { get { return (C_Preview_image)base.write; } set { base.write = value; } }

/// <summary>
/// Same order as the directory preview's New: links, Write and Do first, then the simple fields,
/// then the reference fields, with F_Image set to the NONE bitmap.
/// </summary>
public static AL4.Ref_obj New()
{
var Result = new C_Preview_image();

Result.hard_link = new Ref_obj( Result, 0);
Result.weak_link = new Ref_obj( Result, 1 );
Result.Write = Result;

Result.Do.This_obj = Result.weak_link.Obj;

Do_init_fields_simple(Result);

// init no null pack/class-fields
Do_init_fields_not_simple(Result);

return Result.hard_link;
}  // New

public static void Do_init_fields_simple( C_Preview_image Result )
{

Result.F_Path = "";
Result.F_Duration = 0.0;
Result.F_Is_preparing = false;
Result.F_Size = 0.0;
Result.F_Loaded = false;
}  // (Do_init_fields_simple)

public static void Do_init_fields_not_simple( C_Preview_image Result )
{

Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
Result.F_Area = C_Geometry.St_rect.New();
Result.F_Last_time = C_Date_time.St_date_time.New();
Result.F_Modified = C_Date_time.St_date_time.New();
Result.F_Image = C_Bitmap.NoneObj_C_Bitmap.hard_link;
}  // (Do_init_fields_not_simple)

/// <summary>
/// Skips field initialisation entirely. init_class_C_Preview_image uses it for the NONE and dummy
/// objects.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
var Result = new C_Preview_image();

Result.hard_link = new Ref_obj( Result, 2 );
Result.weak_link = new Ref_obj( Result, 1 );
Result.Write = Result;

Result.Do.This_obj = Result.weak_link.Obj;

return Result.hard_link;
}  // New_nofields

public static AL4.Ref_obj New_owned( AL4.Ref_obj owner)
{
var Result = C_Preview_image.New();

Result.Obj.Owned_by( owner );

return Result;
}  // New_owned


/// <summary>
/// Must run before NoneObj_C_Preview_image is read, including by THIS when This_obj is null and by
/// NONE_obj_instance.
/// </summary>
public static void init_class_C_Preview_image() 
{
// null object:
C_Preview_image.NoneObj_C_Preview_image = (C_Preview_image) C_Preview_image.New_nofields().Obj;
  NoneObj_C_Preview_image.hard_link.Count = -1;
  NoneObj_C_Preview_image.Is_NONE_object = true;

C_Preview_image.DummyObj_C_Preview_image = (C_Preview_image) C_Preview_image.New_nofields().Obj;
  NoneObj_C_Preview_image.write = DummyObj_C_Preview_image;
  NoneObj_C_Preview_image.DO = new Noneclass_C_Preview_image( NoneObj_C_Preview_image );
  DummyObj_C_Preview_image.DO = new Noneclass_C_Preview_image( DummyObj_C_Preview_image );
}  // (init_class_C_Preview_image)


public override AL4_object NONE_base_obj() { return C_Preview.NoneObj_C_Preview;  }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Preview_image.hard_link; }

public C_Preview_image()
{

DO = new Methods_C_Preview_image( this );     // Visibility Scope: Public

}

// Constructor
static C_Preview_image()
{
First_localize_item_C_Preview_image = 0;

// Create Strings:
DATA = new FixAStr( new string[] {
""
} );  // Init Fix-Array

}  // Constructor for initializing Static DATA String

} // *** C_Preview_image



/** Methods of 'C_Preview_image'. obj_this is the instance this Do property belongs to. 
This Do - object remains the same its very lifetime. The instance - **this object may change */
public class Methods_C_Preview_image : Methods_C_Preview
{

/** THIS is always the 'default this to use' for any method. */
// new getter, shadowing the old one:
new public C_Preview_image THIS
{ 
// Falls back to the NONE preview when This_obj is null, so a method object without an instance
// still has an object to act on.
get
{
  if( This_obj == null ) return C_Preview_image.NoneObj_C_Preview_image;
  return (C_Preview_image)This_obj;
} // get
} // THIS


public Methods_C_Preview_image( C_Preview_image obj_this)
{
This_obj = obj_this;
}

/// <summary>
/// Leaves This_obj unset, so THIS yields the NONE object until an instance is assigned.
/// </summary>
public Methods_C_Preview_image() 
{
}

// Constructor:
public override void  CONSTRUCT()
{

base.CONSTRUCT();

}  // (CONSTRUCT)



/// <summary>
/// Requests at least 512 by 256. Through the three-quarter test in M_want_image, a bitmap of 384 by
/// 192 or more already counts as enough.
/// </summary>
public virtual void  M_Call_want_image()
{
THIS.Do.M_want_image( 512.0, 256.0 );
}

/// <summary>
/// Loads F_Image from F_Path unless a load is already running or the current bitmap reaches three
/// quarters of both requested sizes.
/// </summary>
public virtual void  M_want_image( double X_min_w, double X_min_h )
{

  // Start, End and Img are created up front so the outer finally can release all three on every
  // exit, including the early returns.
  Ref_obj Start = C_Date_time.St_date_time.New();
  Ref_obj Img = C_Image.NoneObj_C_Image.hard_link;
  Ref_obj End = C_Date_time.St_date_time.New();

try
{
// Re-entry guard: a call made while a load is running returns at once instead of starting a second
// load.
if (THIS.F_Is_preparing) return;

// Example: for 512 by 256, a 400 by 200 bitmap passes (400 ≥ 384, 200 ≥ 192) and nothing is
// reloaded, while a 300-pixel-wide one fails and a load follows.
if(  ! AL4_system.Is_none( THIS.F_Image) 
   && ((C_Bitmap)(THIS.F_Image.Obj)).F_Width >= X_min_w * 0.75 
   && ((C_Bitmap)(THIS.F_Image.Obj)).F_Height >= X_min_h * 0.75 )
 return;

// The start time is taken only once a load will actually happen.
AL4_object.Object_assign_hard( ref Start, C_Date_time.M_Now().Obj );
          Start.Ref_dec_hard();

 // The flag is saved and restored in a finally, so it drops back even if a loader throws. Because
 // the guard above returned on true, the saved value here is false.
 bool  first_block_36_48= THIS.F_Is_preparing;  // (Save)
try
	{


THIS.Write.F_Is_preparing = true;

// GIF and WebP files are read straight into F_Image. These two paths leave F_Duration unchanged.
if( AL4_system.like_str( C_File_path.M_Ext( THIS.F_Path ), ".gif" ) )
  {
      AL4_object.Object_assign_hard( ref THIS.Write.F_Image, C_Bitmap.M_Load_gif( THIS.F_Path ).Obj );
      THIS.F_Image.Ref_dec_hard();
  }
else if( AL4_system.like_str( C_File_path.M_Ext( THIS.F_Path ), ".webp" ) )
  {
      AL4_object.Object_assign_hard( ref THIS.Write.F_Image, C_WebP.M_From_file( THIS.F_Path ).Obj );
      THIS.F_Image.Ref_dec_hard();
  }
else
{

// Other files go through a C_Image helper: its path is set, CONSTRUCT is called, and
// M_Load_image_or_thumb gets the requested minimum size.
AL4_object.Object_assign_hard( ref Img, C_Image.New().Obj );
  ((C_Image)(Img.Obj.write)).F_File_path = THIS.F_Path;

    ((C_Thread)(Img.Obj)).Do.CONSTRUCT(); 
  ((C_Image)(Img.Obj)).Do.M_Load_image_or_thumb( X_min_w, X_min_h );

// The helper's bitmap is taken only if one was produced and F_Bad is not set. Otherwise F_Image
// keeps its previous value.
if( ! AL4_system.Is_none( ((C_Image)(Img.Obj)).F_Bitmap ) && ! ((C_Image)(Img.Obj)).F_Bad )
  {
                  AL4_object.Object_assign_hard( ref End, C_Date_time.M_Now().Obj );
                            End.Ref_dec_hard();
    // Elapsed milliseconds from Start to End, covering the helper's whole load.
    THIS.Write.F_Duration = C_Date_time.M_Milliseconds_diff( End, Start ); 

    // F_Image is assigned the helper's bitmap through Object_assign_hard. The helper itself is
    // released through Img in the outer finally.
    AL4_object.Object_assign_hard( ref THIS.Write.F_Image, ((C_Image)(Img.Obj)).F_Bitmap.Obj );

  }  // ! Bad
}
 } finally { THIS.Write.F_Is_preparing = first_block_36_48; }    // (Restore)
}
finally
{
   Start.Discard_struct();
   Img.Ref_dec_hard();
   End.Discard_struct();
}
}

/** Draws the object (via the given Canvas) into the given rectangle. */
public override void  M_Paint( AL4.Ref_obj X_C, AL4.Ref_obj X_Dest )
{
// Each paint increments a shared recursion counter and throws once it passes the limit. The
// finally decrements it on every exit, the early return included.
if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
AL4_system.Recursion_counter++;

            double X = 0.0;
            double Y = 0.0;
            double Z = 0.0;
              Ref_obj Da = C_Geometry.St_rect.New();

try
{

// Loading is lazy: the destination size is passed as the minimum, so a later, larger target can
// trigger a reload.
THIS.Do.M_want_image( ((C_Geometry.St_rect)(X_Dest.Obj)).f_Width, ((C_Geometry.St_rect)(X_Dest.Obj)).f_Height );

if( AL4_system.Is_none( THIS.F_Image ) ) return;

// X and Y are the width and height ratios of target to bitmap, and Z is the smaller of the two so
// the whole image fits.
X = AL4_system.Safe_div( ((C_Geometry.St_rect)(X_Dest.Obj)).f_Width, ((C_Bitmap)(THIS.F_Image.Obj)).F_Width );
Y = AL4_system.Safe_div( ((C_Geometry.St_rect)(X_Dest.Obj)).f_Height, ((C_Bitmap)(THIS.F_Image.Obj)).F_Height );
Z = C_Sorting.M_Minimum_of_two_values( X, Y );
// Capping at 1 draws small images at their own size and never enlarges them.
if( Z > 1.0 ) Z = 1.0;
AL4_object.Object_assign_hard( ref Da, C_Geometry.St_rect.New().Obj );
((C_Geometry.St_rect)(Da.Obj.write)).f_Width = ((C_Bitmap)(THIS.F_Image.Obj)).F_Width * Z;
((C_Geometry.St_rect)(Da.Obj.write)).f_Height = ((C_Bitmap)(THIS.F_Image.Obj)).F_Height * Z;

// Centres the scaled rectangle. Example: a 200 by 100 target with a 400 by 400 bitmap gives X 0.5,
// Y 0.25 and Z 0.25, a 100 by 100 rectangle, and offsets of 50 and 0 from the target's left and
// top.
AL4_object.Object_assign_hard( ref Da, C_Geometry.M_Offset_rect( 
  Da, 
  C_Geometry.M_Left( X_Dest ) + AL4_system.Safe_div( ((C_Geometry.St_rect)(X_Dest.Obj)).f_Width - ((C_Geometry.St_rect)(Da.Obj)).f_Width, 2.0 ), 
  C_Geometry.M_Top( X_Dest ) + AL4_system.Safe_div( ((C_Geometry.St_rect)(X_Dest.Obj)).f_Height - ((C_Geometry.St_rect)(Da.Obj)).f_Height, 2.0 ) ).Obj );

Da.Ref_dec_hard();


 // Canvas quality is set to 0 just for this draw and restored in the finally, even if drawing
 // throws.
 byte  first_block_111_125= ((C_Canvas)(X_C.Obj)).F_Quality;  // (Save)
try
	{


   ((C_Canvas)(X_C.Obj.write)).F_Quality = 0;

 ((C_Bitmap)(THIS.F_Image.Obj)).Do.M_Stretch_draw( X_C, Da ); 
 } finally { ((C_Canvas)(X_C.Obj.write)).F_Quality = first_block_111_125; }    // (Restore)
}
catch( AL4.TooDeepRecursionException Ex )
{
// The exception is reported, then rethrown by nested calls. Only the outermost paint swallows it:
// there the counter is still 1, because the decrement in the finally has not run yet.
AL4_system.Any_exception( Ex );
if( AL4_system.Recursion_counter > 1 ) throw;
    return;
}   // Try - Catch - TooDeepRecursionException
finally
{
AL4_system.Recursion_counter--;
Da.Discard_struct();
}
}  // M_Paint
public override void  DESTRUCT()
{
try {
} finally {
// Drops the bitmap by assigning the NONE bitmap, then calls the base destructor.
AL4_object.Object_assign_hard( ref THIS.F_Image, C_Bitmap.NoneObj_C_Bitmap );
base.DESTRUCT(); } // for all ancestors
}  // (DESTRUCT)

} // Methods  'C_Preview_image'



/** Methods always present even if bad code (NONE) - object is executed.
* If the code is bad this is the result object to return. */
public class Noneclass_C_Preview_image : Methods_C_Preview_image
{
/// <summary>
/// All overrides are empty, so a NONE or dummy preview neither loads nor paints.
/// </summary>
public Noneclass_C_Preview_image( C_Preview_image obj_this): base(obj_this) { }

public override void  Erase()
{
}

public override void  M_Call_want_image()
{
}

public override void  M_want_image( double X_min_w, double X_min_h )
{
}

public override void  M_Paint( AL4.Ref_obj X_C, AL4.Ref_obj X_Dest )
{
}

} // Noneclass_C_Preview_image
}  // EvviTor
