/*
 * Resolves and creates shortcut links by passing paths straight to AL4_shortcut, alongside the
 * construction and reflection plumbing shared with other AL4_object types. New builds an instance
 * with a hard and a weak Ref_obj, points Write at the instance itself, and binds the
 * Methods_C_Shortcut_info dispatcher to the weak link's object before running the field
 * initializers, which are empty here. init_class_C_Shortcut_info must run before any unbound
 * dispatcher's THIS is read, because THIS falls back to the shared NONE instance.
 */
using System;
using AL4;


namespace EvviTor {
public class Methods_C_Shortcut_info : Methods_AL4_object {
	public new C_Shortcut_info THIS { get {
		// With no bound object this returns the shared NONE instance, which stays null until
		// init_class_C_Shortcut_info has run.
		if (This_obj == null) return C_Shortcut_info.NoneObj_C_Shortcut_info;
		else return (C_Shortcut_info) This_obj; }}
	public Methods_C_Shortcut_info(C_Shortcut_info obj_this) {
		This_obj = obj_this;
	}
	public Methods_C_Shortcut_info() {
	}
}
public class C_Shortcut_info : AL4_object {
	public static int First_localize_item_C_Shortcut_info;
	public static C_Shortcut_info NoneObj_C_Shortcut_info;
	public static C_Shortcut_info DummyObj_C_Shortcut_info;
	/// <summary>
	/// DATA is a one-element FixAStr filled in the static constructor, and its Count is what
	/// RTTI_object_info_field reports for field 0 when What is 4.
	/// </summary>
	public static FixAStr DATA;
	public override int RTTI_object_type () {
		return 131;
	}
	public override int RTTI_object_field_count () {
		return 1;
	}
	/// <summary>
	/// Index 0 is the only field reported by RTTI_object_field_count, and any other index yields an
	/// empty string.
	/// </summary>
	public override String RTTI_object_field_name (int index) { switch (index) {
		case 0: return "DATA";
		} return "";
	}
	/// <summary>
	/// Only field 0 has info: What values 0 to 4 return fixed numbers or DATA.Count, and any other
	/// index or What falls through to 0.
	/// </summary>
	public override int RTTI_object_info_field (int index , int What) {
	switch (index) {
		case 0: switch (What) {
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
	public override string RTTI_object_get_string (int index , int Index_in_array) { switch (index) {
		case 0: return "";
		} return "";
	}
	/// <summary>
	/// Each setter returns false for every index, so no field value is ever stored through these
	/// calls.
	/// </summary>
	public override bool RTTI_object_set_bool (int index , bool Value , int Index_in_array) { switch (index) {
		case 0: return false;
		} return false;
	}
	public override bool RTTI_object_set_int (int index , long Value , int Index_in_array) { switch (index) {
		case 0: return false;
		} return false;
	}
	public override bool RTTI_object_set_real (int index , double Value , int Index_in_array) { switch (index) {
		case 0: return false;
		} return false;
	}
	public override bool RTTI_object_set_string (int index , string Value , int Index_in_array) { switch (index) {
		case 0: return false;
		} return false;
	}
	public new C_Shortcut_info Write { get { return (C_Shortcut_info)write; } set {write = value; }}
	/// <summary>
	/// Order matters here: the dispatcher's This_obj is read from weak_link, so both links must
	/// exist first, and the field initializers run only after Write is set. The caller receives the
	/// hard link.
	/// </summary>
	public static Ref_obj New() {
		C_Shortcut_info Result;

		Result = new C_Shortcut_info ();
		Result.hard_link = new Ref_obj(Result, 0);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple (Result);
		Do_init_fields_not_simple (Result);
		return Result.hard_link;
	}
	public static void Do_init_fields_simple (C_Shortcut_info Result) {
	}
	public static void Do_init_fields_not_simple (C_Shortcut_info Result) {
	}
	/// <summary>
	/// This matches New but skips both field initializers and gives the hard link a different
	/// second constructor argument. init_class_C_Shortcut_info uses it to build the NONE and dummy
	/// instances.
	/// </summary>
	public static Ref_obj New_nofields() {
		C_Shortcut_info Result;

		Result = new C_Shortcut_info ();
		Result.hard_link = new Ref_obj(Result, 2);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		return Result.hard_link;
	}
	/// <summary>
	/// Builds the object through New and registers it with owner through Owned_by before handing
	/// back the same hard link.
	/// </summary>
	public static Ref_obj New_owned(Ref_obj owner) {
		Ref_obj Result;

		Result = New ()
		;
		Result.Obj.Owned_by (owner);
		return Result;
	}
	/// <summary>
	/// The NONE instance gets a hard count of -1 and the NONE flag, and its write target is the
	/// dummy, so writes through NONE land on the dummy. Both objects get Noneclass dispatchers.
	/// </summary>
	public static void init_class_C_Shortcut_info() {
		NoneObj_C_Shortcut_info = (C_Shortcut_info)New_nofields().Obj;
		NoneObj_C_Shortcut_info.hard_link.Count = -1;
		NoneObj_C_Shortcut_info.Is_NONE_object = true;
		DummyObj_C_Shortcut_info = (C_Shortcut_info)New_nofields().Obj;
		NoneObj_C_Shortcut_info.write = DummyObj_C_Shortcut_info;
		NoneObj_C_Shortcut_info.DO = new Noneclass_C_Shortcut_info(NoneObj_C_Shortcut_info);
		DummyObj_C_Shortcut_info.DO = new Noneclass_C_Shortcut_info(DummyObj_C_Shortcut_info);
	}
	public override AL4_object NONE_base_obj() { return null; }
	public override Ref_obj NONE_obj_instance() {
		return NoneObj_C_Shortcut_info.hard_link;
	}

	public new Methods_C_Shortcut_info Do { get { return (Methods_C_Shortcut_info)DO;}}

	/// <summary>
	/// DO is bound to this here, and New and New_nofields then set its This_obj again from the weak
	/// link.
	/// </summary>
	public C_Shortcut_info() {
		DO = new Methods_C_Shortcut_info(this);
	}
	/// <summary>
	/// The result is whatever AL4_shortcut.ResolveShortcut returns for the given path.
	/// </summary>
	public static String M_Resolve_link (String X_Path) {
		String Result = "";
		Result = AL4_shortcut.ResolveShortcut (X_Path);
		return Result;
	} /* end of function M_Resolve_link */
	public static void M_Create_link (String X_Path , String X_Target , String X_Arguments , String X_Work) {
		AL4_shortcut.MakeShortcut (X_Path , X_Target , X_Arguments , X_Work);
	} /* end of function M_Create_link */
	static C_Shortcut_info () {
		First_localize_item_C_Shortcut_info = 0;
		DATA = new FixAStr(new String [] {""});
	}
} // end of class C_Shortcut_info

/// <summary>
/// Dispatcher used only for the NONE and dummy objects, with Erase overridden to do nothing.
/// </summary>
public class Noneclass_C_Shortcut_info : Methods_C_Shortcut_info {
	public Noneclass_C_Shortcut_info(C_Shortcut_info obj_this) : base (obj_this) { }
	public override void Erase() {
	}
} // end of class Noneclass_C_Shortcut_info

} // end of project namespace EvviTor
