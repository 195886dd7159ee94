/*
 * Supplies two method tables. Noneclass_C_Color_commander gives each of its overrides an empty
 * body: void methods return at once, numeric and byte results are 0, bool results false, strings
 * empty, and object results the NONE instance of the matching class. Calls on the placeholder
 * commander therefore do nothing but still yield usable values. Methods_C_Combo drives a combo box
 * through C_AL4_form calls keyed by the F_Handle that M_create_control stores, so that method must
 * run before the ones that use the handle. Combo methods call one another through THIS.Do, so a
 * subclass override of M_Count, M_Add_item or M_Set_items changes every method relying on it.
 */
using System;
using System.Linq;
using AL4;
namespace EvviTor
{
/// <summary>
/// The constructor hands the commander object to the base table; none of the overrides below read
/// it.
/// </summary>
public class Noneclass_C_Color_commander : Methods_C_Color_commander
{public Noneclass_C_Color_commander(C_Color_commander obj_this):base(obj_this){}
public override void Erase()
{}
public override void M_Set_dark_theme(bool X_Value)
{}
/// <summary>
/// Both theming methods return 0 whatever color is passed in.
/// </summary>
public override long M_Themed_back(long X_Color)
{return 0;}
public override long M_Themed_fore(long X_Color)
{return 0;}
public override void M_Set_scale(double X_Value)
{}
public override bool M_Is_linux()
{return false;}
public override bool M_Is_android()
{return false;}
public override bool M_Is_windows()
{return false;}
public override bool M_Is_vcl()
{return false;}
public override bool M_Is_dot_net()
{return false;}
public override void M_before_CONSTRUCT()
{}
public override string M_App()
{return "";}
public override void M_switch_language(string X_Lang)
{}
public override void M_after_CONSTRUCT()
{}
public override void M_update_caption()
{}
/// <summary>
/// Object-returning methods give the NONE instance's hard link instead of null, so a caller can
/// follow .Obj without a null check; the same holds for the prototype, cached directory, preview
/// and point results below.
/// </summary>
public override Ref_obj M_Create_computer()
{return C_Computer.NoneObj_C_Computer.hard_link;}
public override Ref_obj M_Current_proto()
{return C_Prototype.NoneObj_C_Prototype.hard_link;}
public override void M_Replace_current(Ref_obj X_P)
{}
public override void M_Set_address(string X_New_address)
{}
public override void M_Add_tab(Ref_obj X_P)
{}
public override void M_Select_tab(long X_Index)
{}
public override void M_set_interval()
{}
public override bool M_is_hidden_control(Ref_obj X_control)
{return false;}
public override bool M_hidden_control()
{return false;}
public override bool M_column_hidden(string X_Alias)
{return false;}
public override bool M_splitting_2_dirs()
{return false;}
public override void M_selection_change()
{}
public override void M_Make_line_visible(long X_Line)
{}
public override void M_paint()
{}
public override void M_paint_item()
{}
public override void M_resize()
{}
public override void M_do_resize()
{}
public override void M_mouse_down()
{}
public override void M_activate_tab_by_obj(Ref_obj X_w)
{}
public override void M_mouse_up()
{}
public override void M_do_mouse_up()
{}
public override string M_Common_menu()
{return "";}
public override void M_mouse_move()
{}
public override void M_Fire(string X_M, long X_C, long X_T)
{}
public override void M_S_message(string X_Text)
{}
public override void M_S_report(string X_Text)
{}
public override void M_paint_hint(double X_x)
{}
public override void M_mouse_double_click()
{}
public override bool M_mouse_wheel()
{return false;}
public override bool M_Mouse_wheel1(double X_V)
{return false;}
public override void M_close_tab()
{}
public override void M_menu_item()
{}
public override void M_execute_menu_item()
{}
public override void M_do_menu_item()
{}
public override void M_Set_colors_by_session(Ref_obj X_F, long X_Mix_color)
{}
public override void M_close_left_tabs()
{}
public override void M_close_right_tabs()
{}
public override void M_copy_columns_w(bool X_back)
{}
public override void M_duplicate_tab()
{}
public override void M_not_implemented()
{}
public override void M_Scroll_lines(long X_Count)
{}
public override void M_Get_info()
{}
public override bool M_disabled()
{return false;}
public override void M_Any_change()
{}
public override void M_history_back()
{}
public override void M_history_forward()
{}
public override void M_Do_level_up()
{}
public override void M_click()
{}
public override string M_tabs_to_add()
{return "";}
public override void M_Go_to_subdirectory(string X_Subdir, bool X_In_new_tab, long X_Columns)
{}
/// <summary>
/// Key handlers return byte 0, as do M_key_press and M_closing further down.
/// </summary>
public override byte M_key_down()
{return 0;}
public override byte M_do_key_down()
{return 0;}
public override byte M_key_up()
{return 0;}
public override void M_Open_Home()
{}
public override void M_Open_My_Documents()
{}
public override void M_Open_Recycle_Bin()
{}
public override void M_Open_autostart()
{}
public override void M_Open_dir(string X_Path, bool X_Or_open_subdir)
{}
public override byte M_key_press()
{return 0;}
public override void M_Popup_menu1(string X_Menu)
{}
public override void M_Message_OK(string X_Text)
{}
/// <summary>
/// M_Ask_yes_no returns false without reading the question text.
/// </summary>
public override bool M_Ask_yes_no(string X_Answer)
{return false;}
/// <summary>
/// Caching ignores both arrays, and M_Get_cached_dir below returns the NONE directory, so nothing
/// stored through this table can be read back.
/// </summary>
public override void M_Cache_dir(string X_Path, ArrayStr X_Value_cat, ArrayObjHard X_Value_det)
{}
public override Ref_obj M_Get_cached_dir(string X_Path)
{return C_Cached_dir.NoneObj_C_Cached_dir.hard_link;}
public override void M_timer()
{}
public override void M_closed()
{}
public override void M_save_session()
{}
public override void M_restore_columns(long X_Tab_i)
{}
public override void M_load_last_closed_session()
{}
public override void M_load_session(string X_what)
{}
public override void M_restore_nearest_sessions(Ref_obj X_time_from)
{}
public override void M_value_change()
{}
public override void M_do_address_change(bool X_force_jump)
{}
public override void M_leave()
{}
public override void M_enter()
{}
public override byte M_closing()
{return 0;}
public override void M_Update_status()
{}
public override void M_scrolled()
{}
public override long M_Color_by_ext(string X_E)
{return 0;}
public override void M_Load_colors()
{}
public override void M_Explore_dir(string X_Dir, string X_Sel)
{}
public override void M_moved()
{}
public override void M_Find_files()
{}
public override Ref_obj M_Is_preview_in_list(string X_Path)
{return C_Preview.NoneObj_C_Preview.hard_link;}
public override void M_load_descript_ion(string X_p_descr)
{}
public override long M_in_descr(string X_fname)
{return 0;}
public override void M_get_descr(long X_from, ArrayStr X_got_d)
{}
public override long M_Want_preview(string X_Path, Ref_obj X_Area, ArrayObjHard X_List)
{return 0;}
public override void M_remove_elder_preview()
{}
public override void M_search_dupes()
{}
public override long M_Find_archiver_setup(string X_A)
{return 0;}
public override string M_Archiver_path(string X_A, bool X_Quote_sp)
{return "";}
public override string M_Archiver_how_open(string X_A)
{return "";}
public override void M_Load_archivers_setup()
{}
public override void M_Save_archivers_setup()
{}
public override void M_Show_setup_zip()
{}
public override void M_Update_archiver_setup(string X_A, string X_Path, string X_How)
{}
public override Ref_obj M_Mouse_position()
{return C_Geometry.St_point.NoneObj_St_point.hard_link;}
public override void M_List_cat(string X_Path)
{}
public override void M_Refresh_attr()
{}
public override void M_Get_hist(ArrayStr X_Hist)
{}
public override void M_View_as_tree(string X_Path)
{}
public override long M_Unique_color(string X_Path)
{return 0;}
public override string M_List_web_colors()
{return "";}
public override long M_Color_web(long X_I)
{return 0;}
public override long M_Special_dir_color(string X_Path)
{return 0;}
public override void M_Set_special_dir_color(long X_I, bool X_Subdir)
{}
public override void M_decorate_ask_message_dialog(Ref_obj X_d)
{}
public override void M_Decorate_ask_message_dialog1(Ref_obj X_D)
{}
public override void M_Provide_translations()
{}
public override string M_Translate_key(string X_Char)
{return "";}
public override void M_Silent_all_except(Ref_obj X_P)
{}
}
/// <summary>
/// methods of class C_Combo
/// </summary>
public class Methods_C_Combo : Methods_C_Control
{
/// <summary>
/// When This_obj is null, THIS yields the shared NONE combo, so the methods below act on that
/// placeholder instead of failing on the null.
/// </summary>
public C_Combo THIS {get {if (This_obj==null) return C_Combo.NoneObj_C_Combo; else return (C_Combo)This_obj;}}
public Methods_C_Combo(C_Combo obj_this)
{This_obj=obj_this;}
/// <summary>
/// This constructor leaves This_obj null, so THIS resolves to NoneObj_C_Combo until This_obj is
/// assigned.
/// </summary>
public Methods_C_Combo(){}
/// <summary>
/// Create Combobox widget
/// </summary>
override public void M_create_control()
{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try{try{
                ((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom=true;
                ((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_Create_combo(THIS.hard_link);
            }
catch (TooDeepRecursionException e1){AL4_system.Any_exception(e1); if (AL4_system.Recursion_counter>1) throw;else return;}
}
 finally{AL4_system.Recursion_counter--;}}
/// <summary>
/// Clear items
/// </summary>
override public void M_Clear()
{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try{try{
                // Clearing goes through M_Set_items with an empty string rather than removing
                // items one by one, and through THIS.Do so an override of M_Set_items also
                // applies.
                THIS.Do.M_Set_items("");
            }
catch (TooDeepRecursionException e1){AL4_system.Any_exception(e1); if (AL4_system.Recursion_counter>1) throw;else return;}
}
 finally{AL4_system.Recursion_counter--;}}
/// <summary>
/// Set items one by one, separator is System.Environment.NewLine
/// </summary>
virtual public void M_Set_items(string X_V)
{C_AL4_form.M_Set_combo_items(((C_Combo)THIS.hard_link.Obj).F_Handle,
X_V);}
/// <summary>
/// Set list of items from array
/// </summary>
virtual public void M_Set_array(ArrayStr X_V)
{string v_A;
string v_L;
v_A="";
v_L="";
// Each item is followed by CR LF, so ["a","b"] builds "a\r\nb\r\n", six characters, before
// trimming; concatenation copies the growing string on every pass, so cost rises with the square
// of the total length.
for(int i=0, stop1=X_V.Count-1; i<=stop1; i++)
{v_L=X_V.get_str(i);
v_A=v_A+v_L+'\r'+'\n';}
// Ends at index Length-1-2 inclusive, here 3, giving "a\r\nb": only the final separator is cut.
// An empty array gives "".
THIS.Do.M_Set_items(AL4_system.Substring(v_A, 0, v_A.Length-1-(""+'\r'+'\n').Length));}
/// <summary>
/// How many visible items
/// </summary>
override public long M_Count()
{long Result;
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
// M_Count has a single try, so on a TooDeepRecursionException at the outermost level it returns 0;
// otherwise the native count is returned as is.
Result=0;
try{
                Result=C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle);
                return Result;
            }
catch (TooDeepRecursionException e1){AL4_system.Any_exception(e1); if (AL4_system.Recursion_counter>1) throw;else return 0;}
finally{AL4_system.Recursion_counter--;}}
/// <summary>
/// Get content of control, X_Col not used
/// </summary>
override public string M_Get_item(long X_Row, long X_Col)
{string Result;
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
Result="";
try{
                // Rows outside 0 to count-1 give an empty string without calling the native
                // getter; M_Count is itself guarded, so the check adds a level to the recursion
                // counter. Example: with 3 items, row 3 or row -1 returns "".
                if (X_Row>=0&&X_Row<THIS.Do.M_Count())
                   {Result=C_AL4_form.M_Combo_get_item(((C_Combo)THIS.hard_link.Obj).F_Handle,
                     X_Row);}
                return Result;
            }
catch (TooDeepRecursionException e1){AL4_system.Any_exception(e1); if (AL4_system.Recursion_counter>1) throw;else return "";}
finally{AL4_system.Recursion_counter--;}}
/// <summary>
/// Set content of control, X_Col not used, X_Row can be count for append
/// </summary>
override public void M_Set_item(long X_Row, long X_Col, string X_Value)
{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try{try{
                // A row inside the list is replaced in place, a row equal to the count appends
                // through M_Add_item, and any other row, negative or beyond the count, changes
                // nothing. Example: with 3 items, row 3 appends a fourth and row 5 is ignored.
                // M_Count may be queried twice here.
                if (X_Row>=0&&X_Row<THIS.Do.M_Count())
                   {C_AL4_form.M_Combo_set_item(((C_Combo)THIS.hard_link.Obj).F_Handle,
                     X_Row,
                     X_Value);}
   else if (X_Row==THIS.Do.M_Count())
                   {THIS.Do.M_Add_item(X_Value);}
            }
catch (TooDeepRecursionException e1){AL4_system.Any_exception(e1); if (AL4_system.Recursion_counter>1) throw;else return;}
}
 finally{AL4_system.Recursion_counter--;}}
/// <summary>
/// Content of item
/// </summary>
virtual public string M_Item(long X_Row)
{string Result;
Result="";
// Column 0 is passed because M_Get_item ignores the column, so M_Item and M_Item_set are row-only
// shortcuts.
Result=THIS.Do.M_Get_item(X_Row, 0);
return Result;}
/// <summary>
/// Set content of item
/// </summary>
virtual public void M_Item_set(long X_Row, string X_Value)
{THIS.Do.M_Set_item(X_Row,
0,
X_Value);}
/// <summary>
/// Find item, -1 if not found
/// </summary>
virtual public long M_Find(string X_F)
{long Result;
Result=0;
// Whatever C_AL4_form.M_Find_combo_item returns is passed back unchanged; no search happens in
// this class.
Result=C_AL4_form.M_Find_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle,
X_F);
return Result;}
/// <summary>
/// Add item
/// </summary>
virtual public long M_Add_item(string X_A)
{long Result;
Result=0;
// The native add call's return value is passed back as is; the append path in M_Set_item discards
// it.
Result=C_AL4_form.M_Add_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle,
X_A);
return Result;}
/// <summary>
/// Insert item at index PL_I (zero based)
/// </summary>
virtual public void M_Insert_item(long X_I, string X_V)
{C_AL4_form.M_Insert_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle,
X_I,
X_V);}
/// <summary>
/// Current text
/// </summary>
override public string M_Get_text()
{string Result;
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
Result="";
try{
                // The current index goes straight into M_Get_item, whose bounds check turns an
                // index outside the list, such as a negative one, into an empty string.
                Result=THIS.Do.M_Get_item(THIS.Do.M_Current(), 0);
                return Result;
            }
catch (TooDeepRecursionException e1){AL4_system.Any_exception(e1); if (AL4_system.Recursion_counter>1) throw;else return "";}
finally{AL4_system.Recursion_counter--;}}
/// <summary>
/// Return combobox item number(zero based) corresponding to selection
/// </summary>
virtual public long M_Selected()
{long Result;
Result=0;
// M_Selected returns the same value as M_Current; nothing maps between the two indexes here.
Result=THIS.Do.M_Current();
return Result;}
/// <summary>
/// Control's index(zero based) of selected item
/// </summary>
virtual public long M_Current()
{long Result;
Result=0;
// M_Current reads the native index; M_Select below sets it and then calls M_Any_change on the form
// in F_Form_, so selecting notifies the form while the item-editing methods here do not.
Result=C_AL4_form.M_Get_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle);
return Result;}
/// <summary>
/// Select by Control's index(zero based)
/// </summary>
virtual public void M_Select(long X_Index)
{C_AL4_form.M_Set_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle,
X_Index);
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();}
}}
