using AL4;
namespace EvviTor {
/// <summary>Method set of the file dialog: shows the native open or save dialog.</summary>
public class Methods_C_Dialog_file : Methods_C_Control {
public new C_Dialog_file THIS { get { if (This_obj == null) return C_Dialog_file.NoneObj_C_Dialog_file; return (C_Dialog_file)This_obj; } }
public Methods_C_Dialog_file(C_Dialog_file obj_this) { This_obj = obj_this; }
public Methods_C_Dialog_file() { }
/// <summary>A dialog has no control on the form.</summary>
public override void M_create_control() { }
public override bool M_visual() { return false; }
/// <summary>True when the user chose a file; its name (several on lines when multi-selecting) is in F_Filename.</summary>
public virtual bool M_Select_file() { return C_AL4_file_dialog.M_Select_file(THIS.hard_link); }
}
}
