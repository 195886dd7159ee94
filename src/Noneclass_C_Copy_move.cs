/*
 * Replaces every Methods_C_Copy_move behaviour listed here with an inert one: each override either
 * has an empty body or returns false or zero. No file is copied, moved, compared or journalled,
 * and no paint, key, timer, queue or window event has any effect. No state is kept beyond the
 * object passed to the base constructor, and callers get these defaults without any exception.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
public class Noneclass_C_Copy_move : /* T41: Copy_move ->: */ Methods_C_Copy_move
{
    /// <summary>
    /// Passes the target object to Methods_C_Copy_move's constructor and does nothing else.
    /// </summary>
    public Noneclass_C_Copy_move(C_Copy_move obj_this): base(obj_this)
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
    public override bool M_hidden_control()
    {
        return false;
    }
    public override void M_click()
    {
    }
    public override void M_Pause_operation()
    {
    }
    public override void M_Continue_operation()
    {
    }
    public override void M_cancel_op()
    {
    }
    public override void M_timer()
    {
    }
    public override void M_handle_tick()
    {
    }
    /// <summary>
    /// Reports zero added operations whatever X_q holds, and leaves X_q untouched.
    /// </summary>
    public override long M_add_task_operations(ArrayObjHard X_q)
    {
        return 0;
    }
    public override void M_scale_fonts()
    {
    }
    public override void M_shown()
    {
    }
    public override void M_do_answers()
    {
    }
    public override void M_do_asks()
    {
    }
    public override void M_predict_problems(long X_From)
    {
    }
    public override void M_do_queue()
    {
    }
    public override void M_add_time_size()
    {
    }
    public override void M_calculate_progress(long X_i)
    {
    }
    /// <summary>
    /// Returns false for any X_i without reading a queue.
    /// </summary>
    public override bool M_handle_queue_item(long X_i)
    {
        return false;
    }
    public override void M_calc_elapsed(bool X_Need_process)
    {
    }
    /// <summary>
    /// A caller summing queue sizes adds nothing for this object.
    /// </summary>
    public override double M_size_in_queue()
    {
        return 0;
    }
    public override void M_copy_dir(string X_source, long X_Insert_index, string X_target, double X_unit, string X_merge_a)
    {
    }
    public override bool M_create_subdir(string X_t, string X_dir, string X_source, string X_Target, double X_unit)
    {
        return false;
    }
    public override void M_parse_directory_to_copy(string X_source, string X_dest, double X_unit, long X_list_size, long X_Insert_pos)
    {
    }
    /// <summary>
    /// Returns zero for every call and reads neither path.
    /// </summary>
    public override long M_copy_file(string X_source, string X_target, string X_overwrite, string X_name_dest, double X_unit, bool X_journal_it)
    {
        return 0;
    }
    /// <summary>
    /// Returns false for every request, including moves and calls with X_ignore_space_problem set.
    /// </summary>
    public override bool M_do_copy(string X_source, double X_unit, bool X_journal_it, string X_dest, bool X_move_op, bool X_ignore_space_problem)
    {
        return false;
    }
    public override bool M_copy_file_via_stream(string X_source, string X_dest, bool X_journal_it, double X_size)
    {
        return false;
    }
    public override void M_update_form_progress()
    {
    }
    public override bool M_wait_end_copy(string X_s, string X_d)
    {
        return false;
    }
    public override void M_make_executable_if_necessary(string X_source, string X_dest)
    {
    }
    public override void M_move_dir(string X_source, long X_Insert_index, string X_T, double X_unit, bool X_journal_it)
    {
    }
    public override void M_move_file(string X_source, string X_t, string X_overwrite, double X_unit, bool X_journal_it)
    {
    }
    public override void M_add_to_journal(string X_Source, string X_Dest)
    {
    }
    public override void M_flush_journal()
    {
    }
    public override void M_value_change()
    {
    }
    public override void M_provide_skip_list()
    {
    }
    /// <summary>
    /// Returns false for every path, so nothing is matched against a skip list.
    /// </summary>
    public override bool M_satisfy_skip_list(string X_file)
    {
        return false;
    }
    public override bool M_collect_Copy_file(string X_Source, string X_Dest, long X_Size, double X_Modified, bool X_For_move)
    {
        return false;
    }
    public override void M_save_collected()
    {
    }
    public override void M_clean_collected()
    {
    }
    public override void M_collect_Delete_file(string X_Path, string X_Target)
    {
    }
    public override void M_paint()
    {
    }
    public override void M_paint_progress(Ref_obj X_Box, double X_Value, string X_Text1, string X_Text2)
    {
    }
    /// <summary>
    /// Returns 0 for closing, as M_key_press and M_key_up do for keys.
    /// </summary>
    public override byte M_closing()
    {
        return 0;
    }
    public override void M_menu_item()
    {
    }
    /// <summary>
    /// Reports any two paths as unequal without opening either file.
    /// </summary>
    public override bool M_files_equal(string X_f1, string X_f2)
    {
        return false;
    }
    public override void M_activated()
    {
    }
    public override void M_decorate_ask_message_dialog(Ref_obj X_d)
    {
    }
    public override void M_before_hide()
    {
    }
    public override byte M_key_press()
    {
        return 0;
    }
    public override byte M_key_up()
    {
        return 0;
    }
    public override void M_resize()
    {
    }
    public override void M_moved()
    {
    }
    public override void M_save_bounds1()
    {
    }
} // end of extend

} // end of namespace
