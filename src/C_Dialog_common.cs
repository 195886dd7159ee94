/*
 * Extends the dialog with a hint text and three link fields. The link fields start out as NONE
 * links to a control, a control and a timer rather than as null. Creation, NONE setup and method
 * binding follow the parent dialog's pattern, and each initialiser calls C_Dialog's version before
 * setting its own fields.
 */
namespace EvviTor
{
	using System;
	using AL4;

	public class C_Dialog_common : C_Dialog
	{
		public static int First_localize_item_C_Dialog_common = 0;
		public static C_Dialog_common NoneObj_C_Dialog_common;
		public static C_Dialog_common DummyObj_C_Dialog_common;
		/// <summary>
		/// Do_init_fields_simple sets this again, and objects from New_nofields keep only this
		/// declared value.
		/// </summary>
		public string F_Hint = "";
		public Ref_obj F_on_wh;
		public Ref_obj F_reactivate;
		public Ref_obj F_timer_reactivate;
		public static FixAStr DATA = new FixAStr(new[] { "" });
		public override int RTTI_object_type() { return 74; }

		new public C_Dialog_common Write { get { return (C_Dialog_common)write; } set { write = value; } }
		new public Methods_C_Dialog_common Do { get { return (Methods_C_Dialog_common)DO; } }

		new public static Ref_obj New()
		{
			C_Dialog_common Result = new C_Dialog_common();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		public static void Do_init_fields_simple(C_Dialog_common Result)
		{
			C_Dialog.Do_init_fields_simple(Result);
			Result.F_Hint = "";
		}

		public static void Do_init_fields_not_simple(C_Dialog_common Result)
		{
			C_Dialog.Do_init_fields_not_simple(Result);
			// Reads the NONE objects of C_Control and C_Timer, so those static fields must already
			// be assigned when New runs, or this line throws NullReferenceException.
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
		}

		new public static Ref_obj New_nofields()
		{
			C_Dialog_common Result = new C_Dialog_common();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		new public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		public static void init_class_C_Dialog_common()
		{
			NoneObj_C_Dialog_common = (C_Dialog_common)New_nofields().Obj;
			NoneObj_C_Dialog_common.hard_link.Count = -1;
			NoneObj_C_Dialog_common.Is_NONE_object = true;
			DummyObj_C_Dialog_common = (C_Dialog_common)New_nofields().Obj;
			// Any write made through the NONE object's Write reaches this dummy, which keeps the
			// shared NONE object's fields unchanged.
			NoneObj_C_Dialog_common.write = DummyObj_C_Dialog_common;
			NoneObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(NoneObj_C_Dialog_common);
			DummyObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(DummyObj_C_Dialog_common);
		}

		/// <summary>
		/// Points one level up the NONE chain, to the parent dialog's NONE object.
		/// </summary>
		public override AL4_object NONE_base_obj() { return C_Dialog.NoneObj_C_Dialog; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Dialog_common.hard_link; }

		public C_Dialog_common() { DO = new Methods_C_Dialog_common(this); }
	}

	public class Noneclass_C_Dialog_common : Methods_C_Dialog_common
	{
		public Noneclass_C_Dialog_common(C_Dialog_common obj_this) : base(obj_this) { }
		/// <summary>
		/// Erasing a NONE or dummy dialog does nothing, so the shared instances stay usable after
		/// an erase.
		/// </summary>
		public override void Erase() { }
	}
}
