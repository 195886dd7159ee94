/*
 * Supplies C_Set_dir_color with a handler whose overrides all have empty bodies, so construction
 * hooks, colour setting, selection and click calls do nothing.
 */
using AL4;

namespace EvviTor
{
	public class Noneclass_C_Set_dir_color : Methods_C_Set_dir_color
	{
		public Noneclass_C_Set_dir_color(C_Set_dir_color obj_this): base(obj_this)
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

		public override void M_Set_web_colors(ArrayInt X_List_web_colors)
		{
		}

		public override void M_selection_change()
		{
		}

		public override void M_click()
		{
		}
	}
}
