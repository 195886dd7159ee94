// STAND-IN: PCX, PCD (Kodak Photo CD) and XPM pictures are not decoded. System.Drawing doesn't read
// them, no decoder package for them loads on net48, and the first commit's C_Pcx, C_Pcd and C_Xpm
// hold no decoding of their own. These answer "no picture", so the preview shows none for them.
using AL4;

namespace EvviTor
{

public partial class C_AL4_drawing
{

public static bool M_Get_pcx_from_stream ( AL4.Ref_obj X_S , long X_Handle ) { return false; }

public static bool M_Get_pcd_from_stream ( AL4.Ref_obj X_S , long X_Handle ) { return false; }

public static bool M_Get_xpm_from_stream ( AL4.Ref_obj X_S , long X_Handle ) { return false; }

} // class C_AL4_drawing

} // namespace
