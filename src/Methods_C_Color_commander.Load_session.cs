/*
 * Restores a saved window session from configuration and handles edits in the two address boxes.
 * M_load_session reads the root, "Common" and per-session config sections into the commander's
 * fields. It then rebuilds the tab strip from numbered Tab_N keys, reloads favorites, may start
 * nearby closed sessions through M_restore_nearest_sessions, resumes the saved audio file and
 * finally saves the session. F_loading_session is set for the whole load and restored afterwards,
 * and a call made while a load is under way returns at once. M_value_change handles ADDRESS and
 * ADDRESS_2 changes under a shared recursion counter, and runs one address-change routine for both
 * boxes by temporarily swapping F_Editor and F_Address.
 */
using System;

namespace EvviTor
{
public partial class Methods_C_Color_commander: Methods_C_Form_common
{
/// <summary>
/// X_what becomes F_Session_ID, which names the config section holding the tabs, scale, colours and
/// player state, and which also prefixes the FORM bounds key and the Player section.
/// </summary>
public virtual void M_load_session(String X_what)
{
AL4.Ref_obj/*yyysC_Config*/V_Config = C_Config.NoneObj_C_Config.hard_link;

double V_Scale = (double)0;

/*yyyrxString*/ String V_Time = "";

AL4.DynAStr V_Selected_pos = new AL4.DynAStr();

// V_Result ends up holding the saved session time parsed from the Time key, while V_From only
// holds the intermediate value after the hours are added.
AL4.Ref_obj/*yyysC_Date_time.St_date_time*/V_Result = C_Date_time.St_date_time.New();

AL4.Ref_obj/*yyysC_Date_time.St_date_time*/V_From = C_Date_time.St_date_time.New();

long V_TabI = (long)0;

/*yyyrxString*/ String V_Tab = "";

AL4.Ref_obj/*yyysC_Computer*/V_Tmpc = C_Computer.NoneObj_C_Computer.hard_link;

AL4.Ref_obj/*yyysC_Directory*/V_Tmpd = C_Directory.NoneObj_C_Directory.hard_link;

/*yyyrxString*/ String V_S = "";

AL4.DynAStr V_Filter_and_sort = new AL4.DynAStr();

AL4.Ref_obj/*yyysC_Text_file*/V_Favorites2 = C_Text_file.NoneObj_C_Text_file.hard_link;

bool V_ok = false;

double V_Position = (double)0;

AL4.Ref_obj/*yyysC_Directory*/V_Act_dir = C_Directory.NoneObj_C_Directory.hard_link;

AL4.Ref_obj/*yyysC_Preview_audio*/V_Auv = C_Preview_audio.NoneObj_C_Preview_audio.hard_link;


try {
// A call that arrives while a load is already under way returns at once, and the outer finally
// still releases the locals.
if(((C_Color_commander)(object)THIS.hard_link.Obj).F_loading_session)
 {
return;
 /*SPlace*/}
// Because of the return above, this is always false here, and the inner finally puts it back even
// when a later step throws or returns early.
bool V_Old_loading = ((C_Color_commander)(object)THIS.hard_link.Obj).F_loading_session;

try {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_loading_session=true;
// The root config supplies only the theme: exactly "Dark" turns dark mode on, and any other value
// turns it off.
AL4.AL4_object.Object_assign_hard(ref V_Config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "").Obj);
V_Config.Ref_dec_hard();
THIS.Do.M_Set_dark_theme("Dark".Equals(((C_Config)(object)V_Config.Obj).Do.M_Str("theme")));
// In the Common section, Show_hidden and Show_system are true only when their integer value is
// exactly 1. The optional keys below are applied only when present, so an absent key keeps the
// field's current value.
AL4.AL4_object.Object_assign_hard(ref V_Config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "Common").Obj);
V_Config.Ref_dec_hard();
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Show_hidden=((C_Config)(object)V_Config.Obj).Do.M_Int("Show_hidden").Equals((long)1);
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Show_system=((C_Config)(object)V_Config.Obj).Do.M_Int("Show_system").Equals((long)1);
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Store_time_used"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Store_time_used=((C_Config)(object)V_Config.Obj).Do.M_Int("Store_time_used").Equals((long)1);
 /*SPlace*/}
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Ignore_1st_square_brackets"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Ignore_1st_sq=((C_Config)(object)V_Config.Obj).Do.M_Int("Ignore_1st_square_brackets").Equals((long)1);
 /*SPlace*/}
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Use_hieroglyphs_in_filters"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Use_hierog=((C_Config)(object)V_Config.Obj).Do.M_Int("Use_hieroglyphs_in_filters").Equals((long)1);
 /*SPlace*/}
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Highlight_percents"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Highlight_percents=((C_Config)(object)V_Config.Obj).Do.M_Int("Highlight_percents");
 /*SPlace*/}
// The trimmed list always gets one trailing space appended, so "a b" with surrounding blanks
// becomes "a b ".
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Handle_unfinished_torrent_files"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Handle_unfinished_torrent_files=C_String_functions.M_Trim(((C_Config)(object)V_Config.Obj).Do.M_Str("Handle_unfinished_torrent_files"))+" ";
 /*SPlace*/}
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Max_image_to_preview"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Max_size_image_to_preview=((C_Config)(object)V_Config.Obj).Do.M_Int("Max_image_to_preview");
 /*SPlace*/}
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Filters_multiline"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Filters_multiline=((C_Config)(object)V_Config.Obj).Do.M_Bool("Filters_multiline");
 /*SPlace*/}
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Session_ID=X_what;
// F_Session_ID must already be set here, because this call and the following config read both use
// it as the key, and the window bounds come from "<session>\FORM".
THIS.Do.M_Restore_bounds("ColorCommander",((C_Color_commander)(object)THIS.hard_link.Obj).F_Session_ID +"\\FORM", "*");
AL4.AL4_object.Object_assign_hard(ref V_Config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Session_ID).Obj);
V_Config.Ref_dec_hard();
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_circle_tabs=((C_Config)(object)V_Config.Obj).Do.M_Bool("Circle_tabs");
if(((C_Config)(object)V_Config.Obj).Do.M_Present("scale"))
 {
// Scale is clamped to the range 0.2 to 4: "5" gives 4, "0.1" gives 0.2 and "1.5" stays 1.5.
// Without the key, the current scale is left as it is.
V_Scale=C_Sorting.M_Minimum_of_two_values(C_Sorting.M_Maximum_of_two_values(C_Mathematics.M_Real(((C_Config)(object)V_Config.Obj).Do.M_Str("scale")), 0.2), 4);
THIS.Do.M_Set_scale(V_Scale);
 /*SPlace*/}
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Session_name=((C_Config)(object)V_Config.Obj).Do.M_Str("Name");
THIS.Do.M_Set_colors_by_session(THIS.hard_link, (long)4290822336);
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Grayscale_fore=((C_Config)(object)V_Config.Obj).Do.M_Bool("Grayscale_fore");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Grayscale_back=((C_Config)(object)V_Config.Obj).Do.M_Bool("Grayscale_back");
// The player settings are read as a group, so Auto_advance and Random_order are read only when
// Volume is present.
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Volume"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Current_volume=((C_Config)(object)V_Config.Obj).Do.M_Real("Volume");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Auto_advance=((C_Config)(object)V_Config.Obj).Do.M_Bool("Auto_advance");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Random_order=((C_Config)(object)V_Config.Obj).Do.M_Bool("Random_order");
 /*SPlace*/}
// All six preview flags are read only when the Preview_descript_ion key exists, so that one key
// gates the whole group.
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Preview_descript_ion"))
 {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Preview_texts=((C_Config)(object)V_Config.Obj).Do.M_Bool("Preview_texts");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Preview_images=((C_Config)(object)V_Config.Obj).Do.M_Bool("Preview_images");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Preview_videos=((C_Config)(object)V_Config.Obj).Do.M_Bool("Preview_video");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Preview_archives=((C_Config)(object)V_Config.Obj).Do.M_Bool("Preview_archives");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Preview_descript_ion=((C_Config)(object)V_Config.Obj).Do.M_Bool("Preview_descript_ion");
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Preview_dir=((C_Config)(object)V_Config.Obj).Do.M_Bool("Preview_dir");
 /*SPlace*/}
// Time is normalised by turning ':' and ' ' into '-', so a value shaped "a-b-c d:e:f" splits into
// six fields. The first three go to M_Date, and the last three are added as hours, minutes and
// seconds.
V_Time = ((C_Config)(object)V_Config.Obj).Do.M_Str("Time");
V_Time=C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(V_Time, ":", "-"), " ", "-");
V_Selected_pos.Delete_range(0,2147483647);
C_String_functions.M_Split(V_Selected_pos, V_Time, "-");
AL4.AL4_object.Object_assign_hard(ref V_Result, C_Date_time.M_Date(AL4.AL4_system.Int(V_Selected_pos.get_str((long)0)), AL4.AL4_system.Int(V_Selected_pos.get_str((long)1)), AL4.AL4_system.Int(V_Selected_pos.get_str((long)2))).Obj);
V_Result.Ref_dec_hard();
// The time built here is the session's saved time, which is later handed to
// M_restore_nearest_sessions as the reference point.
AL4.AL4_object.Object_assign_hard(ref V_From, C_Date_time.M_Add_hours(V_Result, AL4.AL4_system.Int(V_Selected_pos.get_str((long)3))).Obj);
V_From.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref V_Result, C_Date_time.M_Add_minutes(V_From, AL4.AL4_system.Int(V_Selected_pos.get_str((long)4))).Obj);
V_Result.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref V_Result, C_Date_time.M_Add_seconds(V_Result, AL4.AL4_system.Int(V_Selected_pos.get_str((long)5))).Obj);
V_Result.Ref_dec_hard();
((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Clear();
((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Clear();
V_TabI=(long)0;
long V_Temp_long;
V_Temp_long= 99;
V_Temp_long++;
// Tabs are read as Tab_0, Tab_1 and so on up to Tab_99, since the bound is 99 + 1 with a strict
// less-than. Reading stops at the first missing number, so a gap hides every later tab.
for(;V_TabI<V_Temp_long;V_TabI++)
{
if(!((C_Config)(object)V_Config.Obj).Do.M_Present("Tab_"+AL4.AL4_system.Str((double)V_TabI)))
 {
break;
 /*SPlace*/}
V_Tab = ((C_Config)(object)V_Config.Obj).Do.M_Str("Tab_"+AL4.AL4_system.Str((double)V_TabI));
string[] C_Strings_C2280={"", "/"};
// An empty value or "/" makes a computer tab instead of a directory tab, and that tab gets weak
// links back to this commander and its editor before CONSTRUCT runs.
if(AL4.AL4_system.ArrayContains(C_Strings_C2280, V_Tab))

/*XF5110*/ {
AL4.AL4_object.Object_assign_hard(ref V_Tmpc, C_Computer.New().Obj);
AL4.AL4_object.Object_assign_weak(ref ((C_Computer)(object)V_Tmpc.Obj.write).F_Main_, THIS.hard_link.Obj);
AL4.AL4_object.Object_assign_weak(ref ((C_Computer)(object)V_Tmpc.Obj.write).F_Edit_, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj);
((C_Computer)(object)V_Tmpc.Obj).Do.CONSTRUCT();
((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(V_Tmpc);
((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Insert_tab(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count(), ((C_Computer)(object)V_Tmpc.Obj).Do.M_Label(), V_Tmpc);
/*~F5110*/} else/*XF5111*/ {
// Each tab is inserted at index M_Count(), which appends it, so the sort and compact settings
// below address the last entry of F_Data_ (Count - 1), the tab just added.
AL4.AL4_object.Object_assign_hard(ref V_Tmpd, C_Directory.M_New_dir(THIS.hard_link, V_Tab).Obj);
((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(V_Tmpd);
V_Tmpd.Ref_dec_hard();
((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Insert_tab(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count(), ((C_Directory)(object)V_Tmpd.Obj).Do.M_Label(), V_Tmpd);
/*~F5111*/}
THIS.Do.M_update_caption();
// The sort value has the form "<order>,<direction>", with quotes around the order name stripped.
// For example, "'BY_SIZE',desc" gives F_Order_by 2 and F_Descendant true.
V_S="Tab_"+AL4.AL4_system.Str((double)V_TabI)+"_sort";
if(((C_Config)(object)V_Config.Obj).Do.M_Present(V_S))
 {
V_S = ((C_Config)(object)V_Config.Obj).Do.M_Str(V_S);
V_Filter_and_sort.Delete_range(0,2147483647);
C_String_functions.M_Split(V_Filter_and_sort, V_S, ",");
int V_Temp_int;
V_Temp_int=-1;
string V_Switch_alias = C_String_functions.M_Replace_all(V_Filter_and_sort.get_str((long)0), "'", "");
// Appending '\0' lets an empty first field be indexed safely; such a field then matches no case,
// and V_Temp_int stays -1.
switch(string.Concat(V_Switch_alias,'\0')[0])
{
case 'B':
{
if(V_Switch_alias == "BY_NAME")
{
V_Temp_int=0;
}
else
if(V_Switch_alias == "BY_EXT")
{
V_Temp_int=1;
}
else
if(V_Switch_alias == "BY_SIZE")
{
V_Temp_int=2;
}
else
if(V_Switch_alias == "BY_DATE")
{
V_Temp_int=3;
}
break;
}
}
// The mapping is BY_NAME to 0, BY_EXT to 1, BY_SIZE to 2 and BY_DATE to 3. A value of -1, from any
// other name, leaves F_Order_by unchanged.
int C_Switch1 = V_Temp_int;
switch(C_Switch1)
{
case 0:
{
((C_Prototype)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Prototype.NoneObj_C_Prototype.hard_link).Obj.write).F_Order_by=0;
break;
}
case 1:
{
((C_Prototype)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Prototype.NoneObj_C_Prototype.hard_link).Obj.write).F_Order_by=1;
break;
}
case 2:
{
((C_Prototype)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Prototype.NoneObj_C_Prototype.hard_link).Obj.write).F_Order_by=2;
break;
}
case 3:
{
((C_Prototype)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Prototype.NoneObj_C_Prototype.hard_link).Obj.write).F_Order_by=3;
break;
}
}
/*~xn6*/if("desc".Equals(V_Filter_and_sort.get_str((long)1)))
 {
((C_Prototype)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Prototype.NoneObj_C_Prototype.hard_link).Obj.write).F_Descendant=true;
 /*SPlace*/}
/*~Sort tab*/ }
// Compact view stores its column count as the key's integer value, and the last tab is read as a
// directory for these two writes.
if(((C_Config)(object)V_Config.Obj).Do.M_Present("Tab_"+AL4.AL4_system.Str((double)V_TabI)+"_compact"))
 {
((C_Directory)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Compact_view=true;
((C_Directory)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.Count- 1), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Columns=((C_Config)(object)V_Config.Obj).Do.M_Int("Tab_"+AL4.AL4_system.Str((double)V_TabI)+"_compact");
 /*SPlace*/}
// Columns are restored by the tab's number, which matches the Tab_N index used for the keys above.
THIS.Do.M_restore_columns(V_TabI);
/*~Tabs*/ }
// Current_tab is selected only after all tabs exist.
THIS.Do.M_Select_tab(((C_Config)(object)V_Config.Obj).Do.M_Int("Current_tab"));
// Everything after this needs the ColorCommander folder under that special directory. If the
// folder is missing, the method returns here, which skips favorites, nearby sessions and the
// player resume, and also skips the M_save_session call after the finally.
V_S = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir((long)26))+"ColorCommander";
if(!C_File_path.M_Directory_exists(V_S))
 {
return;
 /*SPlace*/}
V_S = C_String_functions.M_Trailing_slash(V_S)+"Favorites.fav";
AL4.AL4_object.Object_assign_hard(ref V_Favorites2, C_Text_file.New().Obj);
((C_Text_file)(object)V_Favorites2.Obj.write).F_Path=V_S;
((C_Text_file)(object)V_Favorites2.Obj.write).F_Encoding=2;
((C_Text_file)(object)V_Favorites2.Obj).Do.M_Load(((C_Color_commander)(object)THIS.hard_link.Obj).F_favorites1);
// Command-line parameters are scanned from index 1 through M_Count_param() inclusive, and V_ok
// records whether any of them starts with "/session:".
V_TabI=(long)1;
long V_Temp_long2;
V_Temp_long2=C_System_functions.M_Count_param();
V_Temp_long2++;
for(;V_TabI<V_Temp_long2;V_TabI++)
{
if(C_String_functions.M_Starting(C_System_functions.M_Parameter(V_TabI), "/session:"))
 {
V_ok=true;
break;
 /*SPlace*/}
/*~For2*/ }
// Programs started by M_restore_nearest_sessions receive a "/session:" argument, so only a start
// without one looks for other sessions saved within 30 seconds of this one.
if(!V_ok)
 {
THIS.Do.M_restore_nearest_sessions(V_Result);
 /*SPlace*/}
// Player state lives in the "<session>\Player" section, where Playfile is a full path and Position
// is the resume point.
AL4.AL4_object.Object_assign_hard(ref V_Config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Session_ID+"\\Player").Obj);
V_Config.Ref_dec_hard();
V_S = ((C_Config)(object)V_Config.Obj).Do.M_Str("Playfile");
V_Position = ((C_Config)(object)V_Config.Obj).Do.M_Real("Position");
V_TabI=(long)0;
long V_Temp_long3;
V_Temp_long3=((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count()- 1;
V_Temp_long3++;
// The loop looks for the first directory tab whose F_Path equals Playfile's folder, and the
// Is_none check skips entries that As_obj does not yield as a directory. Every exit from a
// matching body breaks the loop, so only one tab is ever tried.
for(;V_TabI<V_Temp_long3;V_TabI++)
{
AL4.AL4_object.Object_assign_hard(ref V_Act_dir, AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)V_TabI), C_Directory.NoneObj_C_Directory.hard_link).Obj);
if(( !AL4.AL4_system.Is_none(V_Act_dir) )
&&C_File_path.M_Extract_path(V_S).Equals(((C_Directory)(object)V_Act_dir.Obj).F_Path)
)

/*XF5113*/ {
// A missing file, or a selection that comes out empty, ends the resume without playing anything.
if(!C_File_path.M_Exists(V_S))
 {
break;
 /*SPlace*/}
THIS.Do.M_Select_tab(V_TabI);
((C_Directory)(object)V_Act_dir.Obj).Do.M_Want_select(C_File_path.M_Extract_file_name(V_S));
((C_Directory)(object)V_Act_dir.Obj).Do.M_apply_wanted();
if(((C_Directory)(object)V_Act_dir.Obj).F_Selected.Count == (long)0)
 {
break;
 /*SPlace*/}
long V_Index;
// M_Want_preview returns an index into F_All_preview, and the entry at that index is then taken as
// an audio preview.
V_Index=THIS.Do.M_Want_preview(V_S, C_Geometry.St_rect.New(), ((C_Color_commander)(object)THIS.hard_link.Obj).F_All_preview);
AL4.AL4_object.Object_assign_hard(ref V_Auv, AL4.AL4_system.As_obj(((C_Color_commander)(object)THIS.hard_link.Obj).F_All_preview.get_obj((int)V_Index), C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj);
((C_Preview_audio)(object)V_Auv.Obj).Do.M_Play_from(0);
((C_Preview_audio)(object)V_Auv.Obj).Do.M_Play();
((C_Preview_audio)(object)V_Auv.Obj).Do.M_Play_from(V_Position);
((C_Preview_audio)(object)V_Auv.Obj).Do.M_Apply_volume();
break;
/*~F5113*/}
/*~For3*/ }
/*~Play*/ }
finally {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_loading_session=V_Old_loading;
}
// Saving runs only when the body finished without an early return, and only after the loading flag
// has been restored.
THIS.Do.M_save_session();
 } catch(System.OutOfMemoryException V_Any_exception) {
// Only OutOfMemoryException is caught here. It is reported, then rethrown while Recursion_counter
// is above 1, and swallowed at the outermost level; this method never changes the counter itself.
AL4.AL4_system.Any_exception(V_Any_exception);
if(AL4.AL4_system.Recursion_counter > 1
)
 {
throw;

/*SPlace*/}

return;

}
 finally { 
// This runs on every exit path, including both early returns, releasing the hard references and
// clearing the lists.
V_Config.Ref_dec_hard();
V_Selected_pos.Clear();
V_Result.Discard_struct();
V_From.Discard_struct();
V_Tmpc.Ref_dec_hard();
V_Tmpd.Ref_dec_hard();
V_Filter_and_sort.Clear();
V_Favorites2.Ref_dec_hard();
V_Act_dir.Ref_dec_hard();
V_Auv.Ref_dec_hard(); }
}
/// <summary>
/// Starts other saved sessions that are closed, have a non-blank Name and have a Time within 30
/// seconds of X_time_from. Each one is started as a separate program with the argument
/// "/session:&lt;id&gt;".
/// </summary>
public virtual void M_restore_nearest_sessions(AL4.Ref_obj/*yyysC_Date_time.St_date_time*/X_time_from)
{
AL4.Ref_obj/*yyysC_Config*/V_Config = C_Config.NoneObj_C_Config.hard_link;

AL4.DynAStr V_All = new AL4.DynAStr();

/*yyyrxString*/ String V_S = "";

AL4.Ref_obj/*yyysC_Config*/V_Cur = C_Config.NoneObj_C_Config.hard_link;

/*yyyrxString*/ String V_Time = "";

AL4.DynAStr V_Selected_pos = new AL4.DynAStr();

AL4.Ref_obj/*yyysC_Date_time.St_date_time*/V_Result = C_Date_time.St_date_time.New();

AL4.Ref_obj/*yyysC_Date_time.St_date_time*/V_From = C_Date_time.St_date_time.New();


try {
// The root config's values are listed, and the text after "session " in each value is used as the
// section name to read.
AL4.AL4_object.Object_assign_hard(ref V_Config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "").Obj);
V_Config.Ref_dec_hard();
V_All.Delete_range(0,2147483647);
((C_Config)(object)V_Config.Obj).Do.M_List_values(V_All);
// The root config is released before the loop, because only the listed values are used from here
// on.
AL4.AL4_object.Object_assign_hard(ref V_Config, C_Config.NoneObj_C_Config.hard_link.Obj);

int V_Temp_int;
V_Temp_int = V_All.Count;
for(int V_I=0;V_I<V_Temp_int;V_I++)
{
V_S = V_All.get_str((long)V_I);
V_S=C_String_functions.M_After(V_S, "session ");
// The current session is skipped, so it is never started again from itself.
if(!((C_Color_commander)(object)THIS.hard_link.Obj).F_Session_ID.Equals(V_S))
 {
AL4.AL4_object.Object_assign_hard(ref V_Cur, C_Config.M_New_read_config(THIS.Do.M_App(), 0, V_S).Obj);
V_Cur.Ref_dec_hard();
// Closed must be non-zero and Name must be non-blank after trimming, and sessions that fail either
// test are ignored.
if((!((C_Config)(object)V_Cur.Obj).Do.M_Int("Closed").Equals((long)0))
&&!"".Equals(C_String_functions.M_Trim(((C_Config)(object)V_Cur.Obj).Do.M_Str("Name")))
)

/*XF5112*/ {
V_Time = ((C_Config)(object)V_Cur.Obj).Do.M_Str("Time");
// The Time parsing matches M_load_session; the two replacements run in the other order here, but
// the result is the same.
V_Time=C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(V_Time, " ", "-"), ":", "-");
V_Selected_pos.Delete_range(0,2147483647);
C_String_functions.M_Split(V_Selected_pos, V_Time, "-");
AL4.AL4_object.Object_assign_hard(ref V_Result, C_Date_time.M_Date(AL4.AL4_system.Int(V_Selected_pos.get_str((long)0)), AL4.AL4_system.Int(V_Selected_pos.get_str((long)1)), AL4.AL4_system.Int(V_Selected_pos.get_str((long)2))).Obj);
V_Result.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref V_From, C_Date_time.M_Add_hours(V_Result, AL4.AL4_system.Int(V_Selected_pos.get_str((long)3))).Obj);
V_From.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref V_Result, C_Date_time.M_Add_minutes(V_From, AL4.AL4_system.Int(V_Selected_pos.get_str((long)4))).Obj);
V_Result.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref V_Result, C_Date_time.M_Add_seconds(V_Result, AL4.AL4_system.Int(V_Selected_pos.get_str((long)5))).Obj);
V_Result.Ref_dec_hard();
// The difference is taken as an absolute value, so both earlier and later sessions count. For
// example, sessions 29 seconds apart start the program, while 30 seconds apart do not, because the
// test is strict.
if(C_Mathematics.M_abs(C_Date_time.M_Seconds_diff(V_Result, X_time_from)) < 30
)

/*XF15114*/ {
/*yyyrxString*/ String TEMP_3 = C_System_functions.M_Start_dir()+"Color_cat"+C_String_functions.M_if(THIS.Do.M_Is_windows(), ".exe");
/*yyyrxString*/ String TEMP_4= "/session:"+V_S;
// The program is Color_cat in the start directory, with ".exe" added only on Windows, and it
// receives the session id after "/session:".
C_System_functions.M_Start_program(TEMP_3, TEMP_4);
/*~F15114*/}
/*~F5112*/}
/*~F3*/ }
} 
}
 finally { 
// This runs however the loop ends and releases both configs, clears the lists and discards the
// time structures.
V_Config.Ref_dec_hard();
V_All.Clear();
V_Cur.Ref_dec_hard();
V_Selected_pos.Clear();
V_Result.Discard_struct();
V_From.Discard_struct(); }
}
public override void M_value_change()
{
// The depth check throws before the try, so a call that is too deep neither increments nor
// decrements the counter.
if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep
)

/*XF5115*/ {
throw new AL4.TooDeepRecursionException();
/*~F5115*/}
AL4.AL4_system.Recursion_counter++;
try {
switch(THIS.Do.M_sender_alias())
{
case "ADDRESS":
{
// While F_updating_addr is set, the address-change handling is suppressed for both aliases.
if(!((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr)
 {
THIS.Do.M_do_address_change(false);
 /*SPlace*/}
// Even when the change handling is suppressed, the current tab's caption is kept equal to the
// current prototype's label, and the tab strip is repainted only when the text actually differs.
if(( !((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Label().Equals(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Tabs.get_str((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current())) )
)

/*XF5116*/ {
((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj.write).F_Tabs.set_str((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current(), ((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Label());
((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Invalidate_all();
/*~F5116*/}
break;
}
case "ADDRESS_2":
{
if(!((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr)

/*XF5117*/ {
// The second address box reuses M_do_address_change by pointing F_Editor and F_Address at the
// second pair for the call. The nested finally blocks restore the originals in reverse order even
// if the call throws, and F_updating_2 marks the swap as active.
bool V_Old_updating = ((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_2;
try {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_2=true;
AL4.Ref_obj/*yyysC_Paint_table*/V_Old_editor = C_Paint_table.NoneObj_C_Paint_table.hard_link;
AL4.AL4_object.Object_assign_hard(ref V_Old_editor, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj);
try {
AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Editor, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor_2.Obj);
AL4.Ref_obj/*yyysC_Edit*/V_Old_addr = C_Edit.NoneObj_C_Edit.hard_link;
AL4.AL4_object.Object_assign_hard(ref V_Old_addr, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Address.Obj);
try {
AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Address, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Address_2.Obj);
THIS.Do.M_do_address_change(false);
}
finally {
AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Address, V_Old_addr.Obj);
}
}
finally {
AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Editor, V_Old_editor.Obj);
}
}
finally {
((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_2=V_Old_updating;
}
((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Invalidate_all();
/*~F5117*/}
break;
}
default:
break;

}
} 
catch(AL4.TooDeepRecursionException V_Any_exception) {
// Too-deep recursion thrown by nested calls is rethrown until it reaches the outermost level,
// where the counter is 1 and it is reported and swallowed.
AL4.AL4_system.Any_exception(V_Any_exception);
if(AL4.AL4_system.Recursion_counter > 1
)
 {
throw;

/*SPlace*/}

return;

}
 finally { 
// This balances the increment made just before the try.
AL4.AL4_system.Recursion_counter--; }
}
}

}
