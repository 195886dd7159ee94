/*
 * Loads PSD images into bitmaps and reports whether PSD files can be loaded or saved; C_Psd keeps
 * no instance data beyond the usual object plumbing. M_From_file opens a file stream and passes it
 * to M_From_stream, which creates a 1×1 bitmap and lets the drawing layer fill its handle from the
 * stream. Both return the C_Bitmap NONE object rather than null when loading fails.
 * init_class_C_Psd must run before the NONE and dummy objects are used.
 */
namespace EvviTor
{
    using AL4;

    public class Methods_C_Psd : Methods_AL4_object
    {
        /// <summary>
        /// THIS falls back to the shared NONE object when no instance is attached, so calls on a
        /// detached methods object still have a target.
        /// </summary>
        public new C_Psd THIS => (C_Psd)this.This_obj ?? C_Psd.NoneObj_C_Psd;
        public Methods_C_Psd(C_Psd obj_this) { this.This_obj = obj_this; } public Methods_C_Psd() { }
    } // end class Methods_C_Psd

    public class C_Psd : AL4_object
    {
        public static int First_localize_item_C_Psd;
        public static C_Psd NoneObj_C_Psd;
        public static C_Psd DummyObj_C_Psd;
        public static FixAStr DATA;

        public override int  RTTI_object_type () {return 165;}
        public override int  RTTI_object_field_count () {return 1;}
        public override string  RTTI_object_field_name (int  index) {if (index==0) {return "DATA";} return "";}
        /// <summary>
        /// Index 0 (DATA) is the only field, and What 4 reports DATA.Count, which is 1 after the
        /// static constructor; any other index or What returns 0.
        /// </summary>
        public override int  RTTI_object_info_field (int  index, int  What)
        {
            if (index==0)
            {
                switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; }
            }
            return 0;
        }
        public override string  RTTI_object_get_string (int  index, int  Index_in_array) {if (index==0) {return "";} return "";}
        /// <summary>
        /// These setters return false for every index, so RTTI writes never change this class.
        /// </summary>
        public override bool  RTTI_object_set_bool (int  index, bool  Value, int  Index_in_array) {if (index==0) {return false;} return false;}
        public override bool  RTTI_object_set_int (int  index, long  Value, int  Index_in_array) {if (index==0) {return false;} return false;}
        public override bool  RTTI_object_set_real (int  index, double  Value, int  Index_in_array) {if (index==0) {return false;} return false;}
        public override bool  RTTI_object_set_string (int  index, string  Value, int  Index_in_array) {if (index==0) {return false;} return false;}
        public new C_Psd Write {get {return (C_Psd)this.write;} set {this.write = value;}}
        /// <summary>
        /// Links the hard and weak references, points Write at the object itself and binds the
        /// methods object through the weak link, and only then runs both field initializers.
        /// </summary>
        public static Ref_obj New  ()
        {
            C_Psd Result = new C_Psd();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        } /*C_Psd.New*/
        public static void Do_init_fields_simple  (C_Psd Result)
        {
        } /*C_Psd.Do_init_fields_simple*/
        public static void Do_init_fields_not_simple  (C_Psd Result)
        {
        } /*C_Psd.Do_init_fields_not_simple*/
        /// <summary>
        /// Skips the field initializers and passes 2 instead of 0 for the hard link;
        /// init_class_C_Psd uses it for the NONE and dummy objects.
        /// </summary>
        public static Ref_obj New_nofields  ()
        {
            C_Psd Result = new C_Psd();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        } /*C_Psd.New_nofields*/
        public static Ref_obj New_owned  (Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        } /*C_Psd.New_owned*/
        public static void init_class_C_Psd  ()
        {
            // NONE gets hard count -1 and the NONE flag. Its write target is the dummy, so writes
            // through Write on NONE land on the dummy. Both objects use Noneclass methods, whose
            // Erase does nothing.
            NoneObj_C_Psd = (C_Psd) New_nofields().Obj;
            NoneObj_C_Psd.hard_link.Count = -1;
            NoneObj_C_Psd.Is_NONE_object = true;
            DummyObj_C_Psd = (C_Psd) New_nofields().Obj;
            NoneObj_C_Psd.write = DummyObj_C_Psd;
            NoneObj_C_Psd.DO = new Noneclass_C_Psd(NoneObj_C_Psd);
            DummyObj_C_Psd.DO = new Noneclass_C_Psd(DummyObj_C_Psd);
        } /*C_Psd.Init_class_C_Psd*/
        public override AL4_object NONE_base_obj ()
        {
            return null;
        } /*C_Psd.NONE_base_obj*/
        public override Ref_obj NONE_obj_instance ()
        {
            return C_Psd.NoneObj_C_Psd.hard_link;
        } /*C_Psd.NONE_obj_instance*/
        public new Methods_C_Psd Do {get {return (Methods_C_Psd)this.DO;}}
        public C_Psd() {this.DO = new Methods_C_Psd(this);}

        public static Ref_obj M_From_file  (string  X_Path)
        {
            // Result starts as the bitmap NONE object, so a failed load returns that object. S is
            // released in finally even if reading or loading throws.
            Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                Object_assign_hard(ref S, C_File_stream.M_Read_file_stream(X_Path).Obj); S.Ref_dec_hard();
                Object_assign_hard(ref Result, C_Psd.M_From_stream(S).Obj); Result.Ref_dec_hard();
                return Result;
            }
            finally
            {
                S.Ref_dec_hard();
            } /*try*/
        } /*C_Psd.M_From_file*/
        public static Ref_obj M_From_stream  (Ref_obj X_S)
        {
            Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Ref_obj Bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            try
            {
                // The bitmap starts at 1×1 and M_Get_psd_from_stream works on its handle. Result
                // takes its own hard reference only on true; on false, finally releases the bitmap
                // and the NONE bitmap is returned.
                Object_assign_hard(ref Bmp, C_Bitmap.M_New_bitmap(1, 1, 0).Obj); Bmp.Ref_dec_hard();
                if (C_AL4_drawing.M_Get_psd_from_stream(X_S, ((C_Bitmap) Bmp.Obj).F_Handle))
                {
                    Object_assign_hard(ref Result, Bmp.Obj);
                } /*if*/
                return Result;
            }
            finally
            {
                Bmp.Ref_dec_hard();
            } /*try*/
        } /*C_Psd.M_From_stream*/
        public static bool M_Can_load  ()
        {
            bool Result = false;
            Result = C_AL4_drawing.M_Can_load_bitmap_fmt("PSD");
            return Result;
        } /*can_load*/
        /// <summary>
        /// Always returns false.
        /// </summary>
        public static bool M_Can_save  ()
        {
            bool Result = false;
            return Result;
        } /*can_save*/

        static C_Psd()
        {
            C_Psd.First_localize_item_C_Psd = 0;
            // DATA holds a single empty string, giving the count of 1 that RTTI reports.
            DATA = new FixAStr(new string[] {""});
        }
    } //end class C_Psd

    public class Noneclass_C_Psd : Methods_C_Psd
    {
        public Noneclass_C_Psd(C_Psd obj_this) : base(obj_this) { }
        public override void Erase  ()  {}
    } // end class Noneclass_C_Psd
} // end namespace EvviTor
