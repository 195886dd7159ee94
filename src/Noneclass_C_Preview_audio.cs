/*
 * Gives a preview-audio object do-nothing behaviour. Each override here either has an empty body
 * or returns a fixed default: false, 0 or an empty string. Calls to these methods on this object
 * therefore play nothing, paint nothing, track no position and create or remove no temporary file.
 */
namespace EvviTor {
public class Noneclass_C_Preview_audio : Methods_C_Preview_audio {
public Noneclass_C_Preview_audio(C_Preview_audio obj_this) : base(obj_this) {
}
public override void Erase() {
}
public override bool M_Ignore_size() {
return false;
}
public override bool M_playing_audio() {
return false;
}
public override void M_set_playing(bool X_value) {
}
public override double M_Current_pos() {
return 0d;
}
public override bool M_Is_playing() {
return false;
}
public override void M_Play() {
}
public override void M_Pause() {
}
public override void M_Paint(AL4.Ref_obj X_C, AL4.Ref_obj X_Dest) {
}
/// <summary>
/// Like the other bool overrides, this returns false, so the mouse and playing queries always get a
/// plain no.
/// </summary>
public override bool M_Mouse_move(AL4.Ref_obj X_M, byte X_B) {
return false;
}
public override bool M_Mouse_down(AL4.Ref_obj X_M, byte X_B) {
return false;
}
public override void M_Play_from(double X_New_pos) {
}
public override void M_reposition_audio() {
}
public override void M_change_volume() {
}
public override void M_Apply_volume() {
}
public override string M_source_file(string X_path) {
return "";
}
/// <summary>
/// The empty string stands for "no copy made", and M_remove_temp_file matches it by removing
/// nothing.
/// </summary>
public override string M_make_temp_copy() {
return "";
}
public override void M_remove_temp_file() {
}
public override void M_play_stop() {
}
public override void M_Stop() {
}
public override void M_Mouse_up(AL4.Ref_obj X_M, byte X_B) {
}
public override void M_Go_to_next_track(bool X_Anyway) {
}
public override void M_Go_to_prev() {
}
public override void M_Timer_event() {
}
}
}
