/*
 * Declares a field-less AL4 class with only the NONE and dummy objects. New_nofields makes bare
 * instances, and init_class_C_Colors turns one into the NONE object whose write leads to the
 * dummy. No methods object is set here.
 */
namespace EvviTor
{
	using AL4;

	/// <summary>The colour module; it has no members of its own that the program uses.</summary>
	public class C_Colors : AL4_object
	{
		public static int First_localize_item_C_Colors = 0;
		public static C_Colors NoneObj_C_Colors;
		public static C_Colors DummyObj_C_Colors;

		public override int RTTI_object_type() { return 97; }
		public C_Colors Write { get { return (C_Colors)write; } set { write = value; } }
		public static Ref_obj New_nofields()
		{
			C_Colors Result = new C_Colors();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}
		public static void Do_init_fields_not_simple(C_Colors Result) { }
		public static void init_class_C_Colors()
		{
			NoneObj_C_Colors = (C_Colors)New_nofields().Obj;
			// The count of -1 and Is_NONE_object mark this instance as the class's NONE object for
			// NONE_obj_instance.
			NoneObj_C_Colors.hard_link.Count = -1;
			NoneObj_C_Colors.Is_NONE_object = true;
			DummyObj_C_Colors = (C_Colors)New_nofields().Obj;
			NoneObj_C_Colors.write = DummyObj_C_Colors;
		}
		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Colors.hard_link; }
	}
}
