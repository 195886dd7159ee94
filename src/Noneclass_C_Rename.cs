/*
 * Defines a Methods_C_Rename subclass in which every override either does nothing or returns a
 * fixed default. Flags return false, byte and long results return 0, and M_handle_key returns an
 * empty string. The constructor only passes its C_Rename argument on to the base constructor.
 */
using AL4;
using System;
using System.Windows.Forms;

namespace EvviTor
{
 // Class to NOT be used. This handles just the pseudo-code of base-class:
 public class Noneclass_C_Rename : Methods_C_Rename
  {
	public Noneclass_C_Rename(C_Rename obj_this) : base(obj_this)// CONSTRUCT M()
	 {
	 }
    public override void Erase() { }

  public override void M_before_CONSTRUCT() // M()
   {
   }
  public override void M_after_CONSTRUCT() // M()
   {
   }

  public override bool M_Single() // M()
   {
    return(false);
   }
  public override void M_shown()
   {
   }
  public override bool M_disabled()
   {
    return(false);
   }
  public override bool M_any_changed()
   {
    return(false);
   }

  public override bool M_any_bad()
   {
    return(false);
   }
  public override bool M_any_ext()
   {
    return(false);
   }
  /// <summary>
  /// Reports false for any name and index, including null or negative ones.
  /// </summary>
  public override bool M_is_bad(string X_Name, long X_Index)
   {
    return(false);
   }
  public override void M_prepare_results()
   {
   }

   public override void M_click()
    {
    }
   public override void M_insert_date_time(string X_what)
    {
    }
   /// <summary>
   /// Gives 0 whether or not X_ext is set.
   /// </summary>
   public override long M_max_len(Boolean X_ext)
    {
     return(0);
    }
   public override void M_paint()
    {
    }
   public override bool M_nnn_checked()
    {
     return(false);
    }
   /// <summary>
   /// Leaves X_Sp exactly as the caller passed it.
   /// </summary>
   public override void M_get_numbered(long X_Index, ArrayStr X_Sp)
    {
    }
  public override byte M_key_down()
   {
    return(0);
   }
  public override bool M_any_ending_spaces(bool X_in_ext)
   {
    return(false);
   }
  public override void M_mouse_down()
   {
   }
  public override void M_mouse_up()
   {
   }
  public override void M_mouse_move()
   {
   }
  public override bool M_mouse_wheel()
   {
    return(false);
   }
  public override byte M_key_press()
   {
    return(0);
   }
  public override void M_do_char(string X_Char)
   {
   }
  /// <summary>
  /// Ignores all four arguments, so X_S is not returned; the result is always "".
  /// </summary>
  public override string M_handle_key(long X_Index, string X_S, long X_M_len, string X_Char)
   {
	return("");
   }
  public override void M_timer()
   {
   }

  public override void M_resize()
   {
   }

  public override bool M_hidden_control()
   {
    return(false);
   }
  public override bool M_column_hidden(string X_Alias)
   {
    return(false);
   }
  public override void M_value_change()
   {
   }
  /// <summary>
  /// Leaves X_d unchanged.
  /// </summary>
  public override void M_decorate_ask_message_dialog(Ref_obj X_d)
   {
   }
 }
}
