/*
 * Copies one source file to a destination on a worker thread, then waits until the destination has
 * reached the source's size, gives it the source's modified time and read-only, hidden and system
 * attributes, and writes one journal entry. M_execute drives these steps. M_do_copy streams the
 * data in 1 MiB blocks and checks a global cancel flag before each block. Large or resumed copies
 * go to a ".part" file that is renamed when done. M_Can_continue and M_Same_data compare 1 MiB
 * blocks of source and ".part" file to find where an interrupted copy can resume. These methods
 * share F_mb, F_buffer, F_buffer2 and F_start_checking_from on the bound object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;


// ---------------------------------------------------------------------------
// This class holds the methods of C_Copy_in_thread class, which follows
// C_Thread class.
// ---------------------------------------------------------------------------
namespace EvviTor
{
public class Methods_C_Copy_in_thread : Methods_C_Thread
{

/// <summary>
/// When no object is bound, THIS yields the none object of C_Copy_in_thread rather than null, so
/// calls on an unbound instance reach its do-nothing methods.
/// </summary>
public new C_Copy_in_thread THIS { get { return This_obj == null ? C_Copy_in_thread.NoneObj_C_Copy_in_thread : (C_Copy_in_thread) This_obj; } }

// Constructor, called from class_constructor_object method.

public Methods_C_Copy_in_thread(C_Copy_in_thread obj_this) { This_obj = obj_this; }

/// <summary>
/// Leaves This_obj null, so THIS returns the none object until an object is assigned.
/// </summary>
public Methods_C_Copy_in_thread() {}


// Methods

public override void     M_execute()
{
// The recursion guard is checked before incrementing. The finally block decrements the counter, so
// every entry that passes the check is balanced.
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
{
    throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter++;
DynAObjHard X_Progress_p = new DynAObjHard(AL4_object.NoneObj_AL4_object.hard_link);
Ref_obj X_detail_a = C_File_path.St_file_detail.New();
Ref_obj X_date_time_a = C_Date_time.St_date_time.New();
string   X_attr_s = "";
Ref_obj X_Journal_writer = C_Journal_writer.NoneObj_C_Journal_writer.hard_link;
Ref_obj X_Journal_writer_a = C_Journal_writer.St_journal_item.New();
try
{
    // Empties the progress list first, so only items received by this call are looked at.
    X_Progress_p.Delete_range(0, (long)Math.Truncate(2147483647.0));
    // Only the first received item is used; it becomes the new F_progress_p.
    THIS.Do.M_receive(X_Progress_p, true);
    if (X_Progress_p.Count > 0)
    {
        // c_comment Progress_p can be advanced.
        AL4_object.Object_assign_hard(ref ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_progress_p, AL4_system.As_obj(X_Progress_p.get_obj(0), C_Int_value.NoneObj_C_Int_value.hard_link).Obj);
    }
    // Source details are captured before copying, so the timestamp and attributes applied later
    // are those the source had at the start.
    AL4_object.Object_assign_hard(ref X_detail_a, C_File_path.M_File_detail(((C_Copy_in_thread) THIS.hard_link.Obj).F_Source).Obj);
    X_detail_a.Ref_dec_hard();
    // M_do_copy returns true only after the whole source was read and written. Open failure,
    // cancel or a short write give false, and then only base.M_execute still runs.
    if (THIS.Do.M_do_copy())
    {
        // Wait the whole file is synchronized
        THIS.Do.M_do_wait_size();
        ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_Ok_finished = true;
        // Converts the modified time taken from the source details read before the copy.
        AL4_object.Object_assign_hard(ref X_date_time_a, C_Date_time.M_Date_time(((C_File_path.St_file_detail) X_detail_a.Obj).f_Modified).Obj);
        X_date_time_a.Ref_dec_hard();
        // Timestamps have to be set afterwards.
        C_File_path.M_Set_file_time_age(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest, X_date_time_a);
        X_attr_s = "";
        // Bits 1, 2 and 4 of the attribute value become the letters R, H and S. For example,
        // f_Attrib = 3 gives "RH" and f_Attrib = 4 gives "S".
        if (((C_File_path.St_file_detail) X_detail_a.Obj).f_Attrib != 0 && (((C_File_path.St_file_detail) X_detail_a.Obj).f_Attrib & 1) != 0)
        {
            X_attr_s = "R";
        }
        if (((C_File_path.St_file_detail) X_detail_a.Obj).f_Attrib != 0 && (((C_File_path.St_file_detail) X_detail_a.Obj).f_Attrib & 2) != 0)
        {
            X_attr_s += "H";
        }
        if (((C_File_path.St_file_detail) X_detail_a.Obj).f_Attrib != 0 && (((C_File_path.St_file_detail) X_detail_a.Obj).f_Attrib & 4) != 0)
        {
            X_attr_s += "S";
        }
        // Attributes are set only when at least one letter was collected.
        if (!"".Equals(X_attr_s))
        {
            C_File_path.M_Set_file_attr(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest, X_attr_s);
        }
        // A new journal writer is created for each finished copy. It receives one item with the
        // current time, both paths and operation 0, and is flushed at once.
        AL4_object.Object_assign_hard(ref X_Journal_writer, C_Journal_writer.New().Obj);
        AL4_object.Object_assign_hard(ref X_Journal_writer_a, C_Journal_writer.St_journal_item.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Journal_writer.St_journal_item) X_Journal_writer_a.Obj.write).f_Time, C_Date_time.M_Now().Obj);
        ((C_Journal_writer.St_journal_item) X_Journal_writer_a.Obj).f_Time.Ref_dec_hard();
        ((C_Journal_writer.St_journal_item) X_Journal_writer_a.Obj.write).f_Source = ((C_Copy_in_thread) THIS.hard_link.Obj).F_Source;
        ((C_Journal_writer.St_journal_item) X_Journal_writer_a.Obj.write).f_Dest = ((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest;
        ((C_Journal_writer.St_journal_item) X_Journal_writer_a.Obj.write).f_Operation = 0;
        ((C_Journal_writer) X_Journal_writer.Obj.write).F_Buffer.Add(((Structure_any) X_Journal_writer_a.Obj).Clone());
        ((C_Journal_writer) X_Journal_writer.Obj).Do.M_Flush();
    }
    // Runs whether or not the copy succeeded.
    base.M_execute();
}
catch(System.OutOfMemoryException OE)
{
    AL4_system.Any_exception(OE);
    // The counter still includes this call here, because the decrement happens in finally. A value
    // above 1 means an enclosing call exists, so the exception is passed up; the outermost call
    // only reports it.
    if (AL4_system.Recursion_counter > 1) {throw;}
    
}
catch (TooDeepRecursionException TD)
{
    AL4_system.Any_exception(TD);
    if (AL4_system.Recursion_counter > 1) {throw;}
    
}
finally
{
    AL4_system.Recursion_counter--;
    X_Progress_p.Clear();
    X_detail_a.Discard_struct();
    X_date_time_a.Discard_struct();
    X_Journal_writer.Ref_dec_hard();
    X_Journal_writer_a.Discard_struct();
}
}

/// <summary>
/// Polls the destination until its size is near the size the source had when this method started,
/// or until the destination no longer exists. There is no other exit, and it sleeps 1 between
/// polls.
/// </summary>
public virtual void      M_do_wait_size()
{
Ref_obj X_detail_a = C_File_path.St_file_detail.New();
Ref_obj X_detail_b = C_File_path.St_file_detail.New();
try
{
    AL4_object.Object_assign_hard(ref X_detail_a, C_File_path.M_File_detail(((C_Copy_in_thread) THIS.hard_link.Obj).F_Source).Obj);
    X_detail_a.Ref_dec_hard();
    while (true)
    {
        AL4_object.Object_assign_hard(ref X_detail_b, C_File_path.M_File_detail(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest).Obj);
        X_detail_b.Ref_dec_hard();
        if (C_Mathematics.M_Near(((C_File_path.St_file_detail) X_detail_a.Obj).f_Size, ((C_File_path.St_file_detail) X_detail_b.Obj).f_Size))
        {
            return;
        }
        if (!C_File_path.M_Exists(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest))
        {
            return;
        }
        C_System_functions.M_Sleep(1);
    }
}
finally
{
    X_detail_a.Discard_struct();
    X_detail_b.Discard_struct();
}
}

/// <summary>
/// Returns true only when the end of the source was reached and every block was written in full.
/// The destination is then closed and, if it was a ".part" file, renamed to F_Dest.
/// </summary>
public virtual bool      M_do_copy()
{
List<ArrayAny> X_list_tempsAny = ArrayAny.allocate_list_temps();
bool     X1_rslt_b    = false;
DynAObjHard X_Progress_p = new DynAObjHard(AL4_object.NoneObj_AL4_object.hard_link);
Ref_obj X_File_stream_a_s = C_File_stream.NoneObj_C_File_stream.hard_link;
Ref_obj X_File_stream_b_s = C_File_stream.NoneObj_C_File_stream.hard_link;
string   X1_dest_s    = "";
Ref_obj X_l_i1      = C_Long_int.St_long.New();
bool     X1_part_b    = false;
string   X1_str_s     = "";
long     X_l_rd_i1  = 0L;
long     X_l_wr_i1  = 0L;
FixAByte l_file_array = new FixAByte(0);
long     X_cancel_i = 0L;
try
{
    ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_mb = 1048576L;
    ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.Allocate((int) ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb);
    X_Progress_p.Delete_range(0, 2147483647L);
    // A handle of 0 means the source could not be opened, and the method returns false before
    // anything is written.
    AL4_object.Object_assign_hard(ref X_File_stream_a_s, C_File_stream.M_Anyway_read_file_stream(((C_Copy_in_thread) THIS.hard_link.Obj).F_Source).Obj);
    X_File_stream_a_s.Ref_dec_hard();
    if (((C_File_stream) X_File_stream_a_s.Obj).F_Handle == 0)
    {
        return X1_rslt_b;
    }
    AL4_object.Object_assign_hard(ref X_File_stream_b_s, C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
    X1_dest_s = ((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest;
    // Resuming and ".part" naming are only considered when neither path already ends in ".part".
    if (!AL4_system.like_str(C_File_path.M_Ext(((C_Copy_in_thread) THIS.hard_link.Obj).F_Source), ".part") && !AL4_system.like_str(C_File_path.M_Ext(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest), ".part"))
    {
        // A non-none result is the ".part" stream, already truncated at the end of the last
        // matching block. In that case the source stream is left just past that same block, so
        // copying continues there.
        AL4_object.Object_assign_hard(ref X_File_stream_b_s, THIS.Do.M_Can_continue(X_File_stream_a_s).Obj);
        X_File_stream_b_s.Ref_dec_hard();
        if (AL4_system.Is_none(X_File_stream_b_s))
        {
            // No resume was possible, so the source is rewound to offset 0.
            AL4_object.Object_assign_hard(ref X_l_i1, C_Long_int.M_To_long_from_int(0).Obj);
            X_l_i1.Ref_dec_hard();
            ((C_File_stream) X_File_stream_a_s.Obj).Do.M_Set_pos(X_l_i1, 0);
        }
        AL4_object.Object_assign_hard(ref X_l_i1, ((C_File_stream) X_File_stream_a_s.Obj).Do.M_Size().Obj);
        X_l_i1.Ref_dec_hard();
        // A ".part" file is used when resuming or when the source is at least 2 * F_mb. For
        // example, a 3 MiB source is written to F_Dest plus ".part", while a 1 MiB source is
        // written straight to F_Dest.
        if (!AL4_system.Is_none(X_File_stream_b_s) || C_Long_int.M_To_real(X_l_i1) >= 2 * ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb)
        {
            // c_comment Copy into a ".part" file, renamed when finished.
            X1_dest_s += ".part";
            X1_part_b = true;
        }
    }
    // The destination is opened fresh only when no resumable stream was returned.
    if (AL4_system.Is_none(X_File_stream_b_s))
    {
        AL4_object.Object_assign_hard(ref X_File_stream_b_s, C_File_stream.M_Write_file_stream(X1_dest_s, false).Obj);
        X_File_stream_b_s.Ref_dec_hard();
    }
    if (((C_File_stream) X_File_stream_b_s.Obj).F_Handle == 0)
    {
        return X1_rslt_b;
    }
    X1_str_s = "RESUME";
    while (true)
    {
        ArrayAny.clear_list_temps(X_list_tempsAny);
        // End of input is checked before each read, so an empty source finishes at once with an
        // empty destination and true.
        if (((C_File_stream) X_File_stream_a_s.Obj).Do.M_Ended())
        {
            ((C_File_stream) X_File_stream_b_s.Obj).Do.M_Close();
            if (X1_part_b)
            {
                C_File_path.M_Rename(X1_dest_s, ((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest);
            }
            X1_rslt_b = true;
            return X1_rslt_b;
        }
        X_Progress_p.Clear();
        X1_str_s = "";
        // The global "Cancel_copy" value is read before each block: 1 cancels, 2 pauses and 3
        // resumes. Any other value leaves the text empty, which also proceeds.
        X_cancel_i = C_Global_var.M_Get("Cancel_copy");
        switch (X_cancel_i)
        {
            case 1L:
                X1_str_s = "CANCEL";
                break;
            case 2L:
                X1_str_s = "PAUSE";
                break;
            case 3L:
                X1_str_s = "RESUME";
                break;
        }
        X_Progress_p.Clear();
        switch (X1_str_s)
        {
            // Cancel closes both streams and returns false. The partly written destination is not
            // deleted.
            case "CANCEL":
                ((C_File_stream) X_File_stream_b_s.Obj).Do.M_Close();
                AL4_object.Object_assign_hard(ref X_File_stream_b_s, C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
                ((C_File_stream) X_File_stream_a_s.Obj).Do.M_Close();
                return X1_rslt_b;
            case "PAUSE":
                // Pause sleeps and loops back without reading, so it keeps polling the flag until
                // it changes.
                C_System_functions.M_Sleep(10);
                continue;
            case "RESUME":
            case "":
                break;
            default:
                continue;
        }
        // Reads up to F_buffer.Count bytes; the range 0 to Count - 1 is inclusive.
        X_l_rd_i1 = ((C_File_stream) X_File_stream_a_s.Obj).Do.M_Read_bytes(FixAByte.new_FixAByte(X_list_tempsAny, (ArrayByte) ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer, 0, ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.Count - 1));
        if (X_l_rd_i1 > 0)
        {
            l_file_array.Dispose();
            // The previous wrapper is disposed first. The new wrapper covers only the bytes just
            // read, so a short last block writes only its real length.
            l_file_array = new FixAByte((ArrayByte) ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer, 0, (int) (X_l_rd_i1 - 1));
            X_l_wr_i1 = ((C_File_stream) X_File_stream_b_s.Obj).Do.M_Save_bytes(l_file_array);
            // A write shorter than the read aborts the copy with false.
            if (X_l_wr_i1 != X_l_rd_i1)
            {
                return X1_rslt_b;
            }
            C_System_functions.M_Sleep(1);
        }
    }
}
finally
{
    X_Progress_p.Clear();
    X_File_stream_a_s.Ref_dec_hard();
    X_File_stream_b_s.Ref_dec_hard();
    X_l_i1.Discard_struct();
    l_file_array.Clear();
    ArrayAny.release_temp_lists(X_list_tempsAny);
}
}

/// <summary>
/// Compares one F_mb-sized block at offset X_Off in both streams. It returns false if either read
/// is short, so a block that runs past the end of either file never matches, or if any byte
/// differs. F_buffer2 is filled from X_Stream2 and F_buffer from X_Stream1, each allocated only
/// while still empty.
/// </summary>
public virtual bool      M_Same_data(Ref_obj X_Stream1, Ref_obj X_Stream2, long X_Off)
{
List<ArrayAny> X_list_tempsAny = ArrayAny.allocate_list_temps();
bool     X1_rslt_b    = false;
Ref_obj X_l_i1      = C_Long_int.St_long.New();
long     X_l_rd_i1  = 0L;
Ref_obj X_l_i2      = C_Long_int.St_long.New();
byte     X_v_b        = 0;
Ref_obj X_l_i3      = C_Long_int.St_long.New();
int      X_LOOP_beg_2 = 0;
int      X_LOOP_count_2 = 0;
try
{
    ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_mb = 1048576L;
    AL4_object.Object_assign_hard(ref X_l_i1, C_Long_int.M_To_long_from_int(X_Off).Obj);
    X_l_i1.Ref_dec_hard();
    ((C_File_stream) X_Stream2.Obj).Do.M_Set_pos(X_l_i1, 0);
    if (((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2.Count == 0)
    {
        ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2.Allocate((int) ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb);
    }
    X_l_rd_i1 = ((C_File_stream) X_Stream2.Obj).Do.M_Read_bytes(FixAByte.new_FixAByte(X_list_tempsAny, (ArrayByte) ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2, 0, ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2.Count - 1));
    // After a successful read, X_Stream2 sits at X_Off + F_mb.
    if (X_l_rd_i1 != ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb)
    {
        return X1_rslt_b;
    }
    AL4_object.Object_assign_hard(ref X_l_i2, C_Long_int.M_To_long_from_int(X_Off).Obj);
    X_l_i2.Ref_dec_hard();
    ((C_File_stream) X_Stream1.Obj).Do.M_Set_pos(X_l_i2, 0);
    if (((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.Count == 0)
    {
        ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.Allocate((int) ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb);
    }
    X_l_rd_i1 = ((C_File_stream) X_Stream1.Obj).Do.M_Read_bytes(FixAByte.new_FixAByte(X_list_tempsAny, (ArrayByte) ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer, 0, ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.Count - 1));
    if (X_l_rd_i1 != ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb)
    {
        return X1_rslt_b;
    }
    // The comparison length is F_buffer.Count, which is F_mb when the buffer was allocated here.
    for (X_LOOP_beg_2 = ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.Count, X_LOOP_count_2 = 0; X_LOOP_count_2 < X_LOOP_beg_2; X_LOOP_count_2++)
    {
        X_v_b = ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer.get_byte(X_LOOP_count_2);
        if (X_v_b != ((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2.get_byte(X_LOOP_count_2))
        {
            return X1_rslt_b;
        }
    }
    // Moves the write stream back by -1 with origin 1 and rewrites the block's last byte with its
    // own value. On success both streams are left at the end of the compared block.
    AL4_object.Object_assign_hard(ref X_l_i3, C_Long_int.M_To_long_from_int(-1).Obj);
    X_l_i3.Ref_dec_hard();
    ((C_File_stream) X_Stream2.Obj).Do.M_Set_pos(X_l_i3, 1);
    ((C_File_stream) X_Stream2.Obj).Do.M_Write_byte(((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2.get_byte(((C_Copy_in_thread) THIS.hard_link.Obj).F_buffer2.Count - 1));
    X1_rslt_b = true;
    return X1_rslt_b;
}
finally
{
    X_l_i1.Discard_struct();
    X_l_i2.Discard_struct();
    X_l_i3.Discard_struct();
    ArrayAny.release_temp_lists(X_list_tempsAny);
}
}

/// <summary>
/// Returns the open ".part" stream when an interrupted copy can be resumed, otherwise the none
/// stream. Resuming needs the ".part" file to exist, its first block to match the source, and a
/// later block to match as well.
/// </summary>
public virtual Ref_obj      M_Can_continue(Ref_obj X_SS)
{
Ref_obj rslt_SS    = C_File_stream.NoneObj_C_File_stream.hard_link;
Ref_obj X_File_stream_a_s = C_File_stream.NoneObj_C_File_stream.hard_link;
Ref_obj X_File_stream_b_s = C_File_stream.NoneObj_C_File_stream.hard_link;
long     X_SUSP_LOOP    = 0L;
Ref_obj X_l_i1      = C_Long_int.St_long.New();
Ref_obj X_l_i2      = C_Long_int.St_long.New();
long     X_steps_i    = 0L;
long     X_LOOP_count_2 = 0L;
Ref_obj X_l_i8      = C_Long_int.St_long.New();
try
{
    if (!C_File_path.M_Exists(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest + ".part"))
    {
        return rslt_SS;
    }
    ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_mb = 1048576L;
    if (AL4_system.Is_none(X_SS))
    {
        // Without a caller's stream, the source is opened here.
        AL4_object.Object_assign_hard(ref X_File_stream_a_s, C_File_stream.M_Read_file_stream(((C_Copy_in_thread) THIS.hard_link.Obj).F_Source).Obj);
        X_File_stream_a_s.Ref_dec_hard();
    }
    else
    {
        AL4_object.Object_assign_hard(ref X_File_stream_a_s, X_SS.Obj);
    }
    AL4_object.Object_assign_hard(ref X_File_stream_b_s, C_File_stream.M_Write_file_stream(((C_Copy_in_thread) THIS.hard_link.Obj).F_Dest + ".part", true).Obj);
    X_File_stream_b_s.Ref_dec_hard();
    // The ".part" file must hold at least one full F_mb block equal to the source's first block,
    // or no resume happens.
    if (!THIS.Do.M_Same_data(X_File_stream_a_s, X_File_stream_b_s, 0))
    {
        return rslt_SS;
    }
    X_SUSP_LOOP = 0;
    // Computed only while zero: the smaller of the whole-block counts of the ".part" file and the
    // source. For example, a 10.5 MiB ".part" file and a 20 MiB source give 10.
    if (((C_Copy_in_thread) THIS.hard_link.Obj).F_start_checking_from == 0)
    {
        AL4_object.Object_assign_hard(ref X_l_i1, ((C_File_stream) X_File_stream_b_s.Obj).Do.M_Size().Obj);
        X_l_i1.Ref_dec_hard();
        ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_start_checking_from = (long) Math.Truncate(AL4_system.Safe_div(C_Long_int.M_To_real(X_l_i1), ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb));
        AL4_object.Object_assign_hard(ref X_l_i2, ((C_File_stream) X_File_stream_a_s.Obj).Do.M_Size().Obj);
        X_l_i2.Ref_dec_hard();
        ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_start_checking_from = C_Sorting.M_Min1(((C_Copy_in_thread) THIS.hard_link.Obj).F_start_checking_from, (long) Math.Truncate(AL4_system.Safe_div(C_Long_int.M_To_real(X_l_i2), ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb)));
    }
    X_steps_i = ((C_Copy_in_thread) THIS.hard_link.Obj).F_start_checking_from;
    // Candidate blocks run downward. Below block 100 the step shrinks by one; from 100 up it
    // shrinks by Safe_div_int of the step and 100. With 10.5 MiB written, block 10 fails as a
    // short read, and a matching block 9 truncates the file to 10 MiB.
    for (X_LOOP_count_2 = ((C_Copy_in_thread) THIS.hard_link.Obj).F_start_checking_from; X_LOOP_count_2 > 0; X_LOOP_count_2--)
    {
        if (THIS.Do.M_Same_data(X_File_stream_a_s, X_File_stream_b_s, X_steps_i * ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb))
        {
            ((C_Copy_in_thread) THIS.hard_link.Obj.write).F_start_checking_from = X_steps_i;
            AL4_object.Object_assign_hard(ref X_l_i8, C_Long_int.M_To_long_from_int((X_steps_i + 1) * ((C_Copy_in_thread) THIS.hard_link.Obj).F_mb).Obj);
            X_l_i8.Ref_dec_hard();
            ((C_File_stream) X_File_stream_b_s.Obj).Do.M_Set_size(X_l_i8);
            AL4_object.Object_assign_hard(ref rslt_SS, X_File_stream_b_s.Obj);
            return rslt_SS;
        }
        X_SUSP_LOOP++;
        // Gives up after 9999 failed comparisons.
        if (X_SUSP_LOOP > 9999)
        {
            return rslt_SS;
        }
        if (X_steps_i < 100)
        {
            X_steps_i--;
        }
        else
        {
            X_steps_i -= AL4_system.Safe_div_int(X_steps_i, 100);
        }
        // Block 0 was already compared before the loop, so reaching it ends the search with no
        // resume.
        if (X_steps_i == 0)
        {
            return rslt_SS;
        }
    }
    return rslt_SS;
}
finally
{
    X_File_stream_a_s.Ref_dec_hard();
    X_File_stream_b_s.Ref_dec_hard();
    X_l_i1.Discard_struct();
    X_l_i2.Discard_struct();
    X_l_i8.Discard_struct();
}
}

/// <summary>
/// Releases the progress link and both copy buffers before the base destructor runs. The empty try
/// makes sure this happens in finally.
/// </summary>
public override void     DESTRUCT()
{
try
{}
finally
{
    AL4_object.Object_assign_hard(ref THIS.F_progress_p, C_Int_value.NoneObj_C_Int_value);
    THIS.F_buffer.Clear();
    THIS.F_buffer2.Clear();
    base.DESTRUCT();
}
}

} // class Methods_C_Copy_in_thread
} // EvviTor
