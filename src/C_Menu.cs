namespace EvviTor
{
	using System;
	using AL4;

	/// <summary>
	/// Builds menu text for C_Form.M_popup_menu: one line per item "ALIAS[,checked|,disabled]:caption[\tshortcut]",
	/// "-" a separator, a caption line followed by "(" opens a submenu and ")" closes it.
	/// </summary>
	public class C_Menu : AL4_object
	{
		public static int First_localize_item_C_Menu = 0;
		public static C_Menu NoneObj_C_Menu;
		public static C_Menu DummyObj_C_Menu;
		const string EOL = "\r\n";

		public override int RTTI_object_type() { return 75; }
		public C_Menu Write { get { return (C_Menu)write; } set { write = value; } }

		public static Ref_obj New_nofields()
		{
			C_Menu Result = new C_Menu();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}
		public static void Do_init_fields_not_simple(C_Menu Result) { }
		public static void init_class_C_Menu()
		{
			NoneObj_C_Menu = (C_Menu)New_nofields().Obj;
			NoneObj_C_Menu.hard_link.Count = -1;
			NoneObj_C_Menu.Is_NONE_object = true;
			DummyObj_C_Menu = (C_Menu)New_nofields().Obj;
			NoneObj_C_Menu.write = DummyObj_C_Menu;
		}
		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Menu.hard_link; }

		/// <summary>An item line; an empty alias makes a caption line (a submenu title before M_Begin).</summary>
		public static string M_Item(string X_Alias, string X_Caption)
		{
			return (X_Alias == "" ? "" : X_Alias + ":") + X_Caption + EOL;
		}

		/// <summary>Marks the item line as checked when X_Checked.</summary>
		public static string M_Checked(string X_Item, bool X_Checked)
		{
			int colon = X_Item.IndexOf(':');
			return !X_Checked || colon < 0 ? X_Item : X_Item.Substring(0, colon) + ",checked" + X_Item.Substring(colon);
		}

		/// <summary>Shows X_Key as the item's shortcut text.</summary>
		public static string M_Hotkey(string X_Item, string X_Key)
		{
			if (X_Key == "") return X_Item;
			string line = X_Item.EndsWith(EOL) ? X_Item.Substring(0, X_Item.Length - EOL.Length) : X_Item;
			return line + "\t" + X_Key + EOL;
		}

		public static string M_Separator() { return "-" + EOL; }
		public static string M_Begin() { return "(" + EOL; }
		public static string M_End() { return ")" + EOL; }
	}
}
