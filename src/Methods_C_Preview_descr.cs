/*
 * Supplies the method set for description previews by overriding three text-preview methods.
 * Want_text does nothing beyond the recursion guard, the font face is fixed to Arial, and bold is
 * always returned true. Each override raises the shared recursion counter on entry and lowers it
 * in finally.
 */
using AL4;

namespace EvviTor
{
public class Methods_C_Preview_descr : Methods_C_Preview_text
{
	public new C_Preview_descr THIS
	{
		get
			{
			// A method set built with the parameterless constructor has no This_obj, so THIS falls
			// back to the None description object rather than null.
			return This_obj == null
			? C_Preview_descr.NoneObj_C_Preview_descr
			: (C_Preview_descr)This_obj;
			}
	}

	public Methods_C_Preview_descr(C_Preview_descr obj_this): base()
	{
		This_obj = obj_this;
	}
	public Methods_C_Preview_descr(): base()
	{
	}
	public override void M_want_text()
	{
		// ###################
		// #
		// #    Want_text
		// #

		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			throw new TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		try
		{
		}
		finally
		{
			AL4_system.Recursion_counter--;
		}
	}
	public override string M_font_face()
	{
		// ###################
		// #
		// #    Font_face
		// #

		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			throw new TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		string Result = "";
		try
		{
			Result = "Arial";
			return Result;
		}
		catch(TooDeepRecursionException e)
		{
			AL4_system.Any_exception(e);
			// The counter includes this call, so a value above 1 means an outer call exists and
			// the exception is rethrown to it. Only the outermost call absorbs it and returns an
			// empty face.
			if (AL4_system.Recursion_counter > 1)
				throw;
			else
				return "";
		}
		finally
		{
			AL4_system.Recursion_counter--;
		}
	}
	public override bool M_font_bold()
	{
		// ###################
		// #
		// #    Font_bold
		// #

		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			throw new TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		bool Result = false;
		try
		{
			Result = true;
			return Result;
		}
		catch(TooDeepRecursionException e)
		{
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1)
				throw;
			else
				return false;
		}
		finally
		{
			AL4_system.Recursion_counter--;
		}
	}
}
}
