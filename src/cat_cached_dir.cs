/*
 * Keeps the cached state of one directory listing inside the AL4 object model: a path, category
 * strings in F_Cat, detail structures in F_Det, sort settings and scan flags. The RTTI overrides
 * expose the twenty fields by index for names, type info, string reads and typed writes, and each
 * setter returns true only when it stored the value. New builds the hard and weak links and fills
 * every field with a default. init_class_C_Cached_dir must run first to create the shared none and
 * dummy objects. Noneclass_C_Cached_dir gives those objects methods that do nothing or return
 * false.
 */
namespace EvviTor
{
using System;
using System.Windows.Forms;
using System.IO;

using AL4;
using Microsoft.Win32;

public class C_Cached_dir : AL4_object
   {
   
   public static int
          First_localize_item_C_Cached_dir;
   
   public static C_Cached_dir
          NoneObj_C_Cached_dir;
   
   public static
          C_Cached_dir DummyObj_C_Cached_dir;
   
   /// <summary>
   /// Starts true in Do_init_fields_simple, unlike every other flag.
   /// </summary>
   public bool
          F_Path_exists;
   
   public String
          F_Path = "";

   /// <summary>
   /// Hard link, set to the none commander by Do_init_fields_not_simple instead of being left null.
   /// </summary>
   public Ref_obj
          F_Main_;
   
   /// <summary>
   /// RTTI_object_info_field reports its current Count for field index 3.
   /// </summary>
   public DynAStr
          F_Cat;
   
   /// <summary>
   /// Each slot defaults to the none file detail structure given to the array's constructor. RTTI
   /// index 4 reports its Count.
   /// </summary>
   public DynAObjHard
          F_Det;
   
   /// <summary>
   /// Written through RTTI_object_set_int, which casts the long to a byte, so 257 is stored as 1.
   /// </summary>
   public byte
          F_Order_by;
   
   public bool
          F_Descendant;
   
   public String
          F_cmd_f = "";
   
   public String
          F_output_f = "";
   
   public Ref_obj
          F_Scanner;
   
   public bool
          F_utf8;
   
   public Ref_obj
          F_randomizer;
   
   public bool
          F_net_view_started;
   
   public bool
          F_dir_started;
   
   public long
          F_cur_cat;
   
   public bool
          F_need_full_refresh;
   
   public String
          F_VBox_shared = "";
   
   public String
          F_Not_shared = "";
   
   public bool
          F_asked_net_use;
   
   /// <summary>
   /// Static, so it is shared by every instance. RTTI index 19 reports it, but no setter writes it.
   /// </summary>
   public static FixAStr
          DATA;

   public override int RTTI_object_type()
   {
       return 13;
   }

   /// <summary>
   /// Must equal the number of indices the switches below handle, 0 through 19.
   /// </summary>
   public override int RTTI_object_field_count()
   {
       return 20;
   }

   /// <summary>
   /// The order here fixes the index of each field for every other RTTI method. An index outside 0
   /// to 19 gives an empty name.
   /// </summary>
   public override String RTTI_object_field_name(int index)
   {
       switch ( index )
       {
       case 0: return "Path";
       case 1: return "Path_exists";
       case 2: return "Main_";
       case 3: return "Cat";
       case 4: return "Det";
       case 5: return "Order_by";
       case 6: return "Descendant";
       case 7: return "cmd_f";
       case 8: return "output_f";
       case 9: return "Scanner";
       case 10: return "utf8";
       case 11: return "randomizer";
       case 12: return "net_view_started";
       case 13: return "dir_started";
       case 14: return "cur_cat";
       case 15: return "need_full_refresh";
       case 16: return "VBox_shared";
       case 17: return "Not_shared";
       case 18: return "asked_net_use";
       case 19: return "DATA";
       default: return "";
       }
   }

   /// <summary>
   /// Returns one integer per field and What pair. What 1 is 1 exactly for Cat, Det and DATA. What
   /// 4 gives their current element counts and 0 for every other field. An unknown index, or a What
   /// outside 0 to 4, falls through to 0.
   /// </summary>
   public override int RTTI_object_info_field(int index,int What)
   {
       switch ( index )
       {
       case 0:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 1:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 2:
       switch ( What )
       {
       case 0: return 6;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 3:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 1;
       case 2: return 0;
       case 3: return 1;
       case 4: return F_Cat.Count;
       }
       break;
       case 4:
       switch ( What )
       {
       case 0: return 266;
       case 1: return 1;
       case 2: return 0;
       case 3: return 1;
       case 4: return F_Det.Count;
       }
       break;
       case 5:
       switch ( What )
       {
       case 0: return 182;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 6:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 7:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 8:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 9:
       switch ( What )
       {
       case 0: return 108;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 10:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 11:
       switch ( What )
       {
       case 0: return 63;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 12:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 13:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 14:
       switch ( What )
       {
       case 0: return 3;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 15:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 16:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 17:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
       }
       break;
       case 18:
       switch ( What )
       {
       case 0: return 179;
       case 1: return 0;
       case 2: return 0;
       case 3: return 0;
       case 4: return 0;
       }
       break;
       case 19:
       switch ( What )
       {
       case 0: return 5;
       case 1: return 1;
       case 2: return 1;
       case 3: return 1;
       case 4: return DATA.Count;
       }
       break;
       }
       return 0;
   }

   /// <summary>
   /// Returns a value only for the five string fields. Every other index, including the DATA array,
   /// gives an empty string, and Index_in_array is ignored.
   /// </summary>
   public override String RTTI_object_get_string(int index,int Index_in_array)
   {
       switch ( index )
       {
       case 0: return F_Path;
       case 1: return "";
       case 2: return "";
       case 3: return "";
       case 4: return "";
       case 5: return "";
       case 6: return "";
       case 7: return F_cmd_f;
       case 8: return F_output_f;
       case 9: return "";
       case 10: return "";
       case 11: return "";
       case 12: return "";
       case 13: return "";
       case 14: return "";
       case 15: return "";
       case 16: return F_VBox_shared;
       case 17: return F_Not_shared;
       case 18: return "";
       case 19: return "";
       default: return "";
       }
   }

   /// <summary>
   /// Only the seven bool fields are stored. Index_in_array is ignored, and false means the index
   /// is not a bool field.
   /// </summary>
   public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
   {
       switch ( index )
       {
       case 0: return false;
       case 1:
        F_Path_exists = Value;
        return true;
       case 2: return false;
       case 3: return false;
       case 4: return false;
       case 5: return false;
       case 6:
        F_Descendant = Value;
        return true;
       case 7: return false;
       case 8: return false;
       case 9: return false;
       case 10:
        F_utf8 = Value;
        return true;
       case 11: return false;
       case 12:
        F_net_view_started = Value;
        return true;
       case 13:
        F_dir_started = Value;
        return true;
       case 14: return false;
       case 15:
        F_need_full_refresh = Value;
        return true;
       case 16: return false;
       case 17: return false;
       case 18:
        F_asked_net_use = Value;
        return true;
       case 19: return false;
       default: return false;
       }
   }

   /// <summary>
   /// Only Order_by and cur_cat take integers. Order_by keeps just the low byte of Value.
   /// </summary>
   public override bool RTTI_object_set_int(int index,long Value,int Index_in_array)
   {
       switch ( index )
       {
       case 0: return false;
       case 1: return false;
       case 2: return false;
       case 3: return false;
       case 4: return false;
       case 5:
        F_Order_by = (byte) Value;
        return true;
       case 6: return false;
       case 7: return false;
       case 8: return false;
       case 9: return false;
       case 10: return false;
       case 11: return false;
       case 12: return false;
       case 13: return false;
       case 14:
        F_cur_cat = Value;
        return true;
       case 15: return false;
       case 16: return false;
       case 17: return false;
       case 18: return false;
       case 19: return false;
       default: return false;
       }
   }

   /// <summary>
   /// No field holds a real, so every index returns false.
   /// </summary>
   public override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
   {
       switch ( index )
       {
       case 0: return false;
       case 1: return false;
       case 2: return false;
       case 3: return false;
       case 4: return false;
       case 5: return false;
       case 6: return false;
       case 7: return false;
       case 8: return false;
       case 9: return false;
       case 10: return false;
       case 11: return false;
       case 12: return false;
       case 13: return false;
       case 14: return false;
       case 15: return false;
       case 16: return false;
       case 17: return false;
       case 18: return false;
       case 19: return false;
       default: return false;
       }
   }

   /// <summary>
   /// Returns true after storing a string field, false for any other index.
   /// </summary>
   public override bool RTTI_object_set_string(int index,String Value,int Index_in_array)
   {
       // Value is stored as given, so a null argument leaves the field null rather than empty.
       switch ( index )
       {
       case 0:
        F_Path = Value;
        return true;
       case 1: return false;
       case 2: return false;
       case 3: return false;
       case 4: return false;
       case 5: return false;
       case 6: return false;
       case 7:
        F_cmd_f = Value;
        return true;
       case 8:
        F_output_f = Value;
        return true;
       case 9: return false;
       case 10: return false;
       case 11: return false;
       case 12: return false;
       case 13: return false;
       case 14: return false;
       case 15: return false;
       case 16:
        F_VBox_shared = Value;
        return true;
       case 17:
        F_Not_shared = Value;
        return true;
       case 18: return false;
       case 19: return false;
       }
       return false;
   }

   /// <summary>
   /// Typed view of the inherited write target. New points it at the object itself, while
   /// init_class_C_Cached_dir points the none object's target at the dummy, so writes through the
   /// none object land in the dummy.
   /// </summary>
   public C_Cached_dir
          Write
   {
   get
   {
    return (C_Cached_dir)(write);
        }
   set
       {
    write = value;
       }
   }

   /// <summary>
   /// Creates the instance and its hard and weak links, points the methods object at the weak
   /// link's object, then fills the value fields and the reference fields. The returned hard link
   /// is the caller's handle.
   /// </summary>
   public static Ref_obj New()
   {
    var Result = new C_Cached_dir();
    Result.hard_link = new Ref_obj(Result,0);
    Result.weak_link = new Ref_obj(Result,1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
   }

   /// <summary>
   /// Resets every value field. F_Path_exists is the only flag that starts true.
   /// </summary>
   public static void Do_init_fields_simple(C_Cached_dir Result)
   {
    Result.F_Path = "";
    Result.F_Path_exists = true;
    Result.F_Order_by = 0;
    Result.F_Descendant = false;
    Result.F_cmd_f = "";
    Result.F_output_f = "";
    Result.F_utf8 = false;
    Result.F_net_view_started = false;
    Result.F_dir_started = false;
    Result.F_cur_cat = 0L;
    Result.F_need_full_refresh = false;
    Result.F_VBox_shared = "";
    Result.F_Not_shared = "";
    Result.F_asked_net_use = false;
   }

   /// <summary>
   /// Reference fields get none objects or new empty arrays, so none of them is null after New.
   /// </summary>
   public static void Do_init_fields_not_simple(C_Cached_dir Result)
   {
    Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
    Result.F_Cat = new DynAStr();
    Result.F_Det = new DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
    Result.F_Scanner = C_Scan_cat.NoneObj_C_Scan_cat.hard_link;
    Result.F_randomizer = C_Random_soft.NoneObj_C_Random_soft.hard_link;
   }

   /// <summary>
   /// Skips both field initializers, so the reference fields stay null. The hard link is created
   /// with 2 here instead of the 0 used by New. init_class_C_Cached_dir builds the none and dummy
   /// objects this way.
   /// </summary>
   public static Ref_obj New_nofields()
   {
    var Result = new C_Cached_dir();
    Result.hard_link = new Ref_obj(Result,2);
    Result.weak_link = new Ref_obj(Result,1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
   }

   /// <summary>
   /// Ownership is set on a fully initialized object from New.
   /// </summary>
   public static Ref_obj New_owned(Ref_obj owner)
   {
    var Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
   }

   /// <summary>
   /// Must run before any use of NoneObj_C_Cached_dir. It sets the none object's hard count to -1
   /// and marks it as none, sends its writes to the dummy, and gives both objects the Noneclass
   /// methods.
   /// </summary>
   public static void init_class_C_Cached_dir()
   {
    NoneObj_C_Cached_dir = (C_Cached_dir) New_nofields().Obj;
    NoneObj_C_Cached_dir.hard_link.Count = -1;
    NoneObj_C_Cached_dir.Is_NONE_object = true;
    DummyObj_C_Cached_dir = (C_Cached_dir) New_nofields().Obj;
    NoneObj_C_Cached_dir.write = DummyObj_C_Cached_dir;
    NoneObj_C_Cached_dir.DO = new Noneclass_C_Cached_dir(NoneObj_C_Cached_dir);
    DummyObj_C_Cached_dir.DO = new Noneclass_C_Cached_dir(DummyObj_C_Cached_dir);
   }

   public override AL4_object NONE_base_obj()
   {
       return null;
   }
   /// <summary>
   /// Every instance reports the same shared none object, which init_class_C_Cached_dir creates.
   /// </summary>
   public override Ref_obj NONE_obj_instance()
   {
       return NoneObj_C_Cached_dir.hard_link;
   }

   public Methods_C_Cached_dir Do
     {
     get  { return (Methods_C_Cached_dir) (DO); }
     }
   /// <summary>
   /// Each instance gets its own methods object, which the Do property casts back to
   /// Methods_C_Cached_dir.
   /// </summary>
   public C_Cached_dir() { DO = new Methods_C_Cached_dir(this); }
   /// <summary>
   /// Deletes the indices from X_start to X_ending inclusive, walking downward so a deletion never
   /// shifts an index still to be deleted. Start 2 and end 4 delete 4, then 3, then 2. If X_ending
   /// is below X_start, nothing is deleted.
   /// </summary>
   public static void M_del_range(ArrayStr X_a,long X_start,long X_ending)
   {
    long I;
    var pstep13 = X_ending;
    var pstep14 = X_start;
    pstep14--;
    for (I = pstep13; I > pstep14; I--)
    {
     X_a.Delete((int) I);
    }
   }

   static C_Cached_dir()
   {
    First_localize_item_C_Cached_dir = 0;
    // Holds a single empty string, so DATA.Count, which RTTI_object_info_field reports, is 1.
    DATA = new FixAStr(new[] {"", });
   }

   }

/// <summary>
/// Attached to the none and dummy objects. Every override listed here has an empty body or returns
/// false, so these calls have no effect on them.
/// </summary>
public class Noneclass_C_Cached_dir : Methods_C_Cached_dir
   {
   public Noneclass_C_Cached_dir(C_Cached_dir obj_this) :
    base(obj_this) {}
   public override void Erase()
   {
   }
   public override void M_Set(ArrayStr X_Value_cat, ArrayObjHard X_Value_det)
   {
   }
   public override void M_Begin_scan()
   {
   }
   public override void M_Work()
   {
   }
   public override void M_begin_net_view(String X_command)
   {
   }
   public override void M_input_from_net_view()
   {
   }
   /// <summary>
   /// Both address checks answer false for any path.
   /// </summary>
   public override bool M_Is_root_network_addr(String X_Path)
   {
       return false;
   }
   public override bool M_Is_network_addr(String X_Path)
   {
       return false;
   }
   public override void M_begin_dir_ls()
   {
   }
   public override void M_input_from_dir_ls()
   {
   }
   public override void M_scan_file_details()
   {
   }
   public override void M_Need_full_refresh()
   {
   }
   public override void M_ask_net_use()
   {
   }
   public override void M_input_from_net_use()
   {
   }
   }
} // End of namespace
