using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using AL4;
using AL4.C;

using _X = EvviTor.Class_ref_objects; 
using _ = AL4.Class_ref_objects;
namespace EvviTor 


{
using TCol = System.Drawing.Color;
using TCulture = System.Globalization.CultureInfo;
using TDictionary = System.Collections.Generic.Dictionary<int, int>;

  //%(1) NoneClass for the class C_Ask_overwrite
	public class Noneclass_C_Ask_overwrite : Methods_C_Ask_overwrite
	{ public Noneclass_C_Ask_overwrite(C_Ask_overwrite obj_this)	:base	(obj_this){;}
		///<summary>Erases all non-primitive data of this and nested data objects
		///<para>*** Use always when an object is effectively empty:  Erase();</para>
		///</summary>
		public override void Erase()
		{
		}//:::
		
		public override void M_before_CONSTRUCT () 
		{
		}//:::
		public override void M_after_CONSTRUCT () 
		{
		}//:::

		public override void M_shown () 
		{
		}//:::
		
		/// <summary>
		/// Zero is the neutral answer here: no key is reported as handled.
		/// </summary>
		public override  byte M_key_down () 
		{
			return 0;
		}//:::
		
		public override void M_click () 
		{
		}//:::
		
		/// <summary>
		/// False keeps every control visible; M_column_hidden and M_disabled likewise hide or
		/// disable nothing.
		/// </summary>
		public override bool M_hidden_control ()
		{
			return false; 
		}//:::

		// This method has as formal parameter a column of the connected
		// table of the object; the result must tell whether that column
		// is hidden or not:

		public override bool M_column_hidden (string X_Alias)
		{
			return false; 
		}//:::
		
		public override void M_paint ()
		{
		}//:::

		public override  Ref_obj M_create_preview 
		( string X_path
		, Ref_obj X_area
		)
		{
			// Returns the shared empty preview instead of building a new one, so the path and area
			// arguments are ignored and no preview object is created per call.
			return C_Preview.NoneObj_C_Preview.hard_link;
		}//:::
		
		public override void M_timer (){;}
		public override void M_mouse_move (){;}
		public override void M_mouse_down (){;}
		public override void M_mouse_up (){;}

		public override bool M_disabled ()
		{//:::
			return false;
		}//:::

		///<summary>
		///<para>*** Called when the dialog box is closed.  </para>
		///</summary>
		public override void M_Ready_now (string X_Result)
		{
		}//:::

		/// <summary>
		/// Zero lets the close go ahead unchanged; this class never acts on closing.
		/// </summary>
		public override byte M_closing ()
		{	
			return 0;
		}//:::
	}
}
