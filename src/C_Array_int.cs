/*
 * Defines an integer-element array object and the placeholder behaviour used for its NONE instance
 * in the AL4 object runtime. The class publishes 18 field descriptors indexed 0..17. For each
 * descriptor it gives a name, five info values and typed setters, so the runtime can inspect and
 * assign fields by number. Its factories wire every instance to a hard link, a weak link and a
 * Methods_C_Array_int behaviour object reached through Do. init_class_C_Array_int must run once,
 * after the C_Array and AL4_object NONE objects exist, because M_New_array_i and the THIS fallback
 * of the methods class read the NONE instance it builds. The Noneclass subclass gives the NONE and
 * Dummy placeholders overrides that do nothing and return zero or NONE results.
 */
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
public class C_Array_int : C_Array
{
   public static int First_localize_item_C_Array_int = 0;
   /// <summary>
   /// Placeholder instance built by init_class_C_Array_int, with hard-link Count -1 and
   /// Is_NONE_object set. It is the starting value of result links in M_New_array_i and the object
   /// THIS returns when a behaviour object has no This_obj.
   /// </summary>
   public static C_Array_int NoneObj_C_Array_int;
   /// <summary>
   /// Second placeholder: NONE's write link points here, so anything written through .write on NONE
   /// changes this object and leaves NONE's own fields as they were.
   /// </summary>
   public static C_Array_int DummyObj_C_Array_int;
   /// <summary>
   /// Static string table shared by all instances; descriptor entries 5, 16 and 17 all report its
   /// Count as their element count.
   /// </summary>
   public static FixAStr DATA = new FixAStr(new string[] { "" });
   public override int RTTI_object_type() {
      return 176;
   }
   /// <summary>
   /// The name, info and setter switches below all use this same 0..17 numbering, so adding a field
   /// means extending every one of them.
   /// </summary>
   public override int RTTI_object_field_count () { return 18;}
   /// <summary>
   /// Indices 5, 16 and 17 all map to DATA, and any index outside 0..17 falls through to an empty
   /// name.
   /// </summary>
   public override string RTTI_object_field_name (int index) {
     switch(index) {
     case 0:
     return "Handle";
     case 1:
     return "Is_controller";
     case 2:
     return "running";
     case 3:
     return "Stopping";
     case 4:
     return "Terminating";
     case 5:
     return "DATA";
     case 6:
     return "items_b";
     case 7:
     return "items_i";
     case 8:
     return "items_r";
     case 9:
     return "items_s";
     case 10:
     return "items_o_";
     case 11:
     return "base_";
     case 12:
     return "count";
     case 13:
     return "ranges_";
     case 14:
     return "levels_stack";
     case 15:
     return "max";
     case 16:
     return "DATA";
     case 17:
     return "DATA";
     }
     return "";
   }
   /// <summary>
   /// Returns one of five values for a field, chosen by What 0..4. Only What 4 depends on runtime
   /// state: it gives the current Count of that field's container, or 0 for scalar and link fields.
   /// For example, index 7 (items_i) with What 4 returns F_items_i.Count, while index 12 (count)
   /// with What 4 returns 0. An unknown index or What falls out of the switches and returns 0.
   /// </summary>
   public override int RTTI_object_info_field (int index, int What) {
      switch(index) {
       case 0:
       switch(What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
       } break;
       case 1:
       switch(What) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
       } break;
       case 2:
       switch(What) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
       } break;
       case 3:
       switch(What) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
       } break;
       case 4:
       switch(What) {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
       } break;
       case 5:
       switch(What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
       } break;
       case 6:
       switch(What) {
        case 0: return 180;
        case 1: return 1;
        case 2: return 1;
        case 3: return 0;
        case 4: return F_items_b.Count;
       } break;
       case 7:
       switch(What) {
        case 0: return 3;
        case 1: return 1;
        case 2: return 1;
        case 3: return 0;
        case 4: return F_items_i.Count;
       } break;
       case 8:
       switch(What) {
        case 0: return 4;
        case 1: return 1;
        case 2: return 1;
        case 3: return 0;
        case 4: return F_items_r.Count;
       } break;
       case 9:
       switch(What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 0;
        case 4: return F_items_s.Count;
       } break;
       case 10:
       switch(What) {
        case 0: return 0;
        case 1: return 1;
        case 2: return 1;
        case 3: return 0;
        case 4: return F_items_o_.Count;
       } break;
       case 11:
       switch(What) {
        case 0: return 159;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
       } break;
       case 12:
       switch(What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
       } break;
       case 13:
       switch(What) {
        case 0: return 159;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_ranges_.Count;
       } break;
       case 14:
       switch(What) {
        case 0: return 3;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_levels_stack.Count;
       } break;
       case 15:
       switch(What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
       } break;
       case 16:
       switch(What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
       } break;
       case 17:
       switch(What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
       } break;
      }
      return 0;
   }
   /// <summary>
   /// Every index, known or not, reads back as an empty string, and Index_in_array is ignored; no
   /// field is exposed as a string value here.
   /// </summary>
   public override string RTTI_object_get_string (int index, int Index_in_array) {
      switch(index) {
      case 0:
      return "";
      case 1:
      return "";
      case 2:
      return "";
      case 3:
      return "";
      case 4:
      return "";
      case 5:
      return "";
      case 6:
      return "";
      case 7:
      return "";
      case 8:
      return "";
      case 9:
      return "";
      case 10:
      return "";
      case 11:
      return "";
      case 12:
      return "";
      case 13:
      return "";
      case 14:
      return "";
      case 15:
      return "";
      case 16:
      return "";
      case 17:
      return "";
      }
      return "";
   }
   /// <summary>
   /// Only indices 1 to 4 (Is_controller, running, Stopping, Terminating) accept a bool. Every
   /// other index returns false without changing anything.
   /// </summary>
   public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch(index) {
      case 0:
      return false;
      case 1:
      F_Is_controller = Value;
      return true;
      case 2:
      F_running = Value;
      return true;
      case 3:
      F_Stopping = Value;
      return true;
      case 4:
      F_Terminating = Value;
      return true;
      case 5:
      return false;
      case 6:
      return false;
      case 7:
      return false;
      case 8:
      return false;
      case 9:
      return false;
      case 10:
      return false;
      case 11:
      return false;
      case 12:
      return false;
      case 13:
      return false;
      case 14:
      return false;
      case 15:
      return false;
      case 16:
      return false;
      case 17:
      return false;
      }
      return false;
   }
   /// <summary>
   /// Only Handle (0), count (12) and max (15) accept an integer, stored as given with no range
   /// check. Writing count here does not resize items_i.
   /// </summary>
   public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
      switch(index) {
      case 0:
      F_Handle = Value;
      return true;
      case 1:
      return false;
      case 2:
      return false;
      case 3:
      return false;
      case 4:
      return false;
      case 5:
      return false;
      case 6:
      return false;
      case 7:
      return false;
      case 8:
      return false;
      case 9:
      return false;
      case 10:
      return false;
      case 11:
      return false;
      case 12:
      F_count = Value;
      return true;
      case 13:
      return false;
      case 14:
      return false;
      case 15:
      F_max = Value;
      return true;
      case 16:
      return false;
      case 17:
      return false;
      }
      return false;
   }
   /// <summary>
   /// No field takes a real, so every index is rejected with false.
   /// </summary>
   public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch(index) {
      case 0:
      return false;
      case 1:
      return false;
      case 2:
      return false;
      case 3:
      return false;
      case 4:
      return false;
      case 5:
      return false;
      case 6:
      return false;
      case 7:
      return false;
      case 8:
      return false;
      case 9:
      return false;
      case 10:
      return false;
      case 11:
      return false;
      case 12:
      return false;
      case 13:
      return false;
      case 14:
      return false;
      case 15:
      return false;
      case 16:
      return false;
      case 17:
      return false;
      }
      return false;
   }
   /// <summary>
   /// Likewise no field, not even DATA or items_s, can be set from a string by index.
   /// </summary>
   public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch(index) {
      case 0:
      return false;
      case 1:
      return false;
      case 2:
      return false;
      case 3:
      return false;
      case 4:
      return false;
      case 5:
      return false;
      case 6:
      return false;
      case 7:
      return false;
      case 8:
      return false;
      case 9:
      return false;
      case 10:
      return false;
      case 11:
      return false;
      case 12:
      return false;
      case 13:
      return false;
      case 14:
      return false;
      case 15:
      return false;
      case 16:
      return false;
      case 17:
      return false;
      }
      return false;
   }

   /// <summary>
   /// Typed view of the write link: New points it at the instance itself, while
   /// init_class_C_Array_int redirects NONE's to the Dummy instance.
   /// </summary>
   public C_Array_int Write { get { return (C_Array_int)write;} set { write=value; } }
   /// <summary>
   /// Links are created before This_obj is set, because the behaviour object is pointed at the weak
   /// link's object. Fields are filled after that, and the caller receives the hard link.
   /// </summary>
   public static Ref_obj New() {
      C_Array_int Result = new C_Array_int();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }
   /// <summary>
   /// Scalars start at zero or false; a later factory step such as M_New_array_i overwrites count.
   /// </summary>
   public static void Do_init_fields_simple(C_Array_int Result) {
         Result.F_Handle=0;
         Result.F_Is_controller=false;
         Result.F_running=false;
         Result.F_Stopping=false;
         Result.F_Terminating=false;
         Result.F_count=0;
         Result.F_max=0;
   }
   /// <summary>
   /// Containers are constructed with 0 and links start at NONE placeholders, which must already
   /// exist. base_ stays at the C_Array NONE object until M_New_array_i or M_make_array assigns a
   /// real base.
   /// </summary>
   public static void Do_init_fields_not_simple(C_Array_int Result) {
         Result.F_items_b = new FixAByte(0);
         Result.F_items_i = new FixAInt(0);
         Result.F_items_r = new FixAReal(0);
         Result.F_items_s = new FixAStr(0);
         Result.F_items_o_ = new FixAObj(AL4_object.NoneObj_AL4_object.hard_link);
         Result.F_base_ = C_Array.NoneObj_C_Array.hard_link;
         Result.F_ranges_ = new DynAObjWeak(C_Array.NoneObj_C_Array.hard_link);
         Result.F_levels_stack = new DynAInt();
   }
   /// <summary>
   /// Same wiring as New, but with a different second argument to the hard Ref_obj and no field
   /// initialisation. Here it serves only init_class_C_Array_int, so the placeholders keep default
   /// field values.
   /// </summary>
   public static Ref_obj New_nofields() {
      C_Array_int Result = new C_Array_int();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
   }
   /// <summary>
   /// Creates as New does, then registers owner through Owned_by before handing back the hard link.
   /// </summary>
   public static Ref_obj New_owned(Ref_obj owner) {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
   }
   /// <summary>
   /// NONE is marked by hard-link Count -1 and Is_NONE_object, and its write link is redirected to
   /// Dummy. Both placeholders then get a Noneclass behaviour object, so the methods it overrides
   /// do nothing on them.
   /// </summary>
   public static void init_class_C_Array_int() {
     NoneObj_C_Array_int =(C_Array_int)(New_nofields().Obj);
     NoneObj_C_Array_int.hard_link.Count = -1;
     NoneObj_C_Array_int.Is_NONE_object = true;
     DummyObj_C_Array_int =(C_Array_int)(New_nofields().Obj);
     NoneObj_C_Array_int.write = DummyObj_C_Array_int;
      NoneObj_C_Array_int.DO = new Noneclass_C_Array_int(NoneObj_C_Array_int);
      DummyObj_C_Array_int.DO = new Noneclass_C_Array_int(DummyObj_C_Array_int);
   }
   public override AL4_object NONE_base_obj() { return(C_Array.NoneObj_C_Array); }
   public override Ref_obj NONE_obj_instance() { return(C_Array_int.NoneObj_C_Array_int.hard_link); }
   /// <summary>
   /// Typed access to DO; the cast holds for both the normal behaviour object and the Noneclass
   /// one.
   /// </summary>
   public Methods_C_Array_int Do {get { return (Methods_C_Array_int)DO; }}
   public C_Array_int() :base(){
      // Each instance starts with the normal behaviour object; only init_class_C_Array_int swaps
      // it for Noneclass on the placeholders.
      DO=new Methods_C_Array_int(this);
   }

      /// <summary>
      /// Builds a standalone array from native ints. count is set to X_A.Count before CONSTRUCT
      /// runs. The array then becomes its own base_, which is the condition M_Insert requires, and
      /// finally the native data is attached. For example, 4 native ints give count 4 and base_
      /// equal to the new object.
      /// </summary>
      public static Ref_obj M_New_array_i(ArrayInt X_A) {
         Ref_obj v_new_result = NoneObj_C_Array_int.hard_link;
         AL4_object.Object_assign_hard(ref v_new_result, C_Array_int.New().Obj);
         ((C_Array_int)v_new_result.Obj.write).F_count = X_A.Count;
         ((C_Thread)v_new_result.Obj).Do.CONSTRUCT();
         AL4_object.Object_assign_weak(ref ((C_Array_int)v_new_result.Obj.write).F_base_, v_new_result.Obj);
         C_Native_arrays_int.M_Native_direct_array_int(v_new_result, X_A);
         return v_new_result;
      }

}
/// <summary>
/// Behaviour for the NONE and Dummy placeholders: mutators are emptied, reads and compares return
/// 0, and no new array is ever created.
/// </summary>
public class Noneclass_C_Array_int : Methods_C_Array_int
{
   public Noneclass_C_Array_int(C_Array_int obj_this) : base(obj_this) {}
   override public void Erase(){}
      public override void M_Insert(long X_At, AL4.ArrayInt X_A) {}
      public override long M_(long X_Index) {
         long v_new_result = 0;
         return v_new_result;
      }
      public override void M_set_item_i(long X_Index, long X_Value) {}
      public override void M_data_swap(long X_E1, long X_E2) {}
      public override void M_do_delete(long X_From, long X_Count_del) {}
      public override void M_do_separate(long X_From, long X_Count_sep, AL4.Ref_obj X_To_arr) {}
      /// <summary>
      /// A placeholder yields the shared C_Array NONE link instead of building a view.
      /// </summary>
      public override AL4.Ref_obj M_make_array() {
         Ref_obj v_new_arr = C_Array.NoneObj_C_Array.hard_link;
         return v_new_arr;
      }
      public override void M_do_collapse() {}
      public override void M_Sort() {}
      public override long M_data_compare(long X_E1, long X_E2) {
         long v_new_result = 0;
         return v_new_result; 
      }

}
}
