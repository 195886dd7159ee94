namespace EvviTor
{
	using System;
	using System.Collections.Generic;
	using AL4;
	using WF = System.Windows.Forms;

	/// <summary>The application and its screens: the monitors, the main form and the message loop.</summary>
	public class C_Screen : AL4_object
	{
		public static int First_localize_item_C_Screen = 0;
		public static C_Screen NoneObj_C_Screen;
		public static C_Screen DummyObj_C_Screen;
		/// <summary>Set by the common forms: the program's forms handle their own messages (hints, colours).</summary>
		public bool F_Custom_messages;
		/// <summary>The form whose closing ends M_Run (weak).</summary>
		public Ref_obj F_Main_form_;
		/// <summary>Monitor rectangles listed by M_List_monitors.</summary>
		static List<System.Drawing.Rectangle> monitors = new List<System.Drawing.Rectangle>();

		public override int RTTI_object_type() { return 69; }
		public override int RTTI_object_field_count() { return 2; }
		public override string RTTI_object_field_name(int index) { return index == 0 ? "Custom_messages" : index == 1 ? "Main_form_" : ""; }
		public override int RTTI_object_info_field(int index, int What)
		{
			if (What != 0) return What == 3 && index == 1 ? 1 : 0;
			return index == 0 ? 179 : index == 1 ? 70 : 0;
		}
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			if (index != 0) return false;
			F_Custom_messages = Value;
			return true;
		}

		public C_Screen Write { get { return (C_Screen)write; } set { write = value; } }
		public Methods_C_Screen Do { get { return (Methods_C_Screen)DO; } }

		public static Ref_obj New()
		{
			C_Screen Result = new C_Screen();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Screen Result) { Result.F_Custom_messages = false; }
		public static void Do_init_fields_not_simple(C_Screen Result) { Result.F_Main_form_ = C_Form.NoneObj_C_Form.hard_link; }
		public static Ref_obj New_nofields()
		{
			C_Screen Result = new C_Screen();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		public static void init_class_C_Screen()
		{
			NoneObj_C_Screen = (C_Screen)New_nofields().Obj;
			NoneObj_C_Screen.hard_link.Count = -1;
			NoneObj_C_Screen.Is_NONE_object = true;
			DummyObj_C_Screen = (C_Screen)New_nofields().Obj;
			NoneObj_C_Screen.write = DummyObj_C_Screen;
			NoneObj_C_Screen.DO = new Noneclass_C_Screen(NoneObj_C_Screen);
			DummyObj_C_Screen.DO = new Noneclass_C_Screen(DummyObj_C_Screen);
		}
		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Screen.hard_link; }
		public C_Screen() { DO = new Methods_C_Screen(this); }

		/// <summary>The bounds of the primary screen.</summary>
		public static Ref_obj M_Bounds()
		{
			System.Drawing.Rectangle b = WF.Screen.PrimaryScreen.Bounds;
			return C_Geometry.Rect(C_Control.M_Units(b.X), C_Control.M_Units(b.Y), C_Control.M_Units(b.Width), C_Control.M_Units(b.Height));
		}

		/// <summary>Reads the monitors again (their working areas) for M_Count_monitors and M_Monitor.</summary>
		public static void M_List_monitors()
		{
			monitors.Clear();
			foreach (WF.Screen s in WF.Screen.AllScreens) monitors.Add(s.WorkingArea);
		}

		public static long M_Count_monitors()
		{
			if (monitors.Count == 0) M_List_monitors();
			return monitors.Count;
		}

		/// <summary>The working area of monitor X_I (0-based) as listed last; the primary screen for an index out of range.</summary>
		public static Ref_obj M_Monitor(long X_I)
		{
			if (monitors.Count == 0) M_List_monitors();
			System.Drawing.Rectangle b = X_I >= 0 && X_I < monitors.Count ? monitors[(int)X_I] : WF.Screen.PrimaryScreen.WorkingArea;
			return C_Geometry.Rect(C_Control.M_Units(b.X), C_Control.M_Units(b.Y), C_Control.M_Units(b.Width), C_Control.M_Units(b.Height));
		}
	}

	public class Methods_C_Screen : Methods_AL4_object
	{
		public C_Screen THIS { get { if (This_obj == null) return C_Screen.NoneObj_C_Screen; else return (C_Screen)This_obj; } }
		public Methods_C_Screen(C_Screen obj_this) { This_obj = obj_this; }
		public Methods_C_Screen() { }

		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			WF.Application.EnableVisualStyles();
			C_Screen.M_List_monitors();
		}

		/// <summary>Runs the message loop with X_Form as the main form; returns when it closes.</summary>
		public virtual void M_Run(Ref_obj X_Form)
		{
			C_Form f = (C_Form)X_Form.Obj;
			AL4_object.Object_assign_weak(ref THIS.Write.F_Main_form_, f);
			if (f.Native == null) return;
			WF.Application.Run(f.Native);
		}

		/// <summary>Brings the form to the front (restored if minimized) and gives it the focus.</summary>
		public virtual void M_Activate_form(Ref_obj X_Form)
		{
			C_Form f = X_Form.Obj as C_Form;
			if (f == null || f.Native == null) return;
			if (!f.Native.Visible) f.Do.M_Show();
			if (f.Native.WindowState == WF.FormWindowState.Minimized) f.Native.WindowState = WF.FormWindowState.Normal;
			f.Native.Activate();
		}
	}

	public class Noneclass_C_Screen : Methods_C_Screen
	{
		public Noneclass_C_Screen(C_Screen obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override void M_Run(Ref_obj X_Form) { }
		public override void M_Activate_form(Ref_obj X_Form) { }
	}
}
