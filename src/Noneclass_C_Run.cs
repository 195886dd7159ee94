/*
 * Every override here replaces a Methods_C_Run member with an empty body, so calls through it do
 * nothing.
 */
namespace EvviTor
{
	public class Noneclass_C_Run : Methods_C_Run 
	{
		public Noneclass_C_Run(C_Run obj_this) : base(obj_this) {}
		
		public override void	Erase() {}

		public override void	M_before_CONSTRUCT() {}
		public override void	M_after_CONSTRUCT() {}
		public override void	M_shown() {}
		public override void	M_click() {}
		/// <summary>
		/// Always yields 0 and does no other work.
		/// </summary>
		public override byte	M_closing() { return 0; }
	}
}
