/*
 * Point and rectangle helpers in program units, working on the St_point and St_rect structures
 * held behind Ref_obj links. A rectangle is a corner point (f_Loc, a separate St_point) plus a
 * width and a height; right and bottom are always derived as left + width and top + height. Every
 * function that returns a point or rectangle builds a new structure through M_Pt or Rect and never
 * changes its input. M_Left and M_Top accept either kind of structure, so the offset helpers can
 * dispatch on the runtime type.
 */
namespace EvviTor
{
	using System;
	using AL4;

	/// <summary>
	/// Point and rectangle arithmetic. Functions that make a structure return a new structure link (as
	/// St_x.New() gives it), like C_Alien_windows.M_Window_rect.
	/// </summary>
	public class C_Geometry : AL4_object
	{
		public static int First_localize_item_C_Geometry = 0;
		public static C_Geometry NoneObj_C_Geometry;
		public static C_Geometry DummyObj_C_Geometry;

		public override int RTTI_object_type() { return 98; }
		public C_Geometry Write { get { return (C_Geometry)write; } set { write = value; } }

		public static Ref_obj New()
		{
			C_Geometry Result = new C_Geometry();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}
		public static void Do_init_fields_not_simple(C_Geometry Result) { }
		public static Ref_obj New_nofields()
		{
			C_Geometry Result = new C_Geometry();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}
		public static void init_class_C_Geometry()
		{
			NoneObj_C_Geometry = (C_Geometry)New_nofields().Obj;
			NoneObj_C_Geometry.hard_link.Count = -1;
			NoneObj_C_Geometry.Is_NONE_object = true;
			DummyObj_C_Geometry = (C_Geometry)New_nofields().Obj;
			NoneObj_C_Geometry.write = DummyObj_C_Geometry;
		}
		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Geometry.hard_link; }

		public class St_point : Structure_any
		{
			public double f_X;
			public double f_Y;
			public static St_point NoneObj_St_point, DummyObj_St_point;
			/// <summary>
			/// The copy gets fresh links and no longer follows later changes to the source.
			/// </summary>
			public override Ref_obj Clone()
			{
				St_point Result = (St_point)New_nofields().Obj;
				Result.f_X = f_X; Result.f_Y = f_Y;
				return Result.hard_link;
			}
			public St_point Write { get { return (St_point)write; } set { write = value; } }
			public static Ref_obj New() { return New_nofields(); }
			public static void Do_init_fields_not_simple(St_point Result) { }
			public static Ref_obj New_nofields()
			{
				St_point Result = new St_point();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_point()
			{
				NoneObj_St_point = (St_point)New_nofields().Obj; NoneObj_St_point.hard_link.Count = -1; NoneObj_St_point.Is_NONE_object = true;
				DummyObj_St_point = (St_point)New_nofields().Obj; NoneObj_St_point.write = DummyObj_St_point;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_point.hard_link; }
		}

		/// <summary>
		/// f_Loc is a separate structure reached by a link, so two rectangles sharing one corner
		/// link would move together.
		/// </summary>
		public class St_rect : Structure_any
		{
			/// <summary>The top left corner (St_point).</summary>
			public Ref_obj f_Loc;
			public double f_Width;
			public double f_Height;
			public static St_rect NoneObj_St_rect, DummyObj_St_rect;
			public override Ref_obj Clone()
			{
				St_rect Result = (St_rect)New_nofields().Obj;
				// The corner is cloned as well. Moving the copy's corner leaves the source alone,
				// and a null corner becomes a fresh point.
				Result.f_Loc = f_Loc == null ? St_point.New() : ((Structure_any)f_Loc.Obj).Clone();
				Result.f_Width = f_Width; Result.f_Height = f_Height;
				return Result.hard_link;
			}
			public St_rect Write { get { return (St_rect)write; } set { write = value; } }
			/// <summary>
			/// New_nofields leaves f_Loc null; New gives it a point, which Rect relies on when it
			/// writes through r.f_Loc.
			/// </summary>
			public static Ref_obj New() { Ref_obj r = New_nofields(); Do_init_fields_not_simple((St_rect)r.Obj); return r; }
			public static void Do_init_fields_not_simple(St_rect Result) { Result.f_Loc = St_point.New(); }
			public static Ref_obj New_nofields()
			{
				St_rect Result = new St_rect();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_rect()
			{
				NoneObj_St_rect = (St_rect)New_nofields().Obj; NoneObj_St_rect.hard_link.Count = -1; NoneObj_St_rect.Is_NONE_object = true;
				DummyObj_St_rect = (St_rect)New_nofields().Obj; NoneObj_St_rect.write = DummyObj_St_rect;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_rect.hard_link; }
		}

		/// <summary>
		/// Casts without checking, so passing a rectangle throws InvalidCastException.
		/// </summary>
		static St_point P(Ref_obj X_Point) { return (St_point)X_Point.Obj; }
		/// <summary>
		/// A rectangle made by New_nofields has no corner; it reads as the NONE point instead of
		/// throwing.
		/// </summary>
		static St_point Loc(Ref_obj X_Rect) { St_rect r = (St_rect)X_Rect.Obj; return r.f_Loc == null ? St_point.NoneObj_St_point : (St_point)r.f_Loc.Obj; }

		/// <summary>A new point.</summary>
		public static Ref_obj M_Pt(double X_X, double X_Y)
		{
			Ref_obj Result = St_point.New();
			((St_point)Result.Obj).f_X = X_X;
			((St_point)Result.Obj).f_Y = X_Y;
			return Result;
		}

		/// <summary>A new rectangle.</summary>
		public static Ref_obj Rect(double X_Left, double X_Top, double X_Width, double X_Height)
		{
			Ref_obj Result = St_rect.New();
			St_rect r = (St_rect)Result.Obj;
			((St_point)r.f_Loc.Obj).f_X = X_Left; ((St_point)r.f_Loc.Obj).f_Y = X_Top;
			r.f_Width = X_Width; r.f_Height = X_Height;
			return Result;
		}

		/// <summary>
		/// Left and top accept a point or a rectangle. Right and bottom cast to St_rect, so they
		/// need a rectangle.
		/// </summary>
		public static double M_Left(Ref_obj X_R) { return X_R.Obj is St_point ? P(X_R).f_X : Loc(X_R).f_X; }
		public static double M_Top(Ref_obj X_R) { return X_R.Obj is St_point ? P(X_R).f_Y : Loc(X_R).f_Y; }
		public static double M_Right(Ref_obj X_R) { return M_Left(X_R) + ((St_rect)X_R.Obj).f_Width; }
		public static double M_Bottom(Ref_obj X_R) { return M_Top(X_R) + ((St_rect)X_R.Obj).f_Height; }

		/// <summary>The point lies in the rectangle (left/top edges inside, right/bottom edges outside).</summary>
		public static bool M_Contains(Ref_obj X_Rect, Ref_obj X_Point)
		{
			double x = P(X_Point).f_X, y = P(X_Point).f_Y;
			return x >= M_Left(X_Rect) && x < M_Right(X_Rect) && y >= M_Top(X_Rect) && y < M_Bottom(X_Rect);
		}
		public static bool M_In(Ref_obj X_Point, Ref_obj X_Rect) { return M_Contains(X_Rect, X_Point); }

		/// <summary>
		/// Strict comparisons, so rectangles that only touch do not intersect. For (0, 0, 10, 10)
		/// and (10, 0, 5, 5), 10 &lt; 10 is false, so the result is false.
		/// </summary>
		public static bool M_Intersect(Ref_obj X_A, Ref_obj X_B)
		{
			return M_Left(X_A) < M_Right(X_B) && M_Left(X_B) < M_Right(X_A) && M_Top(X_A) < M_Bottom(X_B) && M_Top(X_B) < M_Bottom(X_A);
		}

		/// <summary>
		/// Straight-line distance: from (0, 0) to (3, 4), dx = -3 and dy = -4, giving sqrt(25) = 5.
		/// </summary>
		public static double M_Distance(Ref_obj X_A, Ref_obj X_B)
		{
			double dx = P(X_A).f_X - P(X_B).f_X, dy = P(X_A).f_Y - P(X_B).f_Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		public static Ref_obj M_Offset_pt(Ref_obj X_Point, double X_Dx, double X_Dy) { return M_Pt(P(X_Point).f_X + X_Dx, P(X_Point).f_Y + X_Dy); }
		/// <summary>
		/// Keeps width and height and returns a new rectangle.
		/// </summary>
		public static Ref_obj M_Offset_rect(Ref_obj X_Rect, double X_Dx, double X_Dy)
		{
			St_rect r = (St_rect)X_Rect.Obj;
			return Rect(M_Left(X_Rect) + X_Dx, M_Top(X_Rect) + X_Dy, r.f_Width, r.f_Height);
		}
		/// <summary>Moves a rectangle or a point, whichever it is given.</summary>
		public static Ref_obj M_Offset_rectangle_or_point(Ref_obj X_R, double X_Dx, double X_Dy)
		{
			return X_R.Obj is St_point ? M_Offset_pt(X_R, X_Dx, X_Dy) : M_Offset_rect(X_R, X_Dx, X_Dy);
		}
		public static Ref_obj M_Offset(Ref_obj X_R, double X_Dx, double X_Dy) { return M_Offset_rectangle_or_point(X_R, X_Dx, X_Dy); }

		/// <summary>The rectangle grown by X_Dx on the left and right and X_Dy on the top and bottom (negative shrinks).</summary>
		public static Ref_obj M_Inflate(Ref_obj X_Rect, double X_Dx, double X_Dy)
		{
			St_rect r = (St_rect)X_Rect.Obj;
			return Rect(M_Left(X_Rect) - X_Dx, M_Top(X_Rect) - X_Dy, r.f_Width + 2 * X_Dx, r.f_Height + 2 * X_Dy);
		}
	}
}
