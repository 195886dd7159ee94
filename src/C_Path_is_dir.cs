using System;
using AL4;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace EvviTor
{
    public class Methods_C_Path_is_dir : Methods_C_Thread
    {
        public new C_Path_is_dir THIS
        {
            get
            {
                if (This_obj == null) return C_Path_is_dir.NoneObj_C_Path_is_dir;
                return (C_Path_is_dir)This_obj;
            } //enf of get
        } //end of property


        public Methods_C_Path_is_dir(C_Path_is_dir obj_this) { This_obj = obj_this; }
        public Methods_C_Path_is_dir() { }
        ///////////////////////////////////////////////////////////////////////////////
        public override void M_execute()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }//end if { AL4 stack overflow avoiding } // but this solution is better (uses C# stack), because AL4 stack would be filling also with all caller paths
            AL4_system.Recursion_counter++;
            DynAStr AS1 = null;
            string S1 = "";
            string S2 = "";
            string S3 = "";
#if DEBUG
try{
#endif
            { // { inline3
                ((C_Path_is_dir)THIS.hard_link.Obj.write).F_Is_directory = C_File_path.M_Directory_exists(((C_Path_is_dir)THIS.hard_link.Obj).F_Path); //check path first
                if (!((C_Path_is_dir)THIS.hard_link.Obj).F_Is_directory) //network lost?
                {
                    if (!String.IsNullOrEmpty("linux") && 0 <= C_System_functions.M_platform_info_lowered().IndexOf("linux"))
                    {
                    } //end if linux
                    else
                    {
                        S1 = C_System_functions.M_Get_temp_dir() + ("net-use.txt").ToString();
                        C_System_functions.M_Execute_program("cmd.exe", "/c net use > " + '"' + S1 + '"', (long)(8));
            #region dynastr
            if (AS1 == null) AS1 = new DynAStr();
            else AS1.Delete_range(0, int.MaxValue);
            #endregion dynastr
                        C_Text_file.M_From_text_file(AS1, S1, (long)(0));
                        int MaxLines = AS1.Count; //optimalization of loop below
                        for (int Line = 0; Line < MaxLines; Line++)
                        {
                            S1 = AS1.get_str(Line);
                            if (!String.IsNullOrEmpty(":") && 0 <= S1.IndexOf(":"))
                            {
                                S2 = AL4_system.Single_symbol(S1, S1.IndexOf(":") - 1);
                                if (AL4_system.Single_symbol(((C_Path_is_dir)THIS.hard_link.Obj).F_Path, 0).Equals(S2))
                                {
                                    ((C_Path_is_dir)THIS.hard_link.Obj.write).F_Is_directory = true;
                                    if (((C_Path_is_dir)THIS.hard_link.Obj).F_Reconnect && C_Global_var.M_Get(S2 + "_disk") == 0) //reconnect request && no reconnection is running
                                    {
                                        C_Global_var.M_Set(S2 + "_disk", (long)(1));
                                        S3 = C_String_functions.M_Trim(C_String_functions.M_After(S1, ":"));
                                        S3 = AL4_system.Substring(S3, 0, S3.IndexOf(" ") - 1);
                                        C_System_functions.M_Execute_program("cmd.exe", "/c net use " + S2 + ": " + '"' + S3 + '"', (long)(8));
                                        C_Global_var.M_Set(S2 + "_disk", (long)(0));
                                    }//end if no reconnection is running
                                    break; //exit from loop
                                } //root found?
                            } //end if : found
                        } //end for
                    } //end if current os is Windows
                } //end if (network lost?)
                ((C_Path_is_dir)THIS.hard_link.Obj.write).F_Ready = true;
                base.M_execute();
            } //end of {

            #if DEBUG
            }//try
             catch (TooDeepRecursionException E_)
            {
                AL4_system.Any_exception(E_);
                if (AL4_system.Recursion_counter > 1) throw;//rethrow exc.
                return;
            }
            #endif
            #if DEBUG
            finally
            {
            #endif
                AL4_system.Recursion_counter--;
                AS1?.Clear();//release memory
            #if DEBUG
            }
            #endif
        } //end of M_execute
    }

    public class C_Path_is_dir : C_Thread
    {
        public static int First_localize_item_C_Path_is_dir = 0;
        public static C_Path_is_dir NoneObj_C_Path_is_dir;
        public static C_Path_is_dir DummyObj_C_Path_is_dir;
        public bool F_Is_directory;
        public bool F_Ready;
        public bool F_Reconnect;
        public static FixAStr DATA = new FixAStr(new string[]{""}); //initialization by default value
        public override int RTTI_object_type() { return 47; }
        public override int RTTI_object_field_count() { return 11; }
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "Handle";
                case 1: return "Is_controller";
                case 2: return "running";
                case 3: return "Stopping";
                case 4: return "Terminating";
                case 5: return "DATA";
                case 6: return "Path";
                case 7: return "Is_directory";
                case 8: return "Ready";
                case 9: return "Reconnect";
                case 10: return "DATA";
                default: return "";
            }//end switch
        } //end of object_field_name
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //handle
                case 1: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Is_controller
                case 2: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; default: return 0; } //running
                case 3: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Stopping
                case 4: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Terminating
                case 5: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; default: return 0; } //DATA
                case 6: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Path
                case 7: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Is_directory
                case 8: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Ready
                case 9: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; default: return 0; } //Reconnect
                case 10: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; default: return 0; } //DATA
                default: return 0;
            }//end switch
        } //end of object_info_field
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return "";//handle
                case 1: return "";//Is_controller
                case 2: return "";//running
                case 3: return "";//Stopping
                case 4: return "";//Terminating
                case 5: return "";//DATA
                case 6: return F_Path;
                case 7: return "";//Is_directory
                case 8: return "";//Ready
                case 9: return "";//Reconnect
                case 10: return "";//DATA
                default: return "";//Error
            }//end switch
        } //end of object_get_string
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //handle
                case 1: F_Is_controller = Value; return true; //Is_controller
                case 2: F_running = Value; return true; //running
                case 3: F_Stopping = Value; return true; //Stopping
                case 4: F_Terminating = Value; return true; //Terminating
                case 5: return false; //DATA
                case 6: return false; //Path
                case 7: F_Is_directory = Value; return true; //Is_directory
                case 8: F_Ready = Value; return true; //Ready
                case 9: F_Reconnect = Value; return true; //Reconnect
                case 10: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_bool
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: F_Handle = Value; return true; //handle //attribute
                case 1: return false; //Is_controller
                case 2: return false; //running
                case 3: return false; //Stopping
                case 4: return false; //Terminating
                case 5: return false; //DATA
                case 6: return false; //Path
                case 7: return false; //Is_directory
                case 8: return false; //Ready
                case 9: return false; //Reconnect
                case 10: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_int
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //handle
                case 1: return false; //Is_controller
                case 2: return false; //running
                case 3: return false; //Stopping
                case 4: return false; //Terminating
                case 5: return false; //DATA
                case 6: return false; //Path
                case 7: return false; //Is_directory
                case 8: return false; //Ready
                case 9: return false; //Reconnect
                case 10: return false; //DATA
                default: return false;//Error
            }//end switch
        } //end of object_set_real
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false; //handle
                case 1: return false; //Is_controller
                case 2: return false; //running
                case 3: return false; //Stopping
                case 4: return false; //Terminating
                case 5: return false; //DATA
                case 6: F_Path = Value; return true; //Path
                case 7: return false; //Is_directory
                case 8: return false; //Ready
                case 9: return false; //Reconnect
                case 10: return false; //DATA
                default: return false;//Error
            }//end switch
            return false;
        } //end of object_set_string
        public C_Path_is_dir Write { get { return (C_Path_is_dir)write; } set { write = value; } }

        ///////////////////////////////////////////////////////////////////////////////
        //////////////////////////////// constructor////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////
        public static Ref_obj New()
        {
            C_Path_is_dir R = new C_Path_is_dir();

            R.hard_link = new Ref_obj(R, 0); //counting hard references
            R.weak_link = new Ref_obj(R, 1); //counting weak references
            R.Write = R; //static type C_Path_is_dir needed, [this] is generic, not methods
            R.Do.This_obj = R.weak_link.Obj; //creating methods instance
            Do_init_fields_simple(R); //assign default values
            Do_init_fields_not_simple(R);
            return R.hard_link;
        } //end New
        public static void Do_init_fields_simple(C_Path_is_dir Result)
        { //Do_init_fields_simple
            Result.F_Handle = 0;
            Result.F_Is_controller = false;
            Result.F_running = false;
            Result.F_Stopping = false;
            Result.F_Terminating = false;
            Result.F_Path = "";
            Result.F_Is_directory = false;
            Result.F_Ready = false;
            Result.F_Reconnect = false;
        } //end of Do_init_fields_simple

        public static void Do_init_fields_not_simple(C_Path_is_dir Result)
        { //Do_init_fields_not_simple
        } //end of Do_init_fields_not_simple

        public static Ref_obj New_nofields()
        {
            C_Path_is_dir R = new C_Path_is_dir();
            R.hard_link = new Ref_obj(R, 2); //counting hard references, noowned type
            R.weak_link = new Ref_obj(R, 1); //NONE object has NONE weak reference
            R.Write = R; //static type C_Path_is_dir needed, [this] is generic, not methods
            R.Do.This_obj = R.weak_link.Obj; //creating methods instance
            return R.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        public static void init_class_C_Path_is_dir()
        {
            NoneObj_C_Path_is_dir = (C_Path_is_dir)New_nofields().Obj;
            NoneObj_C_Path_is_dir.hard_link.Count = -1; //NONE it must be never deleted
            NoneObj_C_Path_is_dir.Is_NONE_object = true;
            DummyObj_C_Path_is_dir = (C_Path_is_dir)New_nofields().Obj;
            NoneObj_C_Path_is_dir.write = DummyObj_C_Path_is_dir;
            NoneObj_C_Path_is_dir.DO = new Noneclass_C_Path_is_dir(NoneObj_C_Path_is_dir);
            DummyObj_C_Path_is_dir.DO = new Noneclass_C_Path_is_dir(DummyObj_C_Path_is_dir);
        } //end of init_class_C_Path_is_dir
        public override AL4_object NONE_base_obj()
        {
            return C_Thread.NoneObj_C_Thread;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return C_Path_is_dir.NoneObj_C_Path_is_dir.hard_link;
        }
        public new Methods_C_Path_is_dir Do { get { return (Methods_C_Path_is_dir)DO; } }
        public string F_Path = "";
        public C_Path_is_dir() { DO = new Methods_C_Path_is_dir(this); }
        public static bool M_Path_is_dir(string X_Path) //class_method
        {
            bool Result = false;
            Ref_obj P = NoneObj_C_Path_is_dir.hard_link; //P is a reference to object (and AL4 local variable too)
            long I = 0;
#if DEBUG
try{
#endif
            { // { scope for object variables
                if ("".Equals(X_Path)) return Result; //end if
                if (C_String_functions.M_Starting(X_Path, "\\\\") && C_String_functions.M_Ending(X_Path, "\\"))
                {
                    Result = true;
                    return Result;
                }
                if (":".Equals(AL4_system.Single_symbol(X_Path, 1)) && C_Hardware.M_Get_drive_type(AL4_system.Single_symbol(X_Path, 0)) == 4 && C_File_path.M_Directory_exists(X_Path))
                {
                    Result = true;
                    return Result;
                }
                AL4_object.Object_assign_hard(ref P, New().Obj);
                ((C_Path_is_dir)P.Obj.write).F_Path = X_Path;
                ((C_Path_is_dir)P.Obj.write).F_Reconnect = false;
                ((C_Thread)P.Obj).Do.CONSTRUCT();
                ((C_Path_is_dir)P.Obj).Do.M_Run();
                { //{inline1 = for variable
                    I = 0;
                    const long C2 = 10;
                    for (; (I <= C2); I++) //FOR: bottom-to-up positive
                    {
                        // One Windows timer tick (~16 ms) a round: a 1 ms sleep, as on Linux, ends
                        // the wait before the checking thread has started.
                        C_System_functions.M_Sleep(16);
                        if (((C_Path_is_dir)P.Obj).F_Ready)
                        {
                            Result = ((C_Path_is_dir)P.Obj).F_Is_directory;
                            return Result;
                        }//end if
                    }//end for
                } //inline } //end of scope for expression instance
#if DEBUG
            } //scope }
            #endif
            } //try
#if DEBUG
            finally
            {
#endif
                P.Ref_dec_hard();//free object variables
#if DEBUG
            } //finally }
            #endif
            return Result;
        } //### End of class method M_Path_is_dir


        public static bool M_Network_path_reconnect(string X_Path) //class_method
        {
            bool Result = false;
            Ref_obj P = NoneObj_C_Path_is_dir.hard_link; //P is a reference to object (and AL4 local variable too)
            long I = 0;
#if DEBUG
try{
#endif
            { // { scope for object variables
                if ("".Equals(X_Path)) return Result; //end if
                if (C_String_functions.M_Starting(X_Path, "\\\\") && C_String_functions.M_Ending(X_Path, "\\"))
                {
                    Result = true;
                    return Result;
                }
                if (":".Equals(AL4_system.Single_symbol(X_Path, 1)) && C_Hardware.M_Get_drive_type(AL4_system.Single_symbol(X_Path, 0)) == 4 && C_File_path.M_Directory_exists(X_Path))
                {
                    Result = true;
                    return Result;
                }
                AL4_object.Object_assign_hard(ref P, New().Obj);
                ((C_Path_is_dir)P.Obj.write).F_Path = X_Path;
                ((C_Path_is_dir)P.Obj.write).F_Reconnect = true;
                ((C_Thread)P.Obj).Do.CONSTRUCT();
                ((C_Path_is_dir)P.Obj).Do.M_Run();
                { //{inline1 = for variable
                    I = 0;
                    const long C2 = 10;
                    for (; (I <= C2); I++) //FOR: bottom-to-up positive
                    {
                        // One Windows timer tick (~16 ms) a round: a 1 ms sleep, as on Linux, ends
                        // the wait before the checking thread has started.
                        C_System_functions.M_Sleep(16);
                        if (((C_Path_is_dir)P.Obj).F_Ready)
                        {
                            Result = ((C_Path_is_dir)P.Obj).F_Is_directory;
                            return Result;
                        }//end if
                    }//end for
                } //inline } //end of scope for expression instance
#if DEBUG
            } //scope }
            #endif
            } //try
#if DEBUG
            finally
            {
#endif
                P.Ref_dec_hard();//free object variables
#if DEBUG
            } //finally }
            #endif
            return Result;
        } //### End of class method M_Network_path_reconnect
    }//end of object

    public class Noneclass_C_Path_is_dir : Methods_C_Path_is_dir
    {
        public Noneclass_C_Path_is_dir(C_Path_is_dir obj_this) : base(obj_this) { }
        ///////////////////////////////////////////////////////////////////////////////
        public override void Erase() { }
        public override void M_execute() { }
    }
}
