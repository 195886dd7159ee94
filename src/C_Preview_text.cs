/*
 * Implements a text-preview object inside a reflective object framework. Reflection methods map
 * field indexes 0–29 to names, type descriptors and typed getters and setters. Factory methods
 * build each instance with hard and weak reference wrappers and then fill in its field defaults.
 * The nested St_line and St_coord records follow the same factory pattern and supply the Lines
 * element type and the selection endpoints. init_class_C_Preview_text must run before anything
 * reads NoneObj_C_Preview_text, and New needs the None objects of the colour commander, font,
 * bitmap and St_line classes to exist already. Two static helpers test for an image file, allowing
 * a .jpg/.jpeg swap, and paint a string on a canvas.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Brushes = System.Drawing.Brushes;
using Graphics = System.Drawing.Graphics;
using AL4;

namespace EvviTor
{
/// <summary>
/// Create instances through New, New_owned or New_nofields rather than the constructor alone. Only
/// those set the reference wrappers, the Write self-link and the method set's This_obj.
/// </summary>
public class C_Preview_text: C_Preview
{
	// ###################
	// #
	// #    RTTI for 'Preview_text'
	// #

	public override int RTTI_object_type()
	{
		return 37;
	}
	/// <summary>
	/// This must match the indexes the switch statements below handle, which run from 0 through 29.
	/// </summary>
	public override int RTTI_object_field_count()
	{
		return 30;
	}
	public override string RTTI_object_field_name(int index)
	{
		// An unknown index returns an empty string rather than throwing.
		switch (index)
		{
		case 0: return "Main_";
		case 1: return "Path";
		case 2: return "Area";
		case 3: return "Duration";
		case 4: return "Is_preparing";
		case 5: return "Last_time";
		case 6: return "Modified";
		case 7: return "Size";
		case 8: return "Loaded";
		case 9: return "DATA";
		case 10: return "Text";
		case 11: return "From_descr";
		case 12: return "Top_line";
		case 13: return "Visible_lines";
		case 14: return "scrollbar";
		case 15: return "thumb";
		case 16: return "Font";
		case 17: return "Lines";
		case 18: return "letter_w";
		case 19: return "letter_h";
		case 20: return "Back_im";
		case 21: return "sel_started";
		case 22: return "start_sel";
		case 23: return "ending_sel";
		case 24: return "Allow_copy";
		case 25: return "Allow_select";
		case 26: return "In_main";
		case 27: return "time_copy";
		case 28: return "shown_COPIED";
		case 29: return "DATA";
		default: return "";
		}
	}
	/// <summary>
	/// What selects which attribute of the field is reported. Any index or What value outside the
	/// listed cases falls through to the final return 0.
	/// </summary>
	public override int RTTI_object_info_field(int index, int What)
	{
		switch (index)
		{
		case 0:
			switch (What)
			{
			case 0: return 6;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 1:
			switch (What)
			{
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 2:
			switch (What)
			{
			case 0: return 263;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 3:
			switch (What)
			{
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 4:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 5:
			switch (What)
			{
			case 0: return 221;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 6:
			switch (What)
			{
			case 0: return 221;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 7:
			switch (What)
			{
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 8:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 9:
			switch (What)
			{
			case 0: return 5;
			// What=1 is 1 for exactly the four entries that also report a count at What=4: indexes
			// 9, 10, 17 and 29. Every other field reports 0.
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			// The What=4 answer for array fields is the live element count, read at call time
			// rather than stored. Scalar fields report 0.
			case 4: return DATA.Count;
			}
			break;
		case 10:
			switch (What)
			{
			case 0: return 5;
			case 1: return 1;
			case 2: return 0;
			case 3: return 1;
			case 4: return F_Text.Count;
			}
			break;
		case 11:
			switch (What)
			{
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 12:
			switch (What)
			{
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 13:
			switch (What)
			{
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 14:
			switch (What)
			{
			case 0: return 263;
			case 1: return 0;
			case 2: return 0;
			// What=3 is 0 for the scrollbar, thumb, letter sizes, selection state, copy time and
			// COPIED flag, and 1 for every other field.
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 15:
			switch (What)
			{
			case 0: return 263;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 16:
			switch (What)
			{
			case 0: return 98;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 17:
			switch (What)
			{
			case 0: return 200;
			case 1: return 1;
			case 2: return 0;
			case 3: return 1;
			case 4: return F_Lines.Count;
			}
			break;
		case 18:
			switch (What)
			{
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 19:
			switch (What)
			{
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 20:
			switch (What)
			{
			case 0: return 99;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 21:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 22:
			switch (What)
			{
			case 0: return 201;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 23:
			switch (What)
			{
			case 0: return 201;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 24:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 25:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 26:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			}
			break;
		case 27:
			switch (What)
			{
			case 0: return 221;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 28:
			switch (What)
			{
			case 0: return 179;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			}
			break;
		case 29:
			switch (What)
			{
			case 0: return 5;
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			case 4: return DATA.Count;
			}
			break;
		}
		// Reached for an unlisted index, or for a What value outside 0–4.
		return 0;
	}
	/// <summary>
	/// Only indexes 1 and 11 return field values here. Every other index, including out-of-range
	/// ones, returns an empty string, so an empty result cannot tell an empty Path apart from a
	/// non-string field.
	/// </summary>
	public override string RTTI_object_get_string(int index, int Index_in_array)
	{
		switch (index)
		{
		case 0: return "";
		case 1: return F_Path;
		case 2: return "";
		case 3: return "";
		case 4: return "";
		case 5: return "";
		case 6: return "";
		case 7: return "";
		case 8: return "";
		case 9: return "";
		case 10: return "";
		case 11: return F_From_descr;
		case 12: return "";
		case 13: return "";
		case 14: return "";
		case 15: return "";
		case 16: return "";
		case 17: return "";
		case 18: return "";
		case 19: return "";
		case 20: return "";
		case 21: return "";
		case 22: return "";
		case 23: return "";
		case 24: return "";
		case 25: return "";
		case 26: return "";
		case 27: return "";
		case 28: return "";
		case 29: return "";
		default: return "";
		}
	}
	/// <summary>
	/// Returns true only when the index names a boolean field (4, 8, 21, 24, 25, 26 or 28) and the
	/// value was stored. False means the object was left unchanged.
	/// </summary>
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
	{
		switch (index)
		{
		case 0: return false;
		case 1: return false;
		case 2: return false;
		case 3: return false;
		case 4: F_Is_preparing = Value; return true;
		case 5: return false;
		case 6: return false;
		case 7: return false;
		case 8: F_Loaded = Value; return true;
		case 9: return false;
		case 10: return false;
		case 11: return false;
		case 12: return false;
		case 13: return false;
		case 14: return false;
		case 15: return false;
		case 16: return false;
		case 17: return false;
		case 18: return false;
		case 19: return false;
		case 20: return false;
		case 21: F_sel_started = Value; return true;
		case 22: return false;
		case 23: return false;
		case 24: F_Allow_copy = Value; return true;
		case 25: F_Allow_select = Value; return true;
		case 26: F_In_main = Value; return true;
		case 27: return false;
		case 28: F_shown_COPIED = Value; return true;
		case 29: return false;
		default: return false;
		}
	}
	/// <summary>
	/// Accepts only Top_line (12) and Visible_lines (13). The long is stored as given, with no
	/// range check against the number of lines.
	/// </summary>
	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
	{
		switch (index)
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
		case 12: F_Top_line = Value; return true;
		case 13: F_Visible_lines = Value; return true;
		case 14: return false;
		case 15: return false;
		case 16: return false;
		case 17: return false;
		case 18: return false;
		case 19: return false;
		case 20: return false;
		case 21: return false;
		case 22: return false;
		case 23: return false;
		case 24: return false;
		case 25: return false;
		case 26: return false;
		case 27: return false;
		case 28: return false;
		case 29: return false;
		default: return false;
		}
	}
	/// <summary>
	/// Real-valued setters cover Duration, Size and the letter width and height. Any other index
	/// returns false without assigning anything.
	/// </summary>
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
	{
		switch (index)
		{
		case 0: return false;
		case 1: return false;
		case 2: return false;
		case 3: F_Duration = Value; return true;
		case 4: return false;
		case 5: return false;
		case 6: return false;
		case 7: F_Size = Value; return true;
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
		case 18: F_letter_w = Value; return true;
		case 19: F_letter_h = Value; return true;
		case 20: return false;
		case 21: return false;
		case 22: return false;
		case 23: return false;
		case 24: return false;
		case 25: return false;
		case 26: return false;
		case 27: return false;
		case 28: return false;
		case 29: return false;
		default: return false;
		}
	}
	/// <summary>
	/// String setters accept Path (1) and From_descr (11). Every other index, including those above
	/// 29, reaches the final return false.
	/// </summary>
	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
	{
		switch (index)
		{
		case 0: return false;
		// These cases make the assignment and then return true.
		case 1: F_Path = Value; return true;
		case 2: return false;
		case 3: return false;
		case 4: return false;
		case 5: return false;
		case 6: return false;
		case 7: return false;
		case 8: return false;
		case 9: return false;
		case 10: return false;
		case 11: F_From_descr = Value; return true;
		case 12: return false;
		case 13: return false;
		case 14: return false;
		case 15: return false;
		case 16: return false;
		case 17: return false;
		case 18: return false;
		case 19: return false;
		case 20: return false;
		case 21: return false;
		case 22: return false;
		case 23: return false;
		case 24: return false;
		case 25: return false;
		case 26: return false;
		case 27: return false;
		case 28: return false;
		case 29: return false;
		}
		return false;
	}

	/// <summary>
	/// Hides the base Write with a typed view of the write field. A normal instance points write at
	/// itself, while the None instance points it at the Dummy instance.
	/// </summary>
	public new C_Preview_text Write
	{
		get
			{
			return (C_Preview_text)write;
			}
		set
			{
			write = value;
			}
	}
	/// <summary>
	/// Builds a fully initialised instance and returns its hard link. The method set's This_obj is
	/// read from weak_link, so both links must exist before that step.
	/// </summary>
	public static Ref_obj New()
	{
		C_Preview_text Result = new C_Preview_text();
		Result.hard_link = new Ref_obj(Result, 0);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		// Do casts DO, which the constructor has already created, so This_obj can be set here.
		Result.Do.This_obj = Result.weak_link.Obj;

		// Simple defaults are applied first, then the object-valued fields. The second step reads
		// the None objects of St_line, C_Font, C_Bitmap and C_Color_commander, so those classes
		// must be initialised before the first call to New.
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);

		return Result.hard_link;
	}
	public static void Do_init_fields_simple(C_Preview_text Result)
	{
		Result.F_Path = "";
		Result.F_Duration = 0;
		Result.F_Is_preparing = false;
		Result.F_Size = 0;
		Result.F_Loaded = false;
		Result.F_From_descr = "";
		Result.F_Top_line = 0;
		Result.F_Visible_lines = 0;
		// The letter cell stays 10 by 10 until it is set through RTTI_object_set_real at indexes
		// 18 and 19.
		Result.F_letter_w = 10;
		Result.F_letter_h = 10;
		Result.F_sel_started = false;
		// Copy, select and In_main start enabled, while sel_started and shown_COPIED start off.
		Result.F_Allow_copy = true;
		Result.F_Allow_select = true;
		Result.F_In_main = true;
		Result.F_shown_COPIED = false;
	}
	public static void Do_init_fields_not_simple(C_Preview_text Result)
	{
		// Main_, Font and Back_im start at their class's None instance rather than null, and keep
		// it until assigned.
		Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
		Result.F_Area = C_Geometry.St_rect.New();
		Result.F_Last_time = C_Date_time.St_date_time.New();
		Result.F_Modified = C_Date_time.St_date_time.New();
		Result.F_Text = new DynAStr();
		Result.F_scrollbar = C_Geometry.St_rect.New();
		Result.F_thumb = C_Geometry.St_rect.New();
		Result.F_Font = C_Font.NoneObj_C_Font.hard_link;
		// DynAObjHard receives the St_line None hard link, so St_line.init_class_St_line must have
		// run first or this passes null.
		Result.F_Lines = new DynAObjHard(St_line.NoneObj_St_line.hard_link);
		Result.F_Back_im = C_Bitmap.NoneObj_C_Bitmap.hard_link;
		Result.F_start_sel = St_coord.New();
		Result.F_ending_sel = St_coord.New();
		Result.F_time_copy = C_Date_time.St_date_time.New();
	}
	/// <summary>
	/// Gives the instance its links and method binding but skips both field-initialising steps.
	/// Object fields such as F_Text, F_Lines and the rects therefore stay null. Unlike New, the
	/// hard link is created with 2 as its second argument.
	/// </summary>
	public new static Ref_obj New_nofields() // inner version
	{
		C_Preview_text Result = new C_Preview_text();
		Result.hard_link = new Ref_obj(Result, 2);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		return Result.hard_link;
	}

	/// <summary>
	/// Behaves like New, then registers the owner through Owned_by, and returns the same hard link
	/// that New produced.
	/// </summary>
	public new static Ref_obj New_owned(Ref_obj owner)
	{
		Ref_obj Result = New();
		Result.Obj.Owned_by(owner);
		return Result;
	}

	/// <summary>
	/// Builds the shared None and Dummy instances. It must run before NONE_obj_instance or any
	/// other code that reads NoneObj_C_Preview_text, which is null until then.
	/// </summary>
	public static void init_class_C_Preview_text()
	{
		NoneObj_C_Preview_text = (C_Preview_text)New_nofields().Obj;
		NoneObj_C_Preview_text.hard_link.Count = -1;
		NoneObj_C_Preview_text.Is_NONE_object = true;
		DummyObj_C_Preview_text = (C_Preview_text)New_nofields().Obj;
		// Redirects the None object's write target to Dummy. Writes made through
		// NoneObj_C_Preview_text.Write then change DummyObj, not the None instance.
		NoneObj_C_Preview_text.write = DummyObj_C_Preview_text;
		// Both None and Dummy replace the method set the constructor gave them with a Noneclass
		// one, so calls through their DO use that instead.
		NoneObj_C_Preview_text.DO = new Noneclass_C_Preview_text(NoneObj_C_Preview_text);
		DummyObj_C_Preview_text.DO = new Noneclass_C_Preview_text(DummyObj_C_Preview_text);
	}
	public new static int First_localize_item_C_Preview_text = 455;
	public new static C_Preview_text NoneObj_C_Preview_text;
	public static C_Preview_text DummyObj_C_Preview_text;

	/// <summary>
	/// Element type of the Lines array. It holds a rect in f_Portion, which New sets to a new
	/// St_rect, and three longs that start at 0.
	/// </summary>
	public class St_line: Structure_any
	{
		// ###################
		// #
		// #    RTTI for 'St_line'
		// #

		public Ref_obj f_Portion;
		public long f_Line;
		public long f_Start_x;
		public long f_End_x;

		/// <summary>
		/// Makes a deep copy. Portion is cloned through Structure_any.Clone, so the copy gets its
		/// own rect, and the three longs are copied by value. f_Portion must be non-null here.
		/// </summary>
		public override Ref_obj Clone()
		{
			St_line Result = new St_line();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.f_Portion = ((Structure_any)f_Portion.Obj).Clone();
			Result.f_Line = f_Line;
			Result.f_Start_x = f_Start_x;
			Result.f_End_x = f_End_x;
			return Result.hard_link;
		}

		public new St_line Write
		{
			get
				{
				return (St_line)write;
				}
			set
				{
				write = value;
				}
		}
		/// <summary>
		/// Unlike the outer New, both links here use 1 as their second argument, and there is no
		/// method set to bind.
		/// </summary>
		public static Ref_obj New()
		{
			St_line Result = new St_line();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;

			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);

			return Result.hard_link;
		}
		public static void Do_init_fields_simple(St_line Result)
		{
			Result.f_Line = 0;
			Result.f_Start_x = 0;
			Result.f_End_x = 0;
		}
		public static void Do_init_fields_not_simple(St_line Result)
		{
			Result.f_Portion = C_Geometry.St_rect.New();
		}
		public new static Ref_obj New_nofields() // inner version
		{
			St_line Result = new St_line();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}

		public new static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// Sets up None and Dummy the same way as the outer class, but without a Noneclass method
		/// set.
		/// </summary>
		public new static void init_class_St_line()
		{
			NoneObj_St_line = (St_line)New_nofields().Obj;
			NoneObj_St_line.hard_link.Count = -1;
			NoneObj_St_line.Is_NONE_object = true;
			DummyObj_St_line = (St_line)New_nofields().Obj;
			NoneObj_St_line.write = DummyObj_St_line;
		}
		/// <summary>
		/// Nested structures report no base None object.
		/// </summary>
		public override AL4_object NONE_base_obj()
		{
			return null;
		}

		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_St_line.hard_link;
		}
		public new static St_line NoneObj_St_line;
		public static St_line DummyObj_St_line;
	}
	/// <summary>
	/// Two-long coordinate record used for F_start_sel and F_ending_sel. Both coordinates start at
	/// 0.
	/// </summary>
	public class St_coord: Structure_any
	{
		// ###################
		// #
		// #    RTTI for 'St_coord'
		// #

		public long f_Y;
		public long f_X;

		/// <summary>
		/// Both fields are plain longs, so this copy is complete with no nested clone.
		/// </summary>
		public override Ref_obj Clone()
		{
			St_coord Result = new St_coord();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.f_Y = f_Y;
			Result.f_X = f_X;
			return Result.hard_link;
		}

		public new St_coord Write
		{
			get
				{
				return (St_coord)write;
				}
			set
				{
				write = value;
				}
		}
		public static Ref_obj New()
		{
			St_coord Result = new St_coord();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;

			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);

			return Result.hard_link;
		}
		public static void Do_init_fields_simple(St_coord Result)
		{
			Result.f_Y = 0;
			Result.f_X = 0;
		}
		/// <summary>
		/// Empty because St_coord has no object-valued fields. New still calls it, keeping the same
		/// two-step pattern as the other classes.
		/// </summary>
		public static void Do_init_fields_not_simple(St_coord Result)
		{
		}
		public new static Ref_obj New_nofields() // inner version
		{
			St_coord Result = new St_coord();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}

		public new static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		public new static void init_class_St_coord()
		{
			NoneObj_St_coord = (St_coord)New_nofields().Obj;
			NoneObj_St_coord.hard_link.Count = -1;
			NoneObj_St_coord.Is_NONE_object = true;
			DummyObj_St_coord = (St_coord)New_nofields().Obj;
			NoneObj_St_coord.write = DummyObj_St_coord;
		}
		public override AL4_object NONE_base_obj()
		{
			return null;
		}

		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_St_coord.hard_link;
		}
		public new static St_coord NoneObj_St_coord;
		public static St_coord DummyObj_St_coord;
	}
	/// <summary>
	/// Links the None chain to the parent class's None object, whereas the nested structures return
	/// null.
	/// </summary>
	public override AL4_object NONE_base_obj()
	{
		return C_Preview.NoneObj_C_Preview;
	}

	public override Ref_obj NONE_obj_instance()
	{
		return NoneObj_C_Preview_text.hard_link;
	}
	/// <summary>
	/// Typed view of DO. The constructor stores a Methods_C_Preview_text here, and init_class
	/// replaces it with Noneclass for the None and Dummy instances.
	/// </summary>
	public new Methods_C_Preview_text Do
	{
		get
		{
			return (Methods_C_Preview_text)DO;
		}
	}
	public DynAStr F_Text;
	public long F_Top_line;
	public long F_Visible_lines;
	public Ref_obj F_scrollbar;
	public Ref_obj F_thumb;
	public Ref_obj F_Font;
	public DynAObjHard F_Lines;
	public double F_letter_w;
	public double F_letter_h;
	public Ref_obj F_Back_im;
	public bool F_sel_started;
	public Ref_obj F_start_sel;
	public Ref_obj F_ending_sel;
	public bool F_Allow_copy;
	public bool F_Allow_select;
	public bool F_In_main;
	public Ref_obj F_time_copy;
	public bool F_shown_COPIED;
	/// <summary>
	/// This field has an initialiser, so it is an empty string even on objects made by
	/// New_nofields. The other fields declared here get only C# defaults there.
	/// </summary>
	public string F_From_descr = "";
	public C_Preview_text()
	:    base()
	{
		// The method set's This_obj is filled in afterwards by New or New_nofields.
		DO = new Methods_C_Preview_text(this);
	}
	/// <summary>
	/// Returns true if the path exists as given. Otherwise, for a .jpg or .jpeg extension, it tries
	/// the other spelling: photo.jpg missing but photo.jpeg present gives true. Any other extension
	/// gets no second try.
	/// </summary>
	public static bool M_exists_img(string X_img_p)
	{
		bool Result = false;
		// ###################
		// #
		// #    Exists_img
		// #

		if (C_File_path.M_Exists(X_img_p))
		{
			Result = true;
			return Result;
		}
		if (AL4_system.like_str(C_File_path.M_Ext(X_img_p), ".jpg"))
		{
			Result = C_File_path.M_Exists(C_File_path.M_Change_ext(X_img_p, ".jpeg"));
			return Result;
		}
		if (AL4_system.like_str(C_File_path.M_Ext(X_img_p), ".jpeg"))
		{
			Result = C_File_path.M_Exists(C_File_path.M_Change_ext(X_img_p, ".jpg"));
		}
		return Result;
	}
	/// <summary>
	/// Rebuilds the text one symbol at a time with Single_symbol, then draws the result at X_At
	/// through the canvas's M_Text. X_C must wrap a C_Canvas, or the cast throws.
	/// </summary>
	public static void M_paint_text(Ref_obj X_C, Ref_obj X_At, string X_Text)
	{
		string V_Str_2 = "";
		long V_Counter = 0;
		// ###################
		// #
		// #    paint_text
		// #

		if ("".Equals(X_Text))
		{
			return;
		}
		long V_Il_1_From = 0;
		long V_Il_1_To = X_Text.Length - 1;
		// To is set to Length-1 and then incremented, so the loop's < test still covers the last
		// index. For "abc", the loop runs over 0, 1 and 2.
		V_Il_1_To++;
		for (V_Counter = V_Il_1_From; V_Counter < V_Il_1_To; V_Counter++)
		{
			V_Str_2 += AL4_system.Single_symbol(X_Text, (int)V_Counter);
		}
		((C_Canvas)X_C.Obj).Do.M_Text(X_At, V_Str_2);
	}
	public static FixAStr DATA;
	/// <summary>
	/// DATA is a one-entry table holding an empty string, created once in the static constructor.
	/// Reflection indexes 9 and 29 both report its count.
	/// </summary>
	static C_Preview_text()
	{
		string[] MFL_DATA_0 = new string[1];
		MFL_DATA_0[0] = "";
		DATA = new FixAStr(MFL_DATA_0);
	}
}
}
