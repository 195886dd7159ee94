/*
 * Overrides Erase, the construct hooks and the click, catalog, timer, shown and value-change
 * handlers of C_Select_age with empty bodies, so calls through this class do nothing.
 */
using AL4;
namespace EvviTor
{
public class Noneclass_C_Select_age : Methods_C_Select_age
{
public
Noneclass_C_Select_age(C_Select_age obj_this) : base(obj_this)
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
public override void M_click()
{
}
public override void M_add_from_cat(string X_base_path, AL4.ArrayStr X_cat)
{
}
public override void M_timer()
{
}
public override void M_shown()
{
}
public override void M_value_change()
{
}
}
}
