/*
 * Turns the journal writer's in-memory buffer of operation records into two files: a UTF-8 text
 * log with one line per record, and a binary index file next to it. M_Flush gets the log path from
 * M_Path_to_log, which builds the path once and caches it in F_log_path. When the log grows past
 * 1000000 bytes, M_Flush rotates it to an old-file name. It then appends each buffered item and
 * empties the buffer. Problems are recorded in F_Problem_logging instead of being thrown.
 */
namespace EvviTor
{
  using System;
  using AL4;

  public class Methods_C_Journal_writer : Methods_AL4_object  {
    /// <summary>
    /// Falls back to the shared NONE writer when no object is bound, so THIS is never null; reads
    /// below go through THIS.hard_link.Obj and assignments through THIS.write.
    /// </summary>
    public C_Journal_writer THIS { get { return This_obj == null ? C_Journal_writer.NoneObj_C_Journal_writer : (C_Journal_writer)This_obj; } }

    /// <summary>
    /// Binds the methods to one writer; the parameterless constructor leaves This_obj unset, so
    /// THIS yields the NONE writer.
    /// </summary>
    public Methods_C_Journal_writer(C_Journal_writer obj_this) { This_obj = obj_this; }
    public Methods_C_Journal_writer() : base() {}

    /// <summary>
    /// Builds the path on first use and caches it in F_log_path. If the folder cannot be created it
    /// returns an empty string and leaves F_log_path empty, so the next call tries again.
    /// </summary>
    public virtual string M_Path_to_log()  {
      string Result = "";
      string V_dir = "";
      if ("".Equals(((C_Journal_writer)THIS.hard_link.Obj).F_log_path)) {
        // Starts from the special folder with code 26 and forces trailing separators, so the
        // subfolder and file name can be appended directly.
        V_dir = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26));
        V_dir += C_String_functions.M_Trailing_slash("ColorCommander");
        // Success of M_Create_dir is judged only by whether the directory exists afterwards.
        if (!C_File_path.M_Directory_exists(V_dir)) {
          C_File_path.M_Create_dir(V_dir);
          if (!C_File_path.M_Directory_exists(V_dir)) {
            ((C_Journal_writer)THIS.write).F_Problem_logging =
               "Can not logging: could not create directory " +
               V_dir;
            // Result is still empty here, and F_Problem_logging holds the only record of the
            // failure.
            return Result;
          }
        }
        V_dir += "Operations.log";
        ((C_Journal_writer)THIS.write).F_log_path = V_dir;
      }
      Result = ((C_Journal_writer)THIS.hard_link.Obj).F_log_path;
      return Result;
    }

    /// <summary>
    /// If either stream fails to open, the method returns before F_Buffer.Clear, so the items stay
    /// buffered for the next flush.
    /// </summary>
    public virtual void M_Flush()  {
      // Byte views made in the loop are registered in temps, cleared on each pass and released in
      // the finally block.
      System.Collections.Generic.List<ArrayAny> temps = ArrayAny.allocate_list_temps();
      string V_path = "";
      Ref_obj V_detail = C_File_path.St_file_detail.New();
      string V_old = "";
      string V_unique = "";
      bool V_error = false;
      Ref_obj V_L = C_File_stream.NoneObj_C_File_stream.hard_link;
      Ref_obj V_begin = C_Long_int.St_long.New();
      Ref_obj V_index_S = C_File_stream.NoneObj_C_File_stream.hard_link;
      Ref_obj V_index_begin = C_Long_int.St_long.New();
      long V_index = 0;
      string V_s = "";
      DynAByte V_B = new DynAByte();
      long V_crc = 0;
      Ref_obj V_begin_item = C_Long_int.St_long.New();
      Ref_obj V_begin_2000 = C_Date_time.St_date_time.New();
      try {
      if (((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.Count == 0) {
        return;
      }
      V_path = THIS.Do.M_Path_to_log();
      AL4_object.Object_assign_hard(
        ref V_detail, 
        C_File_path.M_File_detail(V_path).Obj);
      V_detail.Ref_dec_hard();
      // Rotation happens only when the log already exists and is over 1000000 bytes; afterwards a
      // fresh log starts under the original name.
      if (C_File_path.M_Exists(V_path)
         && ((C_File_path.St_file_detail)V_detail.Obj).f_Size > 1000000) {
        V_old = C_File_path.M_Change_ext(V_path,".old.log");
        if (C_File_path.M_Exists(V_old)) {
          C_File_path.M_Delete_file(V_old);
          C_File_path.M_Delete_file(C_File_path.M_Change_ext(V_old,".index"));
          // If deleting either old file failed, the log and its index are both moved to one name
          // from M_find_unique_name, so they stay paired.
          if (C_File_path.M_Exists(V_old)
             || C_File_path.M_Exists(C_File_path.M_Change_ext(V_old,".index"))) {
            V_unique = C_Journal_writer.M_find_unique_name(V_old);
            C_File_path.M_Rename(V_old, V_unique);
            C_File_path.M_Rename(
              C_File_path.M_Change_ext(V_old,".index"),
              C_File_path.M_Change_ext(V_unique,".index"));
          }
          // An old log that is still present blocks the rename below through V_error, and the
          // reason is recorded.
          if (C_File_path.M_Exists(V_old)) {
            ((C_Journal_writer)THIS.write).F_Problem_logging =
               "Can not switch log file: can not delete old log file (" +
               V_old +
               ")";
            V_error = true;
          }
        }
        if (!V_error) {
          C_File_path.M_Rename(V_path, V_old);
          C_File_path.M_Rename(
            C_File_path.M_Change_ext(V_path,".index"),
            C_File_path.M_Change_ext(V_old,".index"));
          // An earlier problem message is kept, not overwritten; writing still goes on to whatever
          // file is at V_path.
          if (C_File_path.M_Exists(V_path)
             && "".Equals(((C_Journal_writer)THIS.hard_link.Obj).F_Problem_logging)) {
            ((C_Journal_writer)THIS.write).F_Problem_logging =
               "Can not switch log file: can not rename log file (" +
               V_path +
               ")";
          }
        }
      }
      AL4_object.Object_assign_hard(
        ref V_L, 
        C_File_stream.M_Write_file_stream(V_path,true).Obj);
      V_L.Ref_dec_hard();
      AL4_object.Object_assign_hard(
        ref V_begin, 
        C_Long_int.M_To_long_from_int(0).Obj);
      V_begin.Ref_dec_hard();
      ((C_File_stream)V_L.Obj).Do.M_Set_pos(V_begin,2);
      AL4_object.Object_assign_hard(
        ref V_index_S, 
        C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
      AL4_object.Object_assign_hard(
        ref V_index_S, 
        C_File_stream.M_Write_file_stream(C_File_path.M_Change_ext(V_path,".index"),true).Obj);
      V_index_S.Ref_dec_hard();
      AL4_object.Object_assign_hard(
        ref V_index_begin, 
        C_Long_int.M_To_long_from_int(0).Obj);
      V_index_begin.Ref_dec_hard();
      ((C_File_stream)V_index_S.Obj).Do.M_Set_pos(V_index_begin,2);
      // A zero handle means a stream did not open. Returning here skips F_Buffer.Clear, so no
      // buffered item is lost.
      if (((C_File_stream)V_L.Obj).F_Handle == 0
         || ((C_File_stream)V_index_S.Obj).F_Handle == 0) {
        return;
      }
      V_index = 0;
      {long i__end_ = ((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.Count-1;
        i__end_ += 1;
        for (;V_index < i__end_; V_index += 1) {
        ArrayAny.clear_list_temps(temps);
        // The line is the operation name, a double quote and the source. For example, name N,
        // source a and destination b give N"a"b. An empty destination gives N"a with no trailing
        // quote.
        V_s = C_Journal_writer.Names_E_operation[(int)((C_Journal_writer.St_journal_item)((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.get_obj((int)V_index).Obj).f_Operation] + '"'.ToString();
        V_s += ((C_Journal_writer.St_journal_item)((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.get_obj((int)V_index).Obj).f_Source;
        if (!"".Equals(((C_Journal_writer.St_journal_item)((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.get_obj((int)V_index).Obj).f_Dest)) {
          V_s = V_s + '"' + ((C_Journal_writer.St_journal_item)((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.get_obj((int)V_index).Obj).f_Dest;
        }
        V_B.Delete_range(0,2147483647);
        C_String_functions.M_Bytes_from_utf8(
          V_B, 
          V_s + '\r'.ToString() + '\n'.ToString());
        // The checksum covers the whole encoded line, including its CR LF.
        V_crc = C_Journal_writer.M_Calc_crc(
          FixAByte.new_FixAByte(temps, V_B, 0, V_B.Count-1),
          32);
        // The position is taken before the line is saved, so the index entry points at the start
        // of this line.
        AL4_object.Object_assign_hard(
          ref V_begin_item, 
          ((C_File_stream)V_L.Obj).Do.M_Position().Obj);
        // Each index entry is four M_Write_int values in this order: line start, byte length,
        // checksum, time.
        V_begin_item.Ref_dec_hard();
        ((C_File_stream)V_index_S.Obj).Do.M_Write_int(C_Long_int.M_To_int(V_begin_item));
        ((C_File_stream)V_index_S.Obj).Do.M_Write_int(V_B.Count);
        ((C_File_stream)V_index_S.Obj).Do.M_Write_int(V_crc);
        // The time is the item's M_DT minus that of a fixed reference date, divided by 1000 and
        // truncated; for example, a difference of 5999 is written as 5.
        AL4_object.Object_assign_hard(
          ref V_begin_2000, 
          C_Date_time.M_Date(2000,1,1).Obj);
        V_begin_2000.Ref_dec_hard();
        ((C_File_stream)V_index_S.Obj).Do.M_Write_int(
          (long)Math.Truncate(
            AL4_system.Safe_div(
              C_Date_time.M_DT(
                ((C_Journal_writer.St_journal_item)((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.get_obj((int)V_index).Obj).f_Time
                ) - C_Date_time.M_DT(V_begin_2000),
              1000.0)
            )
          );
        ((C_File_stream)V_L.Obj).Do.M_Save_bytes(
          FixAByte.new_FixAByte(temps, V_B, 0, V_B.Count-1));
        }}
      ((C_Journal_writer)THIS.hard_link.Obj).F_Buffer.Clear();
      } finally {
        // Releases every reference taken above, even after an early return.
        V_detail.Discard_struct();
        V_L.Ref_dec_hard();
        V_begin.Discard_struct();
        V_index_S.Ref_dec_hard();
        V_index_begin.Discard_struct();
        V_B.Clear();
        
        V_begin_item.Discard_struct();
        V_begin_2000.Discard_struct();
        ArrayAny.release_temp_lists(temps);
      }
    }

    /// <summary>
    /// Empties F_Buffer before the base teardown; this method does not call M_Flush, so items not
    /// yet flushed are dropped.
    /// </summary>
    public override void DESTRUCT() {
      try {
      } finally {
      THIS.F_Buffer.Clear();
      base.DESTRUCT();
      }
    }
  }
}
