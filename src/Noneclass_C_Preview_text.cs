/*
 * Method table installed on the NONE placeholder of C_Preview_text. Every override does nothing
 * and returns an empty string or false, so painting, selection, text loading and mouse calls made
 * on the placeholder have no effect and report nothing as handled.
 */
using System.Runtime.CompilerServices;
using AL4;


namespace EvviTor
{
public class Noneclass_C_Preview_text : Methods_C_Preview_text //Prevents the NONE instance of being unlegaly instantiated
{
   public Noneclass_C_Preview_text( C_Preview_text obj_this ) : base(obj_this){}
   public override void Erase(){}
   public override void M_want_text(){}
   public override string M_font_face(){ return "";}
   public override bool M_font_bold(){ return false;}
   public override void M_Paint( AL4.Ref_obj X_C, AL4.Ref_obj X_Dest ){}
   public override void M_paint_clipped( AL4.Ref_obj X_C, AL4.Ref_obj X_D ){}
   public override void M_filled_text( AL4.Ref_obj X_C, AL4.Ref_obj X_At, string X_S ){}
   public override void M_Set_selection( AL4.Ref_obj X_Start, AL4.Ref_obj X_End ){}
   public override bool M_Mouse_move( AL4.Ref_obj X_M, byte X_B ){ return false;}
   public override void M_Mouse_up( AL4.Ref_obj X_M, byte X_B ){}
   public override void M_Mouse_double_click( AL4.Ref_obj X_M, byte X_B ){}
};

}
