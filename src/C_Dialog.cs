/*
 * Defines the dialog layer of the form hierarchy: a C_Form subclass that adds only the F_Center
 * flag, with its method holder and the do-nothing holder used by its NONE and dummy objects.
 * Instances come from New, which creates the hard and weak links, points write at the object
 * itself and binds the method holder, then runs the field initialisers base class first.
 * init_class_C_Dialog must run once before NoneObj_C_Dialog is read, or before THIS is used on an
 * unbound holder.
 */
namespace EvviTor
{
	using System;
	using AL4;

	public class C_Dialog : C_Form
	{
		public static int First_localize_item_C_Dialog = 0;
		public static C_Dialog NoneObj_C_Dialog;
		public static C_Dialog DummyObj_C_Dialog;
		/// <summary>The dialog is centred on its parent (or the screen) when shown modal.</summary>
		public bool F_Center;
		public static FixAStr DATA = new FixAStr(new[] { "" });
		public override int RTTI_object_type() { return 72; }

		new public C_Dialog Write { get { return (C_Dialog)write; } set { write = value; } }
		new public Methods_C_Dialog Do { get { return (Methods_C_Dialog)DO; } }

		new public static Ref_obj New()
		{
			C_Dialog Result = new C_Dialog();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		public static void Do_init_fields_simple(C_Dialog Result)
		{
			C_Form.Do_init_fields_simple(Result);
			Result.F_Center = false;
		}

		public static void Do_init_fields_not_simple(C_Dialog Result)
		{
			C_Form.Do_init_fields_not_simple(Result);
		}

		new public static Ref_obj New_nofields()
		{
			C_Dialog Result = new C_Dialog();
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

		public static void init_class_C_Dialog()
		{
			// New_nofields skips the field initialisers for both shared objects, and writes made
			// through the NONE object's Write land on the dummy, so the shared NONE object's
			// fields stay unchanged.
			NoneObj_C_Dialog = (C_Dialog)New_nofields().Obj;
			NoneObj_C_Dialog.hard_link.Count = -1;
			NoneObj_C_Dialog.Is_NONE_object = true;
			DummyObj_C_Dialog = (C_Dialog)New_nofields().Obj;
			NoneObj_C_Dialog.write = DummyObj_C_Dialog;
			NoneObj_C_Dialog.DO = new Noneclass_C_Dialog(NoneObj_C_Dialog);
			DummyObj_C_Dialog.DO = new Noneclass_C_Dialog(DummyObj_C_Dialog);
		}

		public override AL4_object NONE_base_obj() { return C_Form.NoneObj_C_Form; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Dialog.hard_link; }

		public C_Dialog() { DO = new Methods_C_Dialog(this); }
	}

	public class Noneclass_C_Dialog : Methods_C_Dialog
	{
		public Noneclass_C_Dialog(C_Dialog obj_this) : base(obj_this) { }
		public override void Erase() { }
	}

	public class Methods_C_Dialog : Methods_C_Form
	{
		/// <summary>
		/// An unbound holder falls back to the NONE dialog, while a bound object of an unrelated
		/// type makes this cast throw InvalidCastException.
		/// </summary>
		public new C_Dialog THIS { get { if (This_obj == null) return C_Dialog.NoneObj_C_Dialog; else return (C_Dialog)This_obj; } }
		public Methods_C_Dialog(C_Dialog obj_this) { This_obj = obj_this; }
		public Methods_C_Dialog() { }
	}
}
