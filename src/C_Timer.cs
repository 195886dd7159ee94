/*
 * Wraps a Windows Forms timer as a control that reports each tick to its form. M_New_timer creates
 * the object, stores the form, alias and interval, calls CONSTRUCT to build the native timer and
 * then starts it. That order matters because M_Set_active does nothing while Native_timer is null.
 * On every tick, the handler reads the form through the timer's weak link. It stops the native
 * timer once the form is null or the NONE form, and otherwise passes the link and C_Form.Ev.timer
 * to the form's Fire. DESTRUCT stops and disposes the native timer before the base teardown runs.
 */
namespace EvviTor
{
	using System;
	using AL4;
	using WF = System.Windows.Forms;

	/// <summary>A form timer: each tick reaches the form's M_timer with the timer as sender.</summary>
	public class C_Timer : C_Control
	{
		public static int First_localize_item_C_Timer = 0;
		public static C_Timer NoneObj_C_Timer;
		public static C_Timer DummyObj_C_Timer;
		/// <summary>Milliseconds between ticks.</summary>
		public long F_Interval;
		/// <summary>
		/// Null until CONSTRUCT runs and again after DESTRUCT; every method that uses it checks for
		/// null first.
		/// </summary>
		public WF.Timer Native_timer;

		public override int RTTI_object_type() { return 94; }
		new public C_Timer Write { get { return (C_Timer)write; } set { write = value; } }
		new public Methods_C_Timer Do { get { return (Methods_C_Timer)DO; } }

		new public static Ref_obj New()
		{
			C_Timer Result = new C_Timer();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Timer Result) { C_Control.Do_init_fields_simple(Result); Result.F_Interval = 0; }
		public static void Do_init_fields_not_simple(C_Timer Result) { C_Control.Do_init_fields_not_simple(Result); }
		new public static Ref_obj New_nofields()
		{
			C_Timer Result = new C_Timer();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static void init_class_C_Timer()
		{
			NoneObj_C_Timer = (C_Timer)New_nofields().Obj;
			NoneObj_C_Timer.hard_link.Count = -1;
			NoneObj_C_Timer.Is_NONE_object = true;
			DummyObj_C_Timer = (C_Timer)New_nofields().Obj;
			NoneObj_C_Timer.write = DummyObj_C_Timer;
			NoneObj_C_Timer.DO = new Noneclass_C_Timer(NoneObj_C_Timer);
			DummyObj_C_Timer.DO = new Noneclass_C_Timer(DummyObj_C_Timer);
		}
		public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Timer.hard_link; }
		public C_Timer() { DO = new Methods_C_Timer(this); }

		/// <summary>A running timer of the form X_Form ticking every X_Interval ms.</summary>
		public static Ref_obj M_New_timer(Ref_obj X_Form, string X_Alias, long X_Interval)
		{
			Ref_obj Result = NoneObj_C_Timer.hard_link;
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			// X_Form is kept through a weak assignment into F_Form_, and the tick handler reads
			// that field afresh on every tick.
			AL4_object.Object_assign_weak(ref ((C_Timer)Result.Obj.write).F_Form_, X_Form.Obj);
			((C_Timer)Result.Obj.write).F_Alias = X_Alias;
			((C_Timer)Result.Obj.write).F_Interval = X_Interval;
			((C_Timer)Result.Obj).Do.CONSTRUCT();
			((C_Timer)Result.Obj).Do.M_Set_active(true);
			return Result;
		}
	}

	public class Methods_C_Timer : Methods_C_Control
	{
		public new C_Timer THIS { get { if (This_obj == null) return C_Timer.NoneObj_C_Timer; else return (C_Timer)This_obj; } }
		public Methods_C_Timer(C_Timer obj_this) { This_obj = obj_this; }
		public Methods_C_Timer() { }

		/// <summary>Makes the native timer; its ticks go to the form through C_Form's Fire (sender: this timer).</summary>
		public override void CONSTRUCT()
		{
			C_Timer t = THIS;
			t.Native_timer = new WF.Timer();
			// WinForms needs an interval above 0, so an F_Interval of 0 or below becomes 1 ms.
			t.Native_timer.Interval = (int)Math.Max(1, t.F_Interval);
			// The handler captures the weak link rather than t, and casts self.Obj again on each
			// tick.
			Ref_obj self = t.weak_link;
			t.Native_timer.Tick += (s, e) =>
			{
				C_Form f = ((C_Timer)self.Obj).F_Form_.Obj as C_Form;
				// Once the form is gone or is the NONE form, the first tick stops the timer that
				// raised it, so no further ticks reach Fire.
				if (f == null || f.Is_NONE_object) { ((WF.Timer)s).Stop(); return; }
				f.Do.Fire(self, C_Form.Ev.timer);
			};
		}

		public virtual void M_Set_active(bool X_Active)
		{
			// Does nothing before CONSTRUCT, so a timer built with New alone never starts.
			if (THIS.Native_timer == null) return;
			if (X_Active) THIS.Native_timer.Start(); else THIS.Native_timer.Stop();
		}

		/// <summary>
		/// Enabled follows Start and Stop, so this is false before CONSTRUCT, after a stop and
		/// after DESTRUCT.
		/// </summary>
		public virtual bool M_Active() { return THIS.Native_timer != null && THIS.Native_timer.Enabled; }

		public virtual void M_Set_interval(long X_Ms)
		{
			THIS.Write.F_Interval = X_Ms;
			// The field always takes X_Ms as given; only the native interval is clamped to at
			// least 1.
			if (THIS.Native_timer != null) THIS.Native_timer.Interval = (int)Math.Max(1, X_Ms);
		}

		public override void DESTRUCT()
		{
			// Native_timer is cleared, so a second DESTRUCT or a later M_Set_active or M_Active
			// call finds null and does nothing. The finally block runs base.DESTRUCT even if Stop
			// or Dispose throws.
			try { if (THIS.Native_timer != null) { THIS.Native_timer.Stop(); THIS.Native_timer.Dispose(); THIS.Native_timer = null; } }
			finally { base.DESTRUCT(); }
		}
	}

	public class Noneclass_C_Timer : Methods_C_Timer
	{
		public Noneclass_C_Timer(C_Timer obj_this) : base(obj_this) { }
		public override void Erase() { }
		/// <summary>
		/// The NONE and dummy timers never build a native timer, ignore activation and interval
		/// changes, and report themselves as inactive.
		/// </summary>
		public override void CONSTRUCT() { }
		public override void M_Set_active(bool X_Active) { }
		public override bool M_Active() { return false; }
		public override void M_Set_interval(long X_Ms) { }
	}
}
