/*
 * Moves a directory for a copy/move job. Off Linux, when source and target share a drive letter or
 * a network folder and the target name is free, the directory is renamed in one step and then
 * checked. Otherwise a target subdirectory is created, the source contents are queued through
 * M_parse_directory_to_copy, and a deletion of the source directory is queued behind them. Name
 * clashes are settled by the shared F_Merge mode, and failures go to F_Error or F_Merge_problem,
 * which M_do_asks handles when F_ASK_IMMEDIATELY is set. On non-Windows hosts,
 * M_make_executable_if_necessary copies the executable bit from source to destination by running a
 * temporary bash script.
 */
namespace EvviTor {
  using AL4;

  public partial class Methods_C_Copy_move: Methods_C_Form_common {

    /// <summary>
    /// Wraps the text in single quotes for bash and turns each embedded quote into '\'' (close,
    /// escaped quote, reopen). For example, it's becomes 'it'\''s', and null becomes ''.
    /// </summary>
    private static string M_bash_quote( string X_text) {
      return "'" + ( X_text ?? "" ).Replace( "'", "'\\''") + "'" ;
    }

    /// <summary>
    /// Returns at once on Windows. Otherwise it builds a script that runs chmod +x on the
    /// destination only if bash sees the source as executable, saves the script in the temp
    /// directory, runs it and deletes it.
    /// </summary>
    virtual public void M_make_executable_if_necessary( string X_source, string X_dest) {
      Ref_obj Y_descramble = C_Random_soft.NoneObj_C_Random_soft.hard_link;
      string Y_script_path = "";
      DynAStr Y_script = new DynAStr();
      string Y_temp_dir = "";
    try {
      if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows() ) {
        return ;
      }
      AL4_object.Object_assign_hard( ref Y_descramble, C_Random_soft.New().Obj) ;
      (( C_Random_soft)Y_descramble.Obj ).Do.CONSTRUCT() ;
      // The script name is CC_ plus the number drawn from the freshly constructed random object,
      // followed by .sh.
      Y_script_path = "CC_" + AL4_system.Str( (( C_Random_soft)Y_descramble.Obj ).Do.M_Next( 100000) ) + ".sh" ;

      Y_script.Add( "#!/bin/bash" );
      // Both paths go through M_bash_quote, so spaces or quotes in them cannot split the test or
      // chmod arguments.
      Y_script.Add( "if [[ -x " + M_bash_quote( X_source) +" ]]; then" );
      Y_script.Add( "\t"+"chmod +x "+ M_bash_quote( X_dest)) ;
      Y_script.Add( "fi") ;

      Y_temp_dir = C_String_functions.M_Trailing_slash( C_System_functions.M_Get_temp_dir() ) ;
      // The script is saved as Unix text, since bash would read a trailing carriage return as part
      // of the keyword or path on that line.
      C_Text_file.M_Unix_text_save( Y_temp_dir + Y_script_path, Y_script ) ;

      C_System_functions.M_Execute_program( "/bin/bash", Y_temp_dir + Y_script_path, 1) ;

      C_File_path.M_Delete_file( Y_temp_dir + Y_script_path ) ;
    } catch ( System.OutOfMemoryException exc1 ) {
      AL4_system.Any_exception( exc1 );
      // Only out-of-memory is caught here. It is reported and rethrown when Recursion_counter is
      // above 1; otherwise it is swallowed and the method returns.
      if (AL4_system.Recursion_counter > 1 ) {
        throw ;
      }
      return ;
    } finally {
      // Releases the random object and empties the script lines on every exit path, including the
      // early Windows return.
      Y_descramble.Ref_dec_hard() ;
      Y_script.Clear();
    }
    }//end

    /// <summary>
    /// X_Insert_index is the queue position the new operations go behind, X_T is the target
    /// directory, X_unit is the progress weight passed on, and X_journal_it decides whether a
    /// one-step rename is journalled.
    /// </summary>
    virtual public void M_move_dir( string X_source, long X_Insert_index, string X_T, double X_unit, bool X_journal_it) {
      string Y_Target = "";
      string Y_Target_parent = "";
      Ref_obj Y_move_problem = C_Copy_move.St_problem.New() ;
      string Y_rel_source = "";
      long Y_delta = 0;
      long Y_this_size = 0;
      long Y_Insert_behind = 0;
      bool Y_need_ask = false;

      string Y_merge_mode = "";
      string Y_target1 = "";
      Ref_obj Y_File_info_s = C_File_path.St_file_detail.New() ;
      Ref_obj Y_merge_problem = C_Copy_move.St_problem.New() ;
      Ref_obj Y_File_info = C_File_path.St_file_detail.New() ;
      string Y_new_attrib = "";
      Ref_obj Y_Info = C_File_path.St_file_detail.New() ;
      Ref_obj Y_Op = C_Copy_move.St_copy_move_op.New() ;
    try {
      //* copy/move root source directory
      Y_Target = X_T ;
      Y_Target_parent = C_String_functions.M_Trailing_slash( Y_Target ) ;
      // The fast path is tried only off Linux. It needs either the same first character plus ':'
      // from Single_symbol at position 1 on both paths, or a source starting with a backslash
      // where M_same_network_folder confirms both paths share a network folder.
      if (!(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_linux()) ) {
        if ((AL4_system.CompareSubstrings( X_source, Y_Target, 0, 1, 0, 1) == 0)
         && ((":" .Equals( AL4_system.Single_symbol( X_source , 1) ))
         && (":" .Equals( AL4_system.Single_symbol( Y_Target , 1) )))
         || (( AL4_system.CompareSubstrings( X_source, Y_Target, 0, 1, 0, 1) == 0)
         && ((AL4_system.CompareSubstrWithStr( X_source, 0, 1, @"\\") == 0)
         && C_Copy_move.M_same_network_folder( X_source, Y_Target) ))) {
          //* Windows * same drive letter of network folder
          if (C_File_path.M_Directory_exists( Y_Target_parent) && !( C_File_path.M_Directory_exists( Y_Target_parent + C_File_path.M_Extract_file_name( C_String_functions.M_Remove_ending( X_source, C_String_functions.M_Path_sep()))) )) {
            //* move X_source dir to non-existing Y_Target as Y_Target_parent content
            Y_Target_parent = Y_Target_parent + C_File_path.M_Extract_file_name( C_String_functions.M_Remove_ending( X_source, C_String_functions.M_Path_sep())) + C_String_functions.M_Path_sep() ;
            // Renames the whole directory in one call, after the trailing separator is stripped
            // from both paths. For example, source D:\a\photos\ with target D:\b gives
            // D:\b\photos.
            C_File_path.M_Move_file( C_String_functions.M_Remove_ending( X_source, C_String_functions.M_Path_sep()) , C_String_functions.M_Remove_ending( Y_Target_parent, C_String_functions.M_Path_sep())) ;
            // Success is judged from the file system afterwards: the source must be gone and the
            // destination present. Otherwise a kind-5 problem naming the pair is recorded.
            if ((C_File_path.M_Directory_exists( X_source)) || !( C_File_path.M_Directory_exists( Y_Target_parent))) {
              AL4_object.Object_assign_hard( ref Y_move_problem , C_Copy_move.St_problem.New().Obj) ;
              AL4_object.Object_assign_hard( ref (( C_Copy_move.St_problem)Y_move_problem.Obj.write).f_Pair , C_Copy_move.St_copy_move_op.New().Obj) ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_move_problem.Obj).f_Pair.Obj.write).f_Source = X_source ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_move_problem.Obj).f_Pair.Obj.write).f_Dest = Y_Target ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_move_problem.Obj).f_Pair.Obj.write).f_Unit = X_unit ;
              (( C_Copy_move.St_problem)Y_move_problem.Obj.write).f_Descr = AL4_system.Localize_str[79+C_Copy_move.First_localize_item_C_Copy_move ] ;
              (( C_Copy_move.St_problem)Y_move_problem.Obj.write).f_Kind = 5 ;
              // A clone is stored, so the finally block can discard Y_move_problem itself.
              THIS.hard_link.Obj.write.F_Error.Add( (( Structure_any)Y_move_problem.Obj ).Clone() ) ;
              if (THIS.hard_link.Obj.F_ASK_IMMEDIATELY ) {
                THIS.Do.M_do_asks() ;
              }
            } else {
              //* dir move ok
              if (X_journal_it) {
                THIS.Do.M_add_to_journal( X_source, Y_Target_parent) ;
              }
            }
            // The fast path ends here either way, so nothing is queued and no merge handling runs.
            return ;
          }
        }
      }
      Y_rel_source = C_File_path.M_Extract_file_name( C_String_functions.M_Remove_ending( X_source, C_String_functions.M_Path_sep())) ;
      Y_this_size = 1;
      Y_Insert_behind = X_Insert_index;
      // Y_delta is the distance from the end of the queue, so a later insert at Count - Y_delta
      // stays behind everything that parsing adds. For example, Count 10 and index 4 give delta 6;
      // after 3 items are added, Count is 13 and the insert goes in at 7.
      Y_delta = THIS.hard_link.Obj.F_Queue.Count - Y_Insert_behind;
      Y_need_ask = true;
      Y_merge_mode = THIS.hard_link.Obj.F_Merge ;
      Y_Target = C_String_functions.M_Trailing_slash( X_T) ;
      Y_Target_parent = C_String_functions.M_Trailing_slash( Y_Target ) ;
      // Here the target is the source itself, as when a directory is moved into its own parent, so
      // a unique name is made instead of treating it as a clash.
      if ((C_File_path.M_Directory_exists( Y_Target_parent + Y_rel_source)) && C_String_functions.M_Trailing_slash( Y_Target_parent + Y_rel_source).Equals( C_String_functions.M_Trailing_slash( X_source) ) ) {
        Y_rel_source = C_Copy_move.M_make_unique_name( Y_rel_source ) ;
      } else if ( C_File_path.M_Directory_exists( Y_Target_parent + Y_rel_source)
           ) {
        // A clash is settled by the job-wide F_Merge mode. A value matching no case leaves the
        // switch and continues as MERGE does.
        switch (Y_merge_mode) {
          case "MERGE"  : {
            break;
          }
          case "SKIP"  : {
            return ;
          }
          case "CANCEL"  : {
            THIS.hard_link.Obj.write.F_Cancelled = true ;
            return ;
          }
          case "RenameSource"  : {
            // Takes the renamed target path and keeps only its last component as the new
            // subdirectory name.
            Y_target1 = C_Copy_move.M_rename_copying_file( Y_Target_parent + Y_rel_source ) ;
            Y_target1 = C_String_functions.M_Remove_ending( Y_target1, C_String_functions.M_Path_sep()) ;
            Y_rel_source = C_File_path.M_Extract_file_name( Y_target1) ;
            break;
          }
          case ""  : {
            // Y_need_ask is always true at this point. With no mode chosen yet, the clash is
            // recorded as a kind-2 merge problem with the source's modified time, and the
            // directory is skipped for now.
            if (Y_need_ask) {
              AL4_object.Object_assign_hard( ref Y_merge_problem , C_Copy_move.St_problem.New().Obj) ;
              AL4_object.Object_assign_hard( ref (( C_Copy_move.St_problem)Y_merge_problem.Obj.write).f_Pair , C_Copy_move.St_copy_move_op.New().Obj) ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_merge_problem.Obj).f_Pair.Obj.write).f_Source = X_source ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_merge_problem.Obj).f_Pair.Obj.write).f_Dest = Y_Target_parent ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_merge_problem.Obj).f_Pair.Obj.write).f_Unit = AL4_system.Safe_div( X_unit , Y_this_size) ;
              AL4_object.Object_assign_hard( ref Y_File_info_s , C_File_path.M_File_detail( X_source).Obj) ;
              Y_File_info_s.Ref_dec_hard() ;
              AL4_object.Object_assign_hard( ref (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_merge_problem.Obj).f_Pair.Obj.write).f_Modified , C_Date_time.M_Date_time( (( C_File_path.St_file_detail)Y_File_info_s.Obj).f_Modified).Obj) ;
              (( C_Copy_move.St_copy_move_op)(( C_Copy_move.St_problem)Y_merge_problem.Obj).f_Pair.Obj).f_Modified.Ref_dec_hard() ;
              (( C_Copy_move.St_problem)Y_merge_problem.Obj.write).f_Descr = "Target directory exists" ;
              (( C_Copy_move.St_problem)Y_merge_problem.Obj.write).f_Kind = 2 ;
              THIS.hard_link.Obj.write.F_Merge_problem.Add( (( Structure_any)Y_merge_problem.Obj ).Clone() ) ;
            }
            if ((Y_need_ask) && THIS.hard_link.Obj.F_ASK_IMMEDIATELY ) {
              THIS.Do.M_do_asks() ;
            }
            return ;
          }
        }
      }
      //* create subdir, copy attributes later
      if (!( THIS.Do.M_create_subdir( Y_Target_parent, Y_rel_source, X_source, Y_Target, X_unit) )) {
        // If the target subdirectory cannot be created, nothing inside is queued and the source
        // stays in place.
        return ;
      }
      AL4_object.Object_assign_hard( ref Y_File_info , C_File_path.M_File_detail( X_source).Obj) ;
      Y_File_info.Ref_dec_hard() ;
      // Bits 2 and 4 are the Windows hidden and system attributes, applied as H and S to the new
      // directory. For example, attribute value 6 gives HS.
      if ((((C_File_path.St_file_detail)Y_File_info.Obj).f_Attrib & 2) != 0) {
        Y_new_attrib = "H" ;
      }
      if ((((C_File_path.St_file_detail)Y_File_info.Obj).f_Attrib & 4) != 0) {
        Y_new_attrib = Y_new_attrib + "S" ;
      }
      if (!( "".Equals( Y_new_attrib) )) {
        C_File_path.M_Set_file_attr( Y_Target_parent + Y_rel_source, Y_new_attrib) ;
      }
      //* stage 2: parse X_source for files to copy
      THIS.Do.M_parse_directory_to_copy( X_source, Y_Target_parent + C_String_functions.M_Trailing_slash( Y_rel_source), X_unit, Y_this_size, X_Insert_index) ;
      //* dir move end: queue only - delete dir after its content is deleted
      AL4_object.Object_assign_hard( ref Y_Info , C_File_path.M_File_detail( X_source).Obj) ;
      Y_Info.Ref_dec_hard() ;
      // Queues deletion of the source directory itself, with no destination, unit 0, and the
      // nested flag set.
      AL4_object.Object_assign_hard( ref Y_Op , C_Copy_move.St_copy_move_op.New().Obj) ;
      (( C_Copy_move.St_copy_move_op)Y_Op.Obj.write).f_Source = X_source ;
      (( C_Copy_move.St_copy_move_op)Y_Op.Obj.write).f_Dest = "" ;
      (( C_Copy_move.St_copy_move_op)Y_Op.Obj.write).f_Unit = 0 ;
      (( C_Copy_move.St_copy_move_op)Y_Op.Obj.write).f_Delete_source = true ;
      (( C_Copy_move.St_copy_move_op)Y_Op.Obj.write).f_Nested = true ;
      AL4_object.Object_assign_hard( ref (( C_Copy_move.St_copy_move_op)Y_Op.Obj.write).f_Modified , C_Date_time.M_Date_time( (( C_File_path.St_file_detail)Y_Info.Obj).f_Modified).Obj) ;
      (( C_Copy_move.St_copy_move_op)Y_Op.Obj).f_Modified.Ref_dec_hard() ;
      // Inserting at Count - Y_delta places this after the content operations just parsed, so the
      // directory is removed only once its files have been moved out.
      THIS.hard_link.Obj.F_Queue.Insert( (int)(THIS.hard_link.Obj.F_Queue.Count - Y_delta) , (( Structure_any)Y_Op.Obj ).Clone()) ;
    } catch ( System.OutOfMemoryException exc2 ) {
      AL4_system.Any_exception( exc2 );
      if (AL4_system.Recursion_counter > 1 ) {
        throw ;
      }
      return ;
    } finally {
      // Discards the local structures on every exit; only clones were added to the shared lists.
      Y_move_problem.Discard_struct();
      Y_File_info_s.Discard_struct();
      Y_merge_problem.Discard_struct();
      Y_File_info.Discard_struct();
      Y_Info.Discard_struct();
      Y_Op.Discard_struct();
    }
    }//end
  }
}
