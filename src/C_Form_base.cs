namespace EvviTor
{
	/// <summary>Window states as C_Form.M_State reports them.</summary>
	public static class C_Form_base
	{
		public enum E_State { ST_normal = 0, ST_maximized = 1, ST_minimized = 2 }
	}

	/// <summary>System colour indexes for C_Canvas.M_System_color (4 background, 5 text of a window).</summary>
	public static class C_System_color
	{
		public const int C_Highlight = 13;
	}
}
