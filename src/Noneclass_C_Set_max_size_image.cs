using AL4;


namespace EvviTor {
/// <summary>
/// Variant used for the shared NONE object; its lifecycle hooks are empty so calls on a NONE
/// instance have no effect.
/// </summary>
public class Noneclass_C_Set_max_size_image : Methods_C_Set_max_size_image {
	public Noneclass_C_Set_max_size_image(C_Set_max_size_image obj_this) : base (obj_this) { }
	public override void Erase() {
	}
	public override void M_before_CONSTRUCT() {
	}
	public override void M_after_CONSTRUCT() {
	}
} // end of class Noneclass_C_Set_max_size_image

} // end of project namespace EvviTor
