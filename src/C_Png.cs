// ##################################################################################################
// ##### Body file for Png ##########################################################################
// ##################################################################################################
using AL4;

namespace EvviTor                   // [AL4] Project name space..
{
  /// <summary>
  /// Every PNG operation on this class is static and goes through C_AL4_drawing, so an instance
  /// carries no image data of its own. An instance holds only the AL4 object plumbing: its links,
  /// the write target and the method object.
  /// </summary>
  public class C_Png : AL4.AL4_object                           // [AL4_undefined] type code: 129
  {
    public static int               First_localize_item_C_Png; // Marks beginning of local static variables
    /// <summary>
    /// It is assigned only in init_class_C_Png. Until that runs, this field and NONE_obj_instance
    /// yield null.
    /// </summary>
    public static C_Png             NoneObj_C_Png;             // Special "null" object
    public static C_Png             DummyObj_C_Png;            // Special "zombie" object
    /// <summary>
    /// A one-element string table built by the static constructor. It is exposed as RTTI field 0,
    /// whose element count comes from DATA.Count.
    /// </summary>
    public static AL4.FixAStr        DATA;

    public override int RTTI_object_type() { return 129;}
    public override int RTTI_object_field_count() { return 1; }

    public override string RTTI_object_field_name(int index)
    {
      // Any index other than 0 falls to the default and yields an empty name, matching the field
      // count of 1.
      switch (index) {
        default : return ""; 
        case 0: return "DATA"; 
      }
    }
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index) {
        default: return 0; 
        case 0 :
          // Only What 4 is computed at run time. Every other selector is a fixed constant, and
          // unknown selectors give 0.
          switch (What) {
            default: return 0; 
            case 0: return 5; 
            case 1: return 1; 
            case 2: return 1; 
            case 3: return 1; 
            case 4: return DATA.Count; 
          }
      }
    }

    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index) {
        default : return ""; 
        // The DATA field is reported as an empty string whatever Index_in_array asks for, so table
        // contents are not read back here.
        case 0 : return ""; 
      }
    }
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index) {
        // No field accepts a bool, int, real or string write on this class. Each setter reports
        // false for every index.
        default : return false; 
      }
    }
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      switch (index) {
        default : return false; 
      }
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index) {
        default : return false; 
      }
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index) {
        default : return false; 
      }
    }

    /// <summary>
    /// New points write at the object itself. For NoneObj_C_Png, init_class_C_Png redirects it to
    /// DummyObj_C_Png, so writes through the None object land on the dummy.
    /// </summary>
    public C_Png Write { get { return (C_Png)write; } set { write = value; } }
    public static Ref_obj New()
    {
      C_Png work = new C_Png();
      // The hard link is built with 0 here, while New_nofields uses 2. The weak link uses 1 in
      // both.
      work.hard_link = new Ref_obj(work,0);
      work.weak_link = new Ref_obj(work,1);
      work.Write = work;
      work.Do.This_obj = work.weak_link.Obj;
      // The simple initializer runs before the non-simple one. Both are empty for this class.
      Do_init_fields_simple(work);
      Do_init_fields_not_simple(work);
      return work.hard_link; 
    }
    public static void Do_init_fields_simple(C_Png Result)
    {
    }
    public static void Do_init_fields_not_simple(C_Png Result)
    {
    }
    /// <summary>
    /// Used by init_class_C_Png for the None and Dummy objects. It skips both field initializers.
    /// </summary>
    public static Ref_obj New_nofields()
    {
      C_Png work = new C_Png();
      work.hard_link = new Ref_obj(work,2);
      work.weak_link = new Ref_obj(work,1);
      work.Write = work;
      work.Do.This_obj = work.weak_link.Obj;
      return work.hard_link; 
    }
    public static Ref_obj New_owned( Ref_obj owner )
    {
      Ref_obj my_object = New();
      // The object is fully built by New before ownership is handed to owner.
      my_object.Obj.Owned_by(owner);
      return my_object;
    }
    public static void init_class_C_Png()
    {
      // Order matters: the dummy must exist before the None object's write can point at it. Each
      // method object is replaced only after its links are set.
      NoneObj_C_Png = (C_Png)New_nofields().Obj;
      // The None object's hard link count is forced to -1 here.
      NoneObj_C_Png.hard_link.Count = -1;
      NoneObj_C_Png.Is_NONE_object = true;
      DummyObj_C_Png = (C_Png)New_nofields().Obj;
      NoneObj_C_Png.write = DummyObj_C_Png;
      NoneObj_C_Png.DO = new Noneclass_C_Png(NoneObj_C_Png);
      DummyObj_C_Png.DO = new Noneclass_C_Png(DummyObj_C_Png);
    }
    public override AL4.AL4_object NONE_base_obj() { return null; }
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return C_Png.NoneObj_C_Png.hard_link;
    }

    public Methods_C_Png Do { get {return (Methods_C_Png)DO;} }
    public C_Png()
    {
      DO = new Methods_C_Png(this);
    }

    public static Ref_obj M_From_file( string X_Path, byte X_Option )
    {
      // Both references start at None objects, so a failed decode returns the C_Bitmap None object
      // rather than null.
      Ref_obj mR_B = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      Ref_obj mR_S = C_File_stream.NoneObj_C_File_stream.hard_link;
      try
      { 
        AL4.AL4_object.Object_assign_hard(ref mR_S, C_File_stream.M_Read_file_stream(X_Path).Obj);
        mR_S.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref mR_B, M_From_stream( mR_S, X_Option ).Obj);
        mR_B.Ref_dec_hard();
        return mR_B;
      }
      finally
      {
        // The finally runs whether reading or decoding succeeds or throws.
        mR_S.Ref_dec_hard();
      }
    }

    public static Ref_obj M_From_stream( Ref_obj X_S, byte X_Option )
    {
      Ref_obj mR_B = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      Ref_obj b = C_Bitmap.NoneObj_C_Bitmap.hard_link;

      try
      {
        // A 1 by 1 bitmap is created first so the decoder has a handle to fill through F_Handle.
        AL4.AL4_object.Object_assign_hard(ref b, C_Bitmap.M_New_bitmap( 1, 1, 0 ).Obj);
        b.Ref_dec_hard();
        long mL_options;
        // Each option picks a single bit: 0 gives 1, 1 gives 2, 2 gives 4, 3 gives 8. Any other
        // value, for example 7, gives 0.
        switch (X_Option)
        {
          case 0: mL_options = 1; break;
          case 1: mL_options = 2; break;
          case 2: mL_options = 4; break;
          case 3: mL_options = 8; break;
          default: mL_options = 0; break;
        }
        // mR_B is replaced with the new bitmap only when the decoder reports success. Otherwise it
        // stays the C_Bitmap None object.
        if (C_AL4_drawing.M_Get_png_from_stream_ex(X_S, ((C_Bitmap)b.Obj).F_Handle, mL_options))
          AL4.AL4_object.Object_assign_hard(ref mR_B, b.Obj);

        return mR_B;
      }
      finally
      {
        b.Ref_dec_hard();
      }
    }

    public static bool M_Can_load()
    {
      bool mR_res = false;

      // Support is decided by the drawing layer for the "PNG" format name.
      mR_res = C_AL4_drawing.M_Can_load_bitmap_fmt("PNG");

      return mR_res;
    }

    public static bool M_Can_save()
    {
      bool mR_res = false;

      mR_res = C_AL4_drawing.M_Can_save_bitmap_fmt("PNG");

      return mR_res;
    }

    public static bool M_To_file( Ref_obj X_B, string X_Path, long X_Quality )
    {
      bool mR_res = false;

      // X_B must hold a C_Bitmap, or the cast throws InvalidCastException.
      mR_res = C_AL4_drawing.M_Save_bitmap_png(((C_Bitmap)X_B.Obj).F_Handle, X_Path );

      return mR_res;
    }

    public static bool M_To_stream( Ref_obj X_B, Ref_obj X_S, long X_Quality )
    {
      bool mR_res = false;

      // Unlike M_To_file, the quality value is passed on to the drawing layer.
      mR_res = C_AL4_drawing.M_Save_to_stream_png(((C_Bitmap)X_B.Obj).F_Handle, X_S, X_Quality);

      return mR_res;
    }

    /// <summary>
    /// The runtime runs this before the first use of any static member, so DATA exists before RTTI
    /// queries read DATA.Count.
    /// </summary>
    static C_Png()
    {
      First_localize_item_C_Png = 0;

      DATA = new FixAStr(new string[1] { "" });
    }
  }

  /// <summary>
  /// Attached to both NoneObj_C_Png and DummyObj_C_Png by init_class_C_Png. Its Erase does nothing.
  /// </summary>
  public class Noneclass_C_Png : Methods_C_Png  // class joining AL4 none_class with AL4 mother
  {
     public Noneclass_C_Png( C_Png obj_this) : base (obj_this) {}
     public override void Erase() {}
  }
}
