/*
 * Defines two runtime object classes, C_Thread and its subclass C_Array, on top of the AL4_object
 * model, and both follow the same pattern. Each class describes its fields by index through RTTI_*
 * overrides so generic code can read their metadata and set them. Each builds instances through
 * static New factories that wire up hard and weak Ref_obj links, a write target and a Do method
 * table. Each class also keeps a static NONE object whose writes go to a dummy and whose method
 * table does nothing. C_Thread adds static helpers to query and wait on threads, and C_Array adds
 * one step of an explicit-stack quicksort driven through Do.M_data_compare and Do.M_data_swap.
 */
using System;
using AL4;
namespace EvviTor {
	/// <summary>
	/// Field indices 0..5 of the RTTI methods are shared by every subclass, so C_Array repeats them
	/// before adding its own.
	/// </summary>
	public class C_Thread : AL4_object
	{
		
		// Local constants for class C_Thread
		public static int First_localize_item_C_Thread;
		public static C_Thread NoneObj_C_Thread;
		public static C_Thread DummyObj_C_Thread;
		public static string[] Names_E_priority;
		/// <summary>
		/// M_Wait treats this as a 1-based index into AL4_thread.All_threads, so 0 (the value set
		/// by Do_init_fields_simple) refers to no thread.
		/// </summary>
		public long F_Handle;
		public bool F_Is_controller;
		public bool F_running;
		public bool F_Stopping;
		public bool F_Terminating;
		public static FixAStr DATA;
		public override int RTTI_object_type() {
			return 117;
		}
		public override int RTTI_object_field_count() {
			return 6;
		}
		public override string RTTI_object_field_name(int index) {
			switch (index) {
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
			default:
				return "";
			}
		}
		/// <summary>
		/// Returns attribute What (0..4) of field index; for array fields What 4 yields the current
		/// element count, here DATA.Count, and unknown indices or attributes fall through to 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch (index) {
				case 0:
					switch (What) {
					case 0:
						return 3;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 1:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 2:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					}
					break;
				case 3:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 4:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 5:
					switch (What) {
					case 0:
						return 5;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 1;
					case 4:
						return DATA.Count;
					}
					break;
				default:
					return 0;
			}
			return 0;
		}
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			switch (index) {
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
			default:
				return "";
			}
		}
		/// <summary>
		/// Returns true only when the field at index is a bool and was stored; Handle (0) and DATA
		/// (5) are rejected with false, as are unknown indices.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			switch (index) {
			case 0:
				return false;
			case 1:
				this.F_Is_controller = Value;
				return true;
			case 2:
				this.F_running = Value;
				return true;
			case 3:
				this.F_Stopping = Value;
				return true;
			case 4:
				this.F_Terminating = Value;
				return true;
			case 5:
				return false;
			default:
				return false;
			}
		}
		/// <summary>
		/// Only Handle (index 0) accepts an integer; every other index returns false and leaves the
		/// object unchanged.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
			switch (index) {
			case 0:
				this.F_Handle = Value;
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
			default:
				return false;
			}
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			switch (index) {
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
			default:
				return false;
			}
		}
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
			switch (index) {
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
			default:
				return false;
			}
		}
		/// <summary>
		/// Typed view of the inherited write target; New points it at the object itself, while the
		/// NONE object's write is redirected to the dummy object.
		/// </summary>
		public C_Thread Write {
			get {
				return (C_Thread) write;
			}
			set {
				this.write = value;
			}
		}
		/// <summary>
		/// Builds a fully initialized instance: links first, then write and Do.This_obj, then
		/// simple and non-simple field defaults, returning the hard link that callers hold.
		/// </summary>
		public static Ref_obj New() {
			C_Thread X = new C_Thread();
			X.hard_link = new Ref_obj(X,0);
			X.weak_link = new Ref_obj(X,1);
			X.Write = X;
			X.Do.This_obj = X.weak_link.Obj;
			Do_init_fields_simple(X);
			Do_init_fields_not_simple(X);
			return X.hard_link;
		}
		public static void Do_init_fields_simple(C_Thread Result) 	{
			Result.F_Handle = 0L;
			Result.F_Is_controller = false;
			Result.F_running = false;
			Result.F_Stopping = false;
			Result.F_Terminating = false;
		}
		public static void Do_init_fields_not_simple(C_Thread Result) 	{
		}
		/// <summary>
		/// Like New but passes 2 instead of 0 when creating the hard link and skips both
		/// field-initializer calls; init_class_C_Thread uses it to build the NONE and dummy
		/// objects.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Thread X = new C_Thread();
			X.hard_link = new Ref_obj(X,2);
			X.weak_link = new Ref_obj(X,1);
			X.Write = X;
			X.Do.This_obj = X.weak_link.Obj;
			return X.hard_link;
		}
		/// <summary>
		/// Creates a normal instance through New, then registers owner on it with Owned_by before
		/// handing back the hard link.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;;
		}
		/// <summary>
		/// Must run before NoneObj_C_Thread or NONE_obj_instance is used. The NONE object gets
		/// hard-link Count -1 and the NONE flag, its writes go to a separate dummy object, and both
		/// get a Noneclass_C_Thread method table in place of the normal one.
		/// </summary>
		public static void init_class_C_Thread() {
			NoneObj_C_Thread = (C_Thread) New_nofields().Obj;
			NoneObj_C_Thread.hard_link.Count = -1;
			NoneObj_C_Thread.Is_NONE_object = true;
			DummyObj_C_Thread = (C_Thread) New_nofields().Obj;
			NoneObj_C_Thread.write = DummyObj_C_Thread;
			NoneObj_C_Thread.DO = new Noneclass_C_Thread(NoneObj_C_Thread);
			DummyObj_C_Thread.DO = new Noneclass_C_Thread(DummyObj_C_Thread);
		}
		/// <summary>
		/// Null marks C_Thread as the root of this NONE chain; C_Array returns NoneObj_C_Thread
		/// here.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return null;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Thread.hard_link;
		}
		
		public Methods_C_Thread Do {
			get {
				return (Methods_C_Thread) DO;
			}
		}
		/// <summary>
		/// Installs the method table that the Do property casts back to Methods_C_Thread;
		/// subclasses replace DO in their own constructors, which run after this one.
		/// </summary>
		public C_Thread() {
			DO = new Methods_C_Thread(this);
		}
		
				
		
		// Local implementation for class C_Thread
		
		public static bool M_Is_main_thread() {
			// Delegates entirely to C_NATIVE_Thread.M_Thread_is_main.
			bool Result = false;
			Result = C_NATIVE_Thread.M_Thread_is_main();
			return Result;
			
		}
		
		public static long M_Count_threads() {
			long Result = 0;
			Result = C_NATIVE_Thread.M_Total_count_of_running_threads();
			return Result;
			
		}
		
		/// <summary>
		/// Polls until every thread in X_A is Stopped or Aborted, returning true, or until more
		/// than X_Max milliseconds pass, returning false; X_Max &lt;= 0 waits with no limit, and an
		/// empty X_A returns true on the first pass.
		/// </summary>
		public static bool M_Wait(ArrayObjHard X_A, long X_Max) {
			bool Result = false;
			// Start time for the timeout; only the int difference against later TickCount values
			// is used.
			int Timer=System.Environment.TickCount;
			for (;;) {
				// Assume all threads are done and clear the flag on the first one still alive, so
				// one full pass over X_A decides each round.
				Result = true;
				
				for (int i=0; i<X_A.Count; i++) {
					C_Thread X = (C_Thread) X_A.get_obj(i).Obj;
					// Handle 1 maps to All_threads[0]; each element of X_A must be a C_Thread with
					// a valid handle or this lookup throws.
					AL4_thread ALThread = AL4_thread.All_threads[((int) X.F_Handle) - 1];
					// Only exact equality with Stopped or Aborted counts as finished.
					bool Is_stopped = ALThread.thread.ThreadState == System.Threading.ThreadState.Stopped || ALThread.thread.ThreadState == System.Threading.ThreadState.Aborted  ;
					if  ( ! Is_stopped ) {
						Result = false;
					}
				}
				if ( Result || (X_Max > 0  &&  System.Environment.TickCount - Timer > X_Max) ) {
					break;
				}
				// One-millisecond pause between polls keeps the loop from spinning a core.
				System.Threading.Thread.Sleep(1);
			}
			return Result;
		}
		
		// Local variable initializations 
		static C_Thread() {
		First_localize_item_C_Thread = 0;
			// Holds the five priority names as quoted strings.
			Names_E_priority = new string[] {"'BACKGROUND'", "'LOW'", "'NORMAL'", "'HIGH'", "'HIGHEST'"};
			{
			// DATA holds a single empty string, so its Count reported through RTTI is 1.
			string[] B={""}; DATA = new FixAStr(B);}
		}
	}
}

namespace EvviTor {
	/// <summary>
	/// Adds typed item storage, a base link, count and max, a weak range list and an integer stack
	/// that M_data_sort_helper uses as its work list.
	/// </summary>
	public class C_Array : C_Thread
	{
		
		// Local constants for class C_Array
		public static int First_localize_item_C_Array;
		public static C_Array NoneObj_C_Array;
		public static C_Array DummyObj_C_Array;
		public FixAByte F_items_b;
		public FixAInt F_items_i;
		public FixAReal F_items_r;
		public FixAStr F_items_s;
		public FixAObj F_items_o_;
		public Ref_obj F_base_;
		public long F_count;
		public DynAObjWeak F_ranges_;
		/// <summary>
		/// M_data_sort_helper reads and writes this as pairs of (start index, element count), with
		/// the count on top.
		/// </summary>
		public DynAInt F_levels_stack;
		public long F_max;
		/// <summary>
		/// Hides C_Thread.DATA, so every DATA reference inside C_Array, including field indices 5
		/// and 16, reads this array.
		/// </summary>
		public static FixAStr DATA;
		public override int RTTI_object_type() {
			return 160;
		}
		public override int RTTI_object_field_count() {
			return 17;
		}
		public override string RTTI_object_field_name(int index) {
			switch (index) {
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
			default:
				return "";
			}
		}
		/// <summary>
		/// Indices 0..5 repeat C_Thread's answers, 6..16 describe C_Array's own fields, and What 4
		/// reports the live Count of each array field.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch (index) {
				case 0:
					switch (What) {
					case 0:
						return 3;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 1:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 2:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					}
					break;
				case 3:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 4:
					switch (What) {
					case 0:
						return 179;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 1;
					case 4:
						return 0;
					}
					break;
				case 5:
					switch (What) {
					case 0:
						return 5;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 1;
					case 4:
						return DATA.Count;
					}
					break;
				case 6:
					switch (What) {
					case 0:
						return 180;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 0;
					case 4:
						return F_items_b.Count;
					}
					break;
				case 7:
					switch (What) {
					case 0:
						return 3;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 0;
					case 4:
						return F_items_i.Count;
					}
					break;
				case 8:
					switch (What) {
					case 0:
						return 4;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 0;
					case 4:
						return F_items_r.Count;
					}
					break;
				case 9:
					switch (What) {
					case 0:
						return 5;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 0;
					case 4:
						return F_items_s.Count;
					}
					break;
				case 10:
					switch (What) {
					case 0:
						return 0;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 0;
					case 4:
						return F_items_o_.Count;
					}
					break;
				case 11:
					switch (What) {
					case 0:
						return 159;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					}
					break;
				case 12:
					switch (What) {
					case 0:
						return 3;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					}
					break;
				case 13:
					switch (What) {
					case 0:
						return 159;
					case 1:
						return 1;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return F_ranges_.Count;
					}
					break;
				case 14:
					switch (What) {
					case 0:
						return 3;
					case 1:
						return 1;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return F_levels_stack.Count;
					}
					break;
				case 15:
					switch (What) {
					case 0:
						return 3;
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					}
					break;
				case 16:
					switch (What) {
					case 0:
						return 5;
					case 1:
						return 1;
					case 2:
						return 1;
					case 3:
						return 1;
					case 4:
						return DATA.Count;
					}
					break;
				default:
					return 0;
			}
			return 0;
		}
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			switch (index) {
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
			default:
				return "";
			}
		}
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			switch (index) {
			case 0:
				return false;
			case 1:
				this.F_Is_controller = Value;
				return true;
			case 2:
				this.F_running = Value;
				return true;
			case 3:
				this.F_Stopping = Value;
				return true;
			case 4:
				this.F_Terminating = Value;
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
			default:
				return false;
			}
		}
		/// <summary>
		/// Besides the inherited Handle, only count (12) and max (15) accept integers.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
			switch (index) {
			case 0:
				this.F_Handle = Value;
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
				this.F_count = Value;
				return true;
			case 13:
				return false;
			case 14:
				return false;
			case 15:
				this.F_max = Value;
				return true;
			case 16:
				return false;
			default:
				return false;
			}
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			switch (index) {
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
			default:
				return false;
			}
		}
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
			switch (index) {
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
			default:
				return false;
			}
		}
		public C_Array Write {
			get {
				return (C_Array) write;
			}
			set {
				this.write = value;
			}
		}
		/// <summary>
		/// Same construction order as C_Thread.New, but Do_init_fields_simple here also zeroes
		/// count and max.
		/// </summary>
		public static Ref_obj New() {
			C_Array X = new C_Array();
			X.hard_link = new Ref_obj(X,0);
			X.weak_link = new Ref_obj(X,1);
			X.Write = X;
			X.Do.This_obj = X.weak_link.Obj;
			Do_init_fields_simple(X);
			Do_init_fields_not_simple(X);
			return X.hard_link;
		}
		public static void Do_init_fields_simple(C_Array Result) 	{
			Result.F_Handle = 0L;
			Result.F_Is_controller = false;
			Result.F_running = false;
			Result.F_Stopping = false;
			Result.F_Terminating = false;
			Result.F_count = 0L;
			Result.F_max = 0L;
		}
		/// <summary>
		/// Relies on NoneObj_C_Array and AL4_object.NoneObj_AL4_object already existing, so
		/// init_class_C_Array must run before the first C_Array.New or this throws on a null
		/// reference.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Array Result) 	{
			Result.F_items_b = new FixAByte(0);
			Result.F_items_i = new FixAInt(0);
			Result.F_items_r = new FixAReal(0);
			Result.F_items_s = new FixAStr(0);
			Result.F_items_o_ = new FixAObj(AL4_object.NoneObj_AL4_object.hard_link);
			Result.F_base_ = C_Array.NoneObj_C_Array.hard_link;
			Result.F_ranges_ = new DynAObjWeak(C_Array.NoneObj_C_Array.hard_link);
			Result.F_levels_stack = new DynAInt();
		}
		public static Ref_obj New_nofields() {
			C_Array X = new C_Array();
			X.hard_link = new Ref_obj(X,2);
			X.weak_link = new Ref_obj(X,1);
			X.Write = X;
			X.Do.This_obj = X.weak_link.Obj;
			return X.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;;
		}
		/// <summary>
		/// Safe to call before any C_Array.New because New_nofields touches neither NoneObj_C_Array
		/// nor field defaults.
		/// </summary>
		public static void init_class_C_Array() {
			NoneObj_C_Array = (C_Array) New_nofields().Obj;
			NoneObj_C_Array.hard_link.Count = -1;
			NoneObj_C_Array.Is_NONE_object = true;
			DummyObj_C_Array = (C_Array) New_nofields().Obj;
			NoneObj_C_Array.write = DummyObj_C_Array;
			NoneObj_C_Array.DO = new Noneclass_C_Array(NoneObj_C_Array);
			DummyObj_C_Array.DO = new Noneclass_C_Array(DummyObj_C_Array);
		}
		/// <summary>
		/// Links the C_Array NONE object to its base-class counterpart.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return C_Thread.NoneObj_C_Thread;
		}
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Array.hard_link;
		}
		
		public Methods_C_Array Do {
			get {
				return (Methods_C_Array) DO;
			}
		}
		/// <summary>
		/// Runs after C_Thread's constructor and replaces its Methods_C_Thread table, so the Do
		/// casts in both classes succeed.
		/// </summary>
		public C_Array() {
			DO = new Methods_C_Array(this);
		}
		
				
		
		// Local implementation for class C_Array
		public static void M_data_sort_helper(Ref_obj X_Obj) {
			// Performs one quicksort step on the range popped from F_levels_stack, which must hold
			// at least two entries: (start k0, count n) with n on top.
			try {
				// n comes from the top entry and k0 from the one beneath it; both are removed
				// before any work.
				long n = ((C_Array)X_Obj.Obj).F_levels_stack.get_int(((C_Array)X_Obj.Obj).F_levels_stack.Count-1);
				long k0 = ((C_Array)X_Obj.Obj).F_levels_stack.get_int(((C_Array)X_Obj.Obj).F_levels_stack.Count-1-1);
				((C_Array)X_Obj.Obj).F_levels_stack.Delete(((C_Array)X_Obj.Obj).F_levels_stack.Count-1);
				((C_Array)X_Obj.Obj).F_levels_stack.Delete(((C_Array)X_Obj.Obj).F_levels_stack.Count-1);
				// A two-element range is finished with at most one swap; ranges of 0..2 elements
				// push nothing back.
				if ( n == 2  &&  ((C_Array)X_Obj.Obj).Do.M_data_compare(k0, k0+1) > 0 ) {
					((C_Array)X_Obj.Obj).Do.M_data_swap(k0, k0+1);
				}
				if  ( n <= 2 ) {
					return;
				}
				// Median of three: k0, middle k1 = k0 + n/2 and last k2 are compared so that the
				// median value ends up at k0 as the pivot.
				long k2 = n - 1 + k0;
				long k1 = k0 + AL4_system.Safe_div_int( n, 2 );
				if ( ((C_Array)X_Obj.Obj).Do.M_data_compare(k1, k2) > 0 ) {
					((C_Array)X_Obj.Obj).Do.M_data_swap(k1, k2);
				}
				// After these swaps a[k1] <= a[k0] <= a[k2]; for n == 3, k1 is k0+1, so swapping
				// k0 and k1 leaves the range sorted.
				long R = ((C_Array)X_Obj.Obj).Do.M_data_compare(k1, k0);
				if ( R > 0 ) {
					((C_Array)X_Obj.Obj).Do.M_data_swap(k1, k0);
				} else {
					R = ((C_Array)X_Obj.Obj).Do.M_data_compare(k0, k2);
					if  ( R > 0 ) {
						((C_Array)X_Obj.Obj).Do.M_data_swap(k0, k2);
					}
				}
				if ( n == 3 ) {
					((C_Array)X_Obj.Obj).Do.M_data_swap(k0, k1);
					return;
				}
				// Three-way partition: [k0, t) holds values equal to the pivot, [t, k1) smaller
				// values, and (k2, end] larger values; k1 scans right and k2 scans left.
				long t = k0 + 1;
				k1 = t;
				for (long Step = 0, Step_limit = int.MaxValue; Step < Step_limit; Step++) {
					R = ((C_Array)X_Obj.Obj).Do.M_data_compare(k1, k0);
					// Moves k1 past values <= pivot, gathering equals at position t.
					for (long Pos = k1, Pos_limit = k2+1; Pos <= Pos_limit &&  R <= 0; Pos++) {
						if ( R == 0 ) {
							((C_Array)X_Obj.Obj).Do.M_data_swap(k1, t);
							t += 1;
						}
						if ( k1 >= k2 ) {
							break;
						}
						k1 += 1;
						R = ((C_Array)X_Obj.Obj).Do.M_data_compare(k1, k0);
					}
					// Skips larger values from the right; otherwise swaps a[k2] into k1. An equal
					// value is left at k1 so the next scan files it at t.
					for (long Pos = k1, Pos_limit = k2+1; Pos <= Pos_limit; Pos++) {
						if ( k1 >= k2 ) {
							break;
						}
						R = ((C_Array)X_Obj.Obj).Do.M_data_compare(k0, k2);
						if  ( R < 0 ) {
							k2 -= 1;
						} else {
							((C_Array)X_Obj.Obj).Do.M_data_swap(k1, k2);
							if ( R == 0 ) {
								break;
							}
							k1 += 1;
							k2 -= 1;
							break;
						}
					}
					if ( k1 >= k2 ) {
						break;
					}
				}
				// Makes k1 the first index of the greater-than region.
				if ( ((C_Array)X_Obj.Obj).Do.M_data_compare(k1, k0) <= 0 ) {
					k1 += 1;
				}
				// Swaps from both ends of [k0, k1-1] until min(t-k0, k1-t) pairs are exchanged,
				// which moves the block of pivot-equal values to the end of that prefix.
				long p1 = k1 - 1;
				long p0 = k0;
				for (long Pos = p0, Pos_limit = p1+1; Pos <= Pos_limit; Pos++) {
					if  ( ! (p0 < t  &&  t <= p1) ) {
						break;
					}
					((C_Array)X_Obj.Obj).Do.M_data_swap(p0, p1);
					p0 += 1;
					p1 -= 1;
				}
				// count2 is the number of strictly smaller values.
				long count2 = k1 - t;
				// n becomes the size of the greater-than region. Pushes (k0, count2) and then (k1,
				// n), so the greater range is handled next. Example: [3,1,3,5,2] with k0=0, n=5
				// becomes [1,2,3,3,5] and pushes (0,2) and (4,1).
				n += k0 - k1;
				((C_Array)X_Obj.Obj.write).F_levels_stack.Add(k0);
				((C_Array)X_Obj.Obj.write).F_levels_stack.Add(count2);
				((C_Array)X_Obj.Obj.write).F_levels_stack.Add(k1);
				((C_Array)X_Obj.Obj.write).F_levels_stack.Add(n);
			} catch (OutOfMemoryException E) {
				// Out-of-memory is passed to AL4_system.Any_exception and rethrown only when
				// Recursion_counter exceeds 1.
				AL4_system.Any_exception(E);
				if  ( AL4_system.Recursion_counter > 1 ) {
					throw;
				}
			}
		}
		
		// Local variable initializations 
		static C_Array() {
		First_localize_item_C_Array = 0;
			{
			string[] B={""}; DATA = new FixAStr(B);}
		}
	}
	
	/// <summary>
	/// Method table for the NONE and dummy C_Array objects: mutators do nothing, counts and
	/// comparisons return 0, and array-producing calls return the NONE array's hard link.
	/// </summary>
	public class Noneclass_C_Array : Methods_C_Array {
		public Noneclass_C_Array(C_Array obj_this): base(obj_this) {
		}
		public override void Erase() 	{
		}
		public override long M_Count() {
			return 0L;
		}
		public override void M_Swap(long X_At1,long X_At2) 	{
		}
		public override void M_data_swap(long X_E1,long X_E2) 	{
		}
		public override long M_data_compare(long X_E1,long X_E2) {
			return 0L;
		}
		public override void M_Delete(long X_From,long X_Count_del) 	{
		}
		public override void M_do_delete(long X_From,long X_Count_del) 	{
		}
		public override Ref_obj M_Separate(long X_From,long X_Count_to_sep) {
			return C_Array.NoneObj_C_Array.hard_link;
		}
		public override Ref_obj M_make_array() {
			return C_Array.NoneObj_C_Array.hard_link;
		}
		public override void M_do_separate(long X_From,long X_Count_sep,Ref_obj X_To_arr) 	{
		}
		public override void M_do_collapse() 	{
		}
		public override void M_Sort() 	{
		}
		public override void M_Sort_threaded(long X_Max) 	{
		}
		public override void M_data_sort_helper_threaded(long X_Max) 	{
		}
		public override void M_execute() 	{
		}
	}
}
