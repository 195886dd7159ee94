/*
 * Supplies a do-nothing method table for a placeholder C_Directory, like Noneclass_C_Dialog_file
 * does for dialogs. Each override ignores its arguments and the object's state: void methods have
 * empty bodies, bool methods return false, numeric ones return 0, and string ones return the empty
 * string. M_calc_progress_bounds returns the shared NONE rectangle. A call routed here therefore
 * never changes files, selection, sorting, filters or drawing, and its result is a constant.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor
{
public class Noneclass_C_Directory : Methods_C_Directory
 {
  /// <summary>
  /// Only forwards obj_this to the base constructor; this class adds no state of its own.
  /// </summary>
  public Noneclass_C_Directory( C_Directory obj_this ) : base(obj_this) {}
  public override void Erase()
   { }
  public override string M_Class_name()
   { return ""; }
  public override bool M_empty_path()
   { return false; }
  public override string M_Path_fix()
   { return ""; }
  public override string M_Label()
   { return ""; }
  public override long M_Count()
   { return 0; }
  public override string M_Level_up()
   { return ""; }
  public override void M_Need_update()
   { }
  /// <summary>
  /// X_to_del is left exactly as passed; nothing is added to or removed from it.
  /// </summary>
  public override void M_check_was_deleted(long X_i, ArrayInt X_to_del)
   { }
  public override void M_correct_filtered(long X_file_del)
   { }
  public override void M_correct_selected(long X_file_del)
   { }
  /// <summary>
  /// Returns false and changes nothing, whatever the directory's state.
  /// </summary>
  public override bool M_Refresh()
   { return false; }
  public override void M_Sort_now()
   { }
  public override void M_Reset_minimal_time()
   { }
  public override void M_apply_wanted()
   { }
  public override void M_do_filters()
   { }
  public override bool M_Show_filters()
   { return false; }
  public override void M_set_top(long X_Value, bool X_ignore_time)
   { }
  public override void M_Want_select(string X_What)
   { }
  public override void M_Want_show_sel()
   { }
  public override void M_select_item(long X_item)
   { }
  public override bool M_Select_items(string X_Item)
   { return false; }
  public override void M_make_selected_visible()
   { }
  public override void M_Adjust()
   { }
  /// <summary>
  /// Returns false for every index and object, so no entry satisfies a filter through this table.
  /// </summary>
  public override bool M_satisfying_to_filter( long X_Index, Ref_obj X_now)
   { return false; }
  public override string M_translate(string X_letter)
   { return ""; }
  public override string M_first_letter(string X_s)
   { return ""; }
  public override void M_Get_line()
   { }
  public override void M_set_foreground(long X_i, bool X_is_dir)
   { }
  public override void M_set_background(long X_i)
   { }
  public override void M_calc_percents(long X_i)
   { }
  public override void M_colors_selected(long X_i)
   { }
  public override void M_get_line_1(long X_i)
   { }
  public override void M_Paint_filters()
   { }
  /// <summary>
  /// The four count_by methods each return 0, whatever letter, extension, size bound or date kind
  /// is passed.
  /// </summary>
  public override long M_count_by_1st_letter(string X_Letter)
   { return 0; }
  public override long M_count_by_ext(string X_Ext)
   { return 0; }
  public override long M_count_by_size(double X_up)
   { return 0; }
  public override long M_count_by_date(byte X_Kind)
   { return 0; }
  public override bool M_Virtual()
   { return false; }
  public override void M_Paint_content()
   { }
  public override void M_Paint_item(string X_Alias)
   { }
  public override void M_draw_diagonals(bool X_Forw)
   { }
  public override long M_color_first_file_starting(string X_Letter)
   { return 0; }
  public override long M_color_first_file_size(byte X_K)
   { return 0; }
  public override void M_Rebuild_filters(bool X_Anyway)
   { }
  public override bool M_is_filter_active(Ref_obj X_f)
   { return false; }
  public override long M_index_of_filter(Ref_obj X_f)
   { return 0; }
  public override void M_filters_mouse_down(Ref_obj X_M, byte X_B)
   { }
  public override void M_filters_mouse_move(Ref_obj X_M)
   { }
  public override void M_filters_mouse_up(Ref_obj X_M, byte X_B)
   { }
  public override void M_Post_paint()
   { }
  public override bool M_Exists_txt_or_image_under(string X_Parent, string X_Dir)
   { return false; }
  /// <summary>
  /// Returns 0.0 and draws nothing, whatever canvas, origin or direction is passed; M_draw_button
  /// below behaves the same.
  /// </summary>
  public override double M_build_open_commands(
  Ref_obj
   X_c
, Ref_obj
 X_Top_left
, bool X_From_top_to_bottom
, bool X_Want_draw_header
)
   { return 0; }
  public override void M_text_in_button(string X_t, Ref_obj X_dr)
   { }
  public override double M_draw_button(
  Ref_obj
   X_c
, Ref_obj
 X_b
, string X_text_b
, bool X_From_top_to_bottom
)
   { return 0; }
  public override void M_draw_hatch(
  Ref_obj
   X_dr
)
   { }
  public override void M_draw_back_process(
  Ref_obj
   X_pr
, Ref_obj
 X_dr
)
   { }
  public override bool M_Right_commands()
   { return false; }
  public override bool M_already_button_added(
  Ref_obj
   X_Cmd
)
   { return false; }
  public override void M_press_command(
  long
   X_Index
)
   { }
  public override void M_Run_command(
  Ref_obj
   X_Assoc
)
   { }
  public override bool M_Show_hidden()
   { return false; }
  public override bool M_Show_system()
   { return false; }
  public override byte M_Sort_order()
   { return 0; }
  /// <summary>
  /// X_V is ignored, so M_Sort_order keeps returning 0 after a set. M_Set_sort_descendant and
  /// M_Sort_descendant behave the same way with false.
  /// </summary>
  public override void M_Set_sort_order(byte X_V)
   { }
  public override bool M_Sort_descendant()
   { return false; }
  public override void M_Set_sort_descendant(bool X_V)
   { }
  public override void M_Data_sort(long X_Count)
   { }
  /// <summary>
  /// Returns 0 for any pair, so a sort comparing through this method finds all elements equal.
  /// M_data_swap below moves nothing either.
  /// </summary>
  public override long M_data_compare(long X_E1, long X_E2)
   { return 0; }
  public override void M_data_swap(long X_E1, long X_E2)
   { }
  public override void M_Mouse_down(
  Ref_obj
   X_M
, byte X_B)
   { }
  public override long M_find_min_sel()
   { return 0; }
  public override long M_find_max_sel()
   { return 0; }
  /// <summary>
  /// Returns false for every button and position.
  /// </summary>
  public override bool M_Mouse_double_click(
  Ref_obj
   X_M
, byte X_B)
   { return false; }
  public override void M_set_time_creation(
  long
   X_i
)
   { }
  public override void M_Do_store_access_time_for_dir()
   { }
  public override bool M_sharp()
   { return false; }
  public override void M_Mouse_up(
  Ref_obj
   X_M
, byte X_B)
   { }
  public override void M_Mouse_wheel(
  double
   X_Wheel
)
   { }
  public override void M_Scrolled()
   { }
  public override void M_Mouse_move(
  Ref_obj
   X_M
)
   { }
  public override void M_mouse_move1(
  Ref_obj
   X_M
)
   { }
  public override long M_index_of_last_selected()
   { return 0; }
  public override long M_index_of_1st_selected()
   { return 0; }
  /// <summary>
  /// The three keyboard hooks return false for every key.
  /// </summary>
  public override bool M_Keyboard()
   { return false; }
  public override bool M_do_Keyboard()
   { return false; }
  public override bool M_Key_press()
   { return false; }
  public override long M_Count_markered(
  long
   X_Which
)
   { return 0; }
  public override void M_remove_old_markered()
   { }
  public override void M_Selection_change(string X_Alias)
   { }
  /// <summary>
  /// The menu-text helpers here all return the empty string, whatever file is named.
  /// </summary>
  public override string M_menu_open_with(string X_File)
   { return ""; }
  public override string M_menu_copy_to()
   { return ""; }
  public override string M_menu_move_to()
   { return ""; }
  public override string M_amount_selected()
   { return ""; }
  public override void M_Menu_item(
  string
   X_Item
)
   { }
  public override void M_do_Menu_item(
  string
   X_Item
)
   { }
  public override bool M_drive_removable()
   { return false; }
  public override void M_open_my_computer()
   { }
  public override void M_open_recycle_bin()
   { }
  public override void M_make_dir_file(bool X_create_file)
   { }
  public override string M_merge_selected_cat(string X_sep)
   { return ""; }
  public override void M_invert_sel()
   { }
  public override void M_show_terminal()
   { }
  public override void M_view_as_tree()
   { }
  public override void M_open_with()
   { }
  public override void M_run_with_parameters()
   { }
  public override void M_not_implemented()
   { }
  public override void M_delete_unfinished()
   { }
  public override void M_delete_empty()
   { }
  public override void M_delete_selected(
  string
   X_Command
)
   { }
  /// <summary>
  /// Returns false and leaves X_Dest unchanged, so no destination is chosen.
  /// </summary>
  public override bool M_select_target(string X_Op, ArrayStr X_Dest)
   { return false; }
  public override void M_provide_copy_progress()
   { }
  public override void M_goto_link()
   { }
  public override void M_make_link()
   { }
  /// <summary>
  /// Returns the existing NONE rectangle's hard link instead of deriving bounds from X_B and X_WP,
  /// so no rectangle is allocated.
  /// </summary>
  public override Ref_obj M_calc_progress_bounds(
  Ref_obj
   X_B
, double
 X_WP
)
   { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
  public override void M_provide_move_progress()
   { }
  /// <summary>
  /// Neither copying nor moving starts, whatever X_Target and X_start_paused are.
  /// </summary>
  public override void M_copy_to(
  string
   X_Target
, bool X_start_paused)
   { }
  public override void M_move_to(
  string
   X_Target
, bool X_start_paused)
   { }
  public override void M_rename_selected()
   { }
  public override void M_add_to_journal(string X_S, string X_R)
   { }
  public override string M_Get_status_text(bool X_Want_sel)
   { return ""; }
  public override string M_Get_status_files()
   { return ""; }
  public override double M_Paint_status()
   { return 0; }
  /// <summary>
  /// File counts and sizes are 0 whether or not only selected items are asked for;
  /// M_count_size_total also returns 0.
  /// </summary>
  public override long M_count_files(bool X_selected)
   { return 0; }
  public override double M_count_size(bool X_selected)
   { return 0; }
  public override double M_count_size_total()
   { return 0; }
  public override string M_S_selection()
   { return ""; }
  public override string M_S_filters()
   { return ""; }
  public override void M_Activate_filters(string X_Not_spl)
   { }
  public override void M_select_color_for_ext()
   { }
  public override void M_copy_selected_to_clipboard(bool X_cut)
   { }
  public override void M_paste_files()
   { }
  public override void M_move_into_selected_dir()
   { }
  public override void M_Mount_iso()
   { }
  public override void M_Unmount_iso()
   { }
  public override void M_Show_attr()
   { }
  public override void M_Change_attr()
   { }
  public override void M_Collect_descr()
   { }
  /// <summary>
  /// The layout queries from here to the end return 0, so column count, line count, current name
  /// and offset are all constant.
  /// </summary>
  public override long M_Columns_compact_view()
   { return 0; }
  public override long M_Lines_p()
   { return 0; }
  public override void M_save_detailed_col()
   { }
  public override void M_To_compact()
   { }
  public override string M_Current_file_name()
   { return ""; }
  public override double M_calc_offset()
   { return 0; }
 }
}
