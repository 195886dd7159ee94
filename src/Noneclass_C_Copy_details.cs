using System.Windows.Forms;
using AL4;


// ---------------------------------------------------------------------------
// This is a non-class of class C_Copy_details class. It has methods
// that cannot be executed, because an object has no instance.
// ---------------------------------------------------------------------------
namespace EvviTor
{
public class Noneclass_C_Copy_details : Methods_C_Copy_details
{

// Constructor, called from class_constructor_object method.

public Noneclass_C_Copy_details(C_Copy_details obj_this) : base(obj_this) {}


// Methods

public override void     Erase()
{
}

public override void     M_before_CONSTRUCT()
{
}

public override void     M_after_CONSTRUCT()
{
}

/// <summary>
/// Returns 0 from closing; no object exists to hold the form open, so nothing here vetoes the
/// close.
/// </summary>
public override byte     M_closing()
{
    return 0;
}

public override void     M_click()
{
}

public override void     M_timer()
{
}

public override void     M_Get_info()
{
}

public override void     M_fullfill_selection()
{
}

public override void     M_mouse_up()
{
}

/// <summary>
/// Returns 0, so key handling on a missing object never reports the key as consumed.
/// </summary>
public override byte     M_key_up()
{
    return 0;
}

public override void     M_menu_item()
{
}

public override void     M_value_change()
{
}

public override void     M_filter_update()
{
}

public override void     M_shown()
{
}

public override void     M_selection_change()
{
}

public override void     M_update_info()
{
}

public override void     M_mouse_move()
{
}

} // class Noneclass_C_Copy_details
} // EvviTor
