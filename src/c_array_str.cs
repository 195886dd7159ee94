/*
 * Implements a string array as a subclass of C_Array, mostly through runtime type tables. These
 * tables give 18 field indices, a name for each index, per-field info values, and typed setters
 * that accept writes only for the boolean and integer fields. New builds a linked instance with
 * initialized fields. New_nofields builds bare objects and is used for the none and dummy
 * placeholders that init_class_C_Array_str sets up. M_New_array_s builds a filled array from an
 * ArrayStr and needs that class initialization to have run first. Noneclass_C_Array_str gives the
 * placeholders operations that do nothing.
 */
using System;
using AL4;

namespace EvviTor
{
public class C_Array_str : C_Array
{

	/// <summary>
	/// Shared placeholder used where no array exists. It is created in init_class_C_Array_str, and
	/// its write view is DummyObj_C_Array_str.
	/// </summary>
	public static C_Array_str NoneObj_C_Array_str;
	/// <summary>
	/// Receives field writes aimed at the none object, so assigning through write on the none
	/// object changes the dummy and leaves the placeholder as it was.
	/// </summary>
	public static C_Array_str DummyObj_C_Array_str;
	public static int First_localize_item_C_Array_str;
	/// <summary>
	/// Static string table set in the static constructor. Field indices 5, 16 and 17 all report
	/// this name, and their info rows read its Count.
	/// </summary>
	public static FixAStr DATA;

	//-----------------------------------------
	// overriden methods

    public override int RTTI_object_type()
    {
        // The same value is returned for What 0 of fields 11 and 13 in RTTI_object_info_field.
        return 159;
    }

    public override int RTTI_object_field_count()
    {
        // Must match the cases in the name, info and setter switches below. They handle indices 0
        // to 17, and any other index falls to the default return.
        return 18;
    }

    public override String RTTI_object_field_name(int index)
    {
        switch ( index )
        {
        
        case 0: return "Handle";
        
        case 1: return "Is_controller";
        
        case 2: return "running";
        
        case 3: return "Stopping";
        
        case 4: return "Terminating";
        
        case 5: return "DATA";
        
        case 6: return "items_b";
        
        case 7: return "items_i";
        
        case 8: return "items_r";
        
        case 9: return "items_s";
        
        case 10: return "items_o_";
        
        case 11: return "base_";
        
        case 12: return "count";
        
        case 13: return "ranges_";
        
        case 14: return "levels_stack";
        
        case 15: return "max";
        
        case 16: return "DATA";
        
        case 17: return "DATA";
        }
        // Any index outside 0..17 yields an empty name instead of an exception.
        return "";
    }

    /// <summary>
    /// Returns one integer for each pair of field index and What selector 0..4. For What 4, the
    /// collection-valued fields report the current Count of their backing collection. These are
    /// exactly the fields whose What 1 entry is 1, and every scalar field reports 0 for both. Any
    /// other index or What breaks out to the final return 0; for example, index 3 with What 7 gives
    /// 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch ( index )
        {
        case 0:
            switch ( What )
            {
            case 0: return 3;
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
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            }
            break;
        case 3:
            switch ( What )
            {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            }
            break;
        case 4:
            switch ( What )
            {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            }
            break;
        case 5:
            switch ( What )
            {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            // This reads the static DATA table, so every instance reports the same count here.
            case 4: return DATA.Count;
            }
            break;
        case 6:
            switch ( What )
            {
            case 0: return 180;
            case 1: return 1;
            case 2: return 1;
            case 3: return 0;
            case 4: return F_items_b.Count;
            }
            break;
        case 7:
            switch ( What )
            {
            case 0: return 3;
            case 1: return 1;
            case 2: return 1;
            case 3: return 0;
            case 4: return F_items_i.Count;
            }
            break;
        case 8:
            switch ( What )
            {
            case 0: return 4;
            case 1: return 1;
            case 2: return 1;
            case 3: return 0;
            case 4: return F_items_r.Count;
            }
            break;
        case 9:
            switch ( What )
            {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 0;
            case 4: return F_items_s.Count;
            }
            break;
        case 10:
            switch ( What )
            {
            case 0: return 0;
            case 1: return 1;
            case 2: return 1;
            case 3: return 0;
            case 4: return F_items_o_.Count;
            }
            break;
        case 11:
            switch ( What )
            {
            case 0: return 159;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            }
            break;
        case 12:
            switch ( What )
            {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            }
            break;
        case 13:
            switch ( What )
            {
            case 0: return 159;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            // The count comes from F_ranges_ at call time, so unlike the scalar rows it changes
            // with the instance's contents.
            case 4: return F_ranges_.Count;
            }
            break;
        case 14:
            switch ( What )
            {
            case 0: return 3;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_levels_stack.Count;
            }
            break;
        case 15:
            switch ( What )
            {
            case 0: return 3;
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
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
            }
            break;
        case 17:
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
    /// Every index returns an empty string, and Index_in_array is never read, so no field value is
    /// exposed as text through this method.
    /// </summary>
    public override String RTTI_object_get_string(int index, int Index_in_array)
    {
        switch ( index )
        {
        
        case 0: return "";
        
        case 1: return "";
        
        case 2: return "";
        
        case 3: return "";
        
        case 4: return "";
        
        case 5: return "";
        
        case 6: return "";
        
        case 7: return "";
        
        case 8: return "";
        
        case 9: return "";
        
        case 10: return "";
        
        case 11: return "";
        
        case 12: return "";
        
        case 13: return "";
        
        case 14: return "";
        
        case 15: return "";
        
        case 16: return "";
        
        case 17: return "";
        }
        return "";
    }

    /// <summary>
    /// Only fields 1 to 4 accept a boolean. The method returns true after assigning and false for
    /// every other index, including indices out of range, so callers can tell whether the write
    /// happened. Index_in_array is ignored in all four setters.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        switch ( index )
        {
        
        case 0: return false;
        
        case 1: F_Is_controller = Value; return true;
        
        case 2: F_running = Value; return true;
        
        case 3: F_Stopping = Value; return true;
        
        case 4: F_Terminating = Value; return true;
        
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
        }
        return false;
    }

    /// <summary>
    /// Only Handle (0), count (12) and max (15) accept an integer. For example, index 12 with value
    /// 5 sets F_count to 5 and returns true, while index 13 returns false and changes nothing.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
        switch ( index )
        {
        
        case 0: F_Handle = Value; return true;
        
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
        
        case 12: F_count = Value; return true;
        
        case 13: return false;
        
        case 14: return false;
        
        case 15: F_max = Value; return true;
        
        case 16: return false;
        
        case 17: return false;
        }
        return false;
    }

    /// <summary>
    /// No field takes a real value, so every index returns false.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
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
        }
        return false;
    }

    /// <summary>
    /// No field is writable as a string here, including items_s and the DATA entries.
    /// </summary>
    public override bool RTTI_object_set_string(int index, String Value, int Index_in_array)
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
        }
        return false;
    }

	//-----------------------------------------
	// RTTI methods

	public C_Array_str Write
	{
		// Assignments through Write reach whatever object write points to. After New that is the
		// object itself, and for the none object it is the dummy.
		get { return (C_Array_str) write; }
		set { write = value; }
	}

    /// <summary>
    /// Creates the hard and weak links, points Write at the object itself, binds the methods
    /// object, and then runs both field-initialization steps. It returns the hard link.
    /// </summary>
    public new static Ref_obj New()
    {
        C_Array_str Result = new C_Array_str();
        Result.hard_link = new AL4.Ref_obj(Result, 0);
        Result.weak_link = new AL4.Ref_obj(Result, 1);
        Result.Write = Result;

        // The methods object made in the constructor reaches this instance through the weak link's
        // object.
        Result.Do.This_obj = Result.weak_link.Obj;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }
    /// <summary>
    /// Zeroes every scalar field and clears the flags. Collection fields are created separately in
    /// Do_init_fields_not_simple.
    /// </summary>
    public static void Do_init_fields_simple(C_Array_str Result)
    {
    	Result.F_Handle = 0;
    	Result.F_Is_controller = false;
    	Result.F_running = false;
    	Result.F_Stopping = false;
    	Result.F_Terminating = false;
    	Result.F_count = 0;
    	Result.F_max = 0;
    }
    /// <summary>
    /// Each collection starts empty. The object-valued ones take C_Array's none object as their
    /// initial reference rather than null, and F_base_ starts as that none reference until
    /// M_New_array_s points it at the array.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Array_str Result)
    {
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
    /// Like New, but the hard link gets a different second argument and no field initialization
    /// runs. init_class_C_Array_str uses it for the none and dummy objects.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
        C_Array_str Result = new C_Array_str();
        Result.hard_link = new AL4.Ref_obj(Result, 2);
        Result.weak_link = new AL4.Ref_obj(Result, 1);
        Result.Write = Result;

        Result.Do.This_obj = Result.weak_link.Obj;
        return Result.hard_link;
    }
    /// <summary>
    /// Builds a fully initialized object through New and then passes ownership to owner with
    /// Owned_by.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
    }




	//--------------------------------------------------
	// non RTTI class common

	public static void init_class_C_Array_str()
	{
		// A Count of -1 on the hard link and the Is_NONE_object flag mark this object as the
		// placeholder. This method must run before M_New_array_s, which starts from
		// NoneObj_C_Array_str.hard_link and would otherwise throw NullReferenceException.
		NoneObj_C_Array_str = New_nofields().Obj as C_Array_str;
		NoneObj_C_Array_str.hard_link.Count = -1;
		NoneObj_C_Array_str.Is_NONE_object = true;

		DummyObj_C_Array_str = New_nofields().Obj as C_Array_str;
		// Redirects the none object's writes to the dummy, so field assignments through write
		// never change the shared placeholder.
		NoneObj_C_Array_str.write = DummyObj_C_Array_str;

		// Both placeholders get Noneclass method tables, so operations called on either of them do
		// nothing.
		NoneObj_C_Array_str.DO = new Noneclass_C_Array_str(NoneObj_C_Array_str);

		DummyObj_C_Array_str.DO = new Noneclass_C_Array_str(DummyObj_C_Array_str);

	}

	/// <summary>
	/// Returns the parent class's none object. NONE_obj_instance below returns this class's own
	/// placeholder.
	/// </summary>
	public override AL4.AL4_object NONE_base_obj()
	{
		 return C_Array.NoneObj_C_Array;
	}

	public override AL4.Ref_obj NONE_obj_instance()
	{
		 return NoneObj_C_Array_str.hard_link;
	}

	// inipcializace

	public Methods_C_Array_str Do
	{
		get{ return (Methods_C_Array_str)DO; }
	}
	/// <summary>
	/// Every instance gets its own methods object. New then sets that object's This_obj.
	/// </summary>
	public C_Array_str()
	{
		DO = new Methods_C_Array_str(this);
	}

	// ------- constructor ------------
	static public AL4.Ref_obj M_New_array_s(ArrayStr X_A)
	{
		AL4.Ref_obj Z_Result;
		// The result starts as the none object's hard link, and Object_assign_hard replaces it
		// with the new object.
		Z_Result = NoneObj_C_Array_str.hard_link;

		AL4.AL4_object.Object_assign_hard(ref Z_Result, New().Obj);
		((C_Array_str)Z_Result.Obj.write).F_count = X_A.Count;
		((C_Array_str)Z_Result.Obj).Do.CONSTRUCT();
		// A weak assignment keeps the array's reference to itself out of the hard references.
		AL4.AL4_object.Object_assign_weak(ref ((C_Array_str)Z_Result.Obj.write).F_base_, Z_Result.Obj);

		C_Native_arrays_str.M_Native_direct_array_str(Z_Result, X_A);

		return Z_Result;
	} // end constructor M_New_array_s

	/// <summary>
	/// Runs before the class is first used, so DATA and First_localize_item_C_Array_str are set
	/// before any RTTI call reads them.
	/// </summary>
	static C_Array_str()
	{
		First_localize_item_C_Array_str = 0;
		DATA = new FixAStr(new string[] {""});
	}
} // nonclass, class - end

/// <summary>
/// Method table for the none and dummy objects. Each override ignores its arguments and returns a
/// neutral value (an empty string, 0, or C_Array's none array), so calls on the placeholders change
/// nothing.
/// </summary>
public class Noneclass_C_Array_str: Methods_C_Array_str
{
	public Noneclass_C_Array_str(C_Array_str obj_this): base(obj_this){}

    public override void Erase() {}
    public override void M_Insert(long X_At, AL4.ArrayStr X_A) {}
    public override string M_(long X_Index) {return "";}
    public override void M_set_item_s(long X_Index, string X_Value){}
    public override void M_data_swap(long X_E1, long X_E2) {}
    public override void M_do_delete(long X_From, long X_Count_del) {}
    public override void M_do_separate(long X_From, long X_Count_sep, AL4.Ref_obj X_To_arr) {}
    public override AL4.Ref_obj M_make_array() {return C_Array.NoneObj_C_Array.hard_link;}
    public override void M_do_collapse(){}
	public override void M_Sort() {}
	public override void M_Sort_no_case() {}
    /// <summary>
    /// Returns 0 for any pair, in line with M_Sort and M_Sort_no_case doing nothing here.
    /// </summary>
    public override long M_data_compare(long X_E1, long X_E2) { return 0;}
    
}


}
