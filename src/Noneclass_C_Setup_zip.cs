/*
 * Supplies inert behavior for C_Setup_zip. Every override here either does nothing or returns
 * false or 0, so its display, validation, closing and test hooks report no hidden, incorrect or
 * disabled state.
 */
using System.IO.Compression;

namespace EvviTor
{
	public class Noneclass_C_Setup_zip : Methods_C_Setup_zip
	{
		public Noneclass_C_Setup_zip(C_Setup_zip obj_this) : base(obj_this)
		{
		}
		
		public override void Erase()
		{
		}
		
		public override void M_before_CONSTRUCT()
		{
		}
		
		public override void M_after_CONSTRUCT()
		{
		}
		
		public override void M_shown()
		{
		}
		
		public override bool M_hidden_control()
		{
			return false;
		}
		
		public override bool M_incorrect_settings()
		{
			return false;
		}
		
		public override bool M_disabled()
		{
			return false;
		}
		
		/// <summary>
		/// Returns 0 as the closing result.
		/// </summary>
		public override byte M_closing()
		{
			return 0;
		}
		
		public override void M_update()
		{
		}
		
		public override void M_click()
		{
		}
		
		public override void M_selection_change()
		{
		}
		
		public override void M_Test_running(string X_Program)
		{
		}
	}
}
