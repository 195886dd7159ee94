using AL4;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace EvviTor
{
    public class Methods_C_Pcd : Methods_AL4_object
    {
        public new C_Pcd THIS
        {
            get
            {
                if (This_obj == null) return C_Pcd.NoneObj_C_Pcd;
                return (C_Pcd)This_obj;
            } //enf of get
        } //end of property


        public Methods_C_Pcd(C_Pcd obj_this) { This_obj = obj_this; }
        public Methods_C_Pcd() { }
    }

    public class C_Pcd : AL4_object
    {
        public static int First_localize_item_C_Pcd = 0;
        public static C_Pcd NoneObj_C_Pcd;
        public static C_Pcd DummyObj_C_Pcd;
        public static FixAStr DATA = new FixAStr(new string[]{""}); //initialization by default value
        public override int RTTI_object_type() { return 163; }
        public override int RTTI_object_field_count() { return 1; }
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "DATA";
                default: return "";
            }//end switch
        } //end of object_field_name
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; default: return 0; } //DATA
                default: return 0;
            }//end switch
        } //end of object_info_field
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return "";//DATA
                default: return "";//Error
            }//end switch
        } //end of object_get_string
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_bool
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_int
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_real
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_string
        public C_Pcd Write { get { return (C_Pcd)write; } set { write = value; } }

        ///////////////////////////////////////////////////////////////////////////////
        //////////////////////////////// constructor////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////
        public static Ref_obj New()
        {
            C_Pcd R = new C_Pcd();

            R.hard_link = new Ref_obj(R, 0); //counting hard references
            R.weak_link = new Ref_obj(R, 1); //counting weak references
            R.Write = R; //static type C_Pcd needed, [this] is generic, not methods
            R.Do.This_obj = R.weak_link.Obj; //creating methods instance
            Do_init_fields_simple(R); //assign default values
            Do_init_fields_not_simple(R);
            return R.hard_link;
        } //end New
        public static void Do_init_fields_simple(C_Pcd Result)
        { //Do_init_fields_simple
        } //end of Do_init_fields_simple

        public static void Do_init_fields_not_simple(C_Pcd Result)
        { //Do_init_fields_not_simple
        } //end of Do_init_fields_not_simple

        public static Ref_obj New_nofields()
        {
            C_Pcd R = new C_Pcd();
            R.hard_link = new Ref_obj(R, 2); //counting hard references, noowned type
            R.weak_link = new Ref_obj(R, 1); //NONE object has NONE weak reference
            R.Write = R; //static type C_Pcd needed, [this] is generic, not methods
            R.Do.This_obj = R.weak_link.Obj; //creating methods instance
            return R.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        public static void init_class_C_Pcd()
        {
            NoneObj_C_Pcd = (C_Pcd)New_nofields().Obj;
            NoneObj_C_Pcd.hard_link.Count = -1; //NONE it must be never deleted
            NoneObj_C_Pcd.Is_NONE_object = true;
            DummyObj_C_Pcd = (C_Pcd)New_nofields().Obj;
            NoneObj_C_Pcd.write = DummyObj_C_Pcd;
            NoneObj_C_Pcd.DO = new Noneclass_C_Pcd(NoneObj_C_Pcd);
            DummyObj_C_Pcd.DO = new Noneclass_C_Pcd(DummyObj_C_Pcd);
        } //end of init_class_C_Pcd
        public override AL4_object NONE_base_obj()
        {
            return null;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return C_Pcd.NoneObj_C_Pcd.hard_link;
        }
        public new Methods_C_Pcd Do { get { return (Methods_C_Pcd)DO; } }
        public C_Pcd() { DO = new Methods_C_Pcd(this); }
        public static Ref_obj M_From_file(string X_Path) //class_method
        {
            Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link; //Result is a reference to object (and AL4 local variable too)
            Ref_obj S1 = C_File_stream.NoneObj_C_File_stream.hard_link; //S1 is a reference to object (and AL4 local variable too)
#if DEBUG
try{
#endif
            { // { scope for object variables
                AL4_object.Object_assign_hard(ref S1, C_File_stream.M_Read_file_stream(X_Path).Obj);
                S1.Ref_dec_hard();//free object variables
                AL4_object.Object_assign_hard(ref Result, M_From_stream(S1).Obj);
                Result.Ref_dec_hard();//free Result
#if !DEBUG
                S1.Ref_dec_hard();//free object variables
#endif
                return Result;
#if DEBUG
            } //scope }
            #endif
            } //try
#if DEBUG
            finally
            {
#endif
                S1.Ref_dec_hard();//free object variables
#if DEBUG
            } //finally }
            #endif
        } //### End of class method M_From_file


        public static Ref_obj M_From_stream(Ref_obj X_S) //class_method
        {
            Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link; //Result is a reference to object (and AL4 local variable too)
            Ref_obj B = C_Bitmap.NoneObj_C_Bitmap.hard_link; //B is a reference to object (and AL4 local variable too)
#if DEBUG
try{
#endif
            { // { scope for object variables
                AL4_object.Object_assign_hard(ref B, C_Bitmap.M_New_bitmap(1, 1, (long)(C_Canvas.ST_BLACK)).Obj);
                B.Ref_dec_hard();//free object variables
                if (C_AL4_drawing.M_Get_pcd_from_stream(X_S, ((C_Bitmap)B.Obj).F_Handle))
                {
                    AL4_object.Object_assign_hard(ref Result, B.Obj);
                }
#if !DEBUG
                B.Ref_dec_hard();//free object variables
#endif
                return Result;
#if DEBUG
            } //scope }
            #endif
            } //try
#if DEBUG
            finally
            {
#endif
                B.Ref_dec_hard();//free object variables
#if DEBUG
            } //finally }
            #endif
        } //### End of class method M_From_stream


        public static bool M_Can_load() //class_method
        {
            bool Result = false;
            Result = C_AL4_drawing.M_Can_load_bitmap_fmt("PCD");
            return Result;
        } //### End of class method M_Can_load


        public static bool M_Can_save() //class_method
        {
            bool Result = false;
            return Result;
        } //### End of class method M_Can_save
    }//end of object

    public class Noneclass_C_Pcd : Methods_C_Pcd
    {
        public Noneclass_C_Pcd(C_Pcd obj_this) : base(obj_this) { }
        ///////////////////////////////////////////////////////////////////////////////
        public override void Erase() { }
    }
}
