/*
 * Moves one file into a target directory as part of a copy or move operation. Each obstacle it
 * finds is recorded as a problem entry in the shared operation state (F_Error, F_Over_problem or
 * F_Merge_problem), not raised. First the target directory is made to exist, then the target name
 * is derived and, when it is taken, the effective overwrite action is applied. The file is then
 * either moved directly or copied and its source deleted. When F_ASK_IMMEDIATELY is set, each new
 * problem triggers M_do_asks at once. The file also buffers journal entries and reacts to option
 * changes by sender alias.
 */
using System;
using System.Windows.Forms;
 namespace EvviTor {using AL4;using THIS_f=EvviTor.C_Copy_move;

public partial class Methods_C_Copy_move: Methods_C_Form_common {

           /// <summary>
           /// X_source is the full source path, X_t the target directory, and X_overwrite the
           /// action chosen for this file (empty means use the operation's F_Overwrite). X_unit is
           /// copied into every problem record. The caller sees failures only through the problem
           /// lists and F_Cancelled, not through a return value.
           /// </summary>
           public  virtual  void M_move_file (string X_source, string X_t, string X_overwrite, double X_unit, bool X_journal_it) {
        long L1_unit;
        string L2_s_name;

        // All Ref_obj locals are created up front so that the finally block can discard each of
        // them on every exit path, including the early returns.
        Ref_obj < C_Copy_move.St_problem> L3_bad= C_Copy_move.St_problem.New(); 
				
        string L4_h;


        string L5_t_name;
              

        Ref_obj < C_File_path.St_file_detail> L7_s= C_File_path.St_file_detail.New();        
        Ref_obj < C_File_path.St_file_detail> L8_t= C_File_path.St_file_detail.New();
        string L9_op;
        long L10_n;
        long L11_m;
        bool L12_rename_over_problem;

        Ref_obj < C_Copy_move.St_problem> L13_op_problem= C_Copy_move.St_problem.New();
        string L14_temp_str;
        Ref_obj < C_Copy_move.St_problem> L15_merge_problem= C_Copy_move.St_problem.New();
        Ref_obj < C_Copy_move.St_problem> L16_over_problem= C_Copy_move.St_problem.New();
        
        Ref_obj < C_File_path.St_file_detail> L17_srcDetail= C_File_path.St_file_detail.New();
        Ref_obj < C_File_path.St_file_detail> L18_dstDetail= C_File_path.St_file_detail.New();
        
        byte L19_temp_kind;
        Ref_obj < C_Copy_move.St_problem> L20_mv_problem= C_Copy_move.St_problem.New();
        bool L21_local_move;
        bool L22_variable;
        Ref_obj < C_Copy_move.St_problem> L23_mv_problem2= C_Copy_move.St_problem.New();
        Ref_obj < C_Copy_move.St_problem> L24_del_problem= C_Copy_move.St_problem.New();

        
        try {
        
        // L1_unit stays 1, so every Safe_div below divides X_unit by 1. L2_s_name stays empty, so
        // the target name always uses the source file name.
        L1_unit = 1; 
        L2_s_name = "";
        if(!C_File_path.M_Directory_exists(X_t)) {
        
        // M_Provide_dir gets the path the moved file will have, plus the source path. Only the
        // recheck of X_t after the short M_Sleep decides whether the move can go on.
        C_Copy_move.M_Provide_dir(C_String_functions.M_Trailing_slash(X_t) + C_File_path.M_Extract_file_name(X_source), X_source);
        
        C_System_functions.M_Sleep(5);
        if(!C_File_path.M_Directory_exists(X_t)) {
				AL4_object.Object_assign_hard(ref L3_bad, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L3_bad.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L3_bad.Obj.f_Pair.Obj.write.f_Source = X_source;
        L3_bad.Obj.f_Pair.Obj.write.f_Dest = X_t;
				L3_bad.Obj.f_Pair.Obj.write.f_Unit = AL4_system.Safe_div(X_unit,  L1_unit) ; 
        // The message depends on whether the target, with its trailing separator removed, still
        // has a non-empty last name component. An empty component is reported as an unavailable
        // disk instead of a failed directory creation.
        L3_bad.Obj.write.f_Descr =((!"".Equals(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(X_t, C_String_functions.M_Path_sep()))))? ("Target directory could not be created"): ("Target disk is not available"));
        L3_bad.Obj.write.f_Kind = 1; 
        L3_bad.Obj.write.f_Path = X_t; 
        // A clone is stored because the local record is discarded in the finally block. The same
        // pattern is used for every problem added below.
        THIS.hard_link.Obj.write.F_Error.Add(((Structure_any) L3_bad.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }
        return;}
        // Only for a newly created target directory: the hidden (bit 2) and system (bit 4)
        // attributes of the source's containing directory are copied. For example, attrib 6 gives
        // "HS" and attrib 2 gives "H".
        AL4_object.Object_assign_hard(ref L7_s, C_File_path.M_File_detail (C_File_path.M_Extract_path(X_source)).Obj) ; L7_s.Ref_dec_hard();
        
        L4_h = "";
        if((L7_s.Obj.f_Attrib & 2) != 0) {L4_h = "H";
        }
        if((L7_s.Obj.f_Attrib & 4) != 0) {L4_h = L4_h + "S";
        }
        if(!"".Equals(L4_h)) {C_File_path.M_Set_file_attr(X_t, L4_h);
        }}
        if("".Equals(L2_s_name)) {L5_t_name = C_String_functions.M_Trailing_slash(X_t) + C_File_path.M_Extract_file_name(X_source);
        } else {L5_t_name = C_String_functions.M_Trailing_slash(X_t) + L2_s_name;
        }if(C_Color_commander.M_Any_exists(L5_t_name)) {
        // Everything up to the matching close before the move logic runs only when something
        // already exists under the target name.
        AL4_object.Object_assign_hard(ref L8_t, C_File_path.M_File_detail (X_source).Obj) ; L8_t.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref L18_dstDetail, C_File_path.M_File_detail (L5_t_name).Obj) ; L18_dstDetail.Ref_dec_hard();
        // In a COPY between different directories, with sizes nearly equal and the source either 0
        // bytes or under 1e9, the file may be identical to the existing one.
        if("COPY".Equals(THIS.hard_link.Obj.F_Operation) && !C_File_path.M_Extract_path(L5_t_name).Equals(C_File_path.M_Extract_path(X_source)) && C_Mathematics.M_Near( L8_t.Obj.f_Size ,  L18_dstDetail.Obj.f_Size )) {
        if(C_Mathematics.M_Near( L8_t.Obj.f_Size , 0d) || L8_t.Obj.f_Size < 1e+09)
        {
        // True only when both the per-file and the operation-wide overwrite choice are empty.
        if(
        THIS.hard_link.Obj.F_Overwrite.Equals(X_overwrite) && 
        "".Equals(THIS.hard_link.Obj.F_Overwrite)) {
        // ASK_IMMEDIATELY and IGNORE_STARTED are forced on around M_predict_problems. The nested
        // finally blocks restore both flags even if the prediction throws.
        bool L25_hold_ask = THIS.hard_link.Obj.F_ASK_IMMEDIATELY;
        try {
        THIS.hard_link.Obj.write.F_ASK_IMMEDIATELY = true;
        bool L26_hold_ignore;
        L26_hold_ignore = THIS.hard_link.Obj.F_IGNORE_STARTED;
        try {
        THIS.hard_link.Obj.write.F_IGNORE_STARTED = true;
        THIS.Do.M_predict_problems(THIS.hard_link.Obj.F_item_index);
        } finally {THIS.hard_link.Obj.write.F_IGNORE_STARTED = L26_hold_ignore;
        }
        } finally { THIS.hard_link.Obj.write.F_ASK_IMMEDIATELY = L25_hold_ask;
        }
        // Identical files end the call with no problem recorded. Otherwise control falls through
        // to the normal overwrite handling.
        if(THIS.Do.M_files_equal(X_source, L5_t_name)) {
        return;}}}}
        // The precedence is X_overwrite, then F_Overwrite when X_overwrite is empty.
        // F_Overwrite_all replaces both with "OVERWRITE".
        L9_op = X_overwrite;
        if("".Equals(L9_op)) {L9_op = THIS.hard_link.Obj.F_Overwrite;
        }if(THIS.hard_link.Obj.F_Overwrite_all) {L9_op = "OVERWRITE";
        }
        // These counts are snapshots. If the switch below adds any F_Error or F_Over_problem
        // entry, the check after it returns before moving.
        L11_m = THIS.hard_link.Obj.F_Error.Count;
        L10_n = THIS.hard_link.Obj.F_Over_problem.Count;
        
        L12_rename_over_problem = false;
        // OVERWRITE recycles the existing target. If it still exists afterwards, a kind 5 error is
        // added, which makes the count check stop the move.
        switch(L9_op) { case "OVERWRITE":
        C_File_path.M_Recycle_file(L5_t_name);
        if(C_Color_commander.M_Any_exists(L5_t_name)) {AL4_object.Object_assign_hard(ref L13_op_problem, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L13_op_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L13_op_problem.Obj.f_Pair.Obj.write.f_Source = X_source;
        L13_op_problem.Obj.f_Pair.Obj.write.f_Dest = X_t;
        L13_op_problem.Obj.f_Pair.Obj.write.f_Unit = AL4_system.Safe_div(X_unit,  L1_unit) ; 
        L13_op_problem.Obj.write.f_Descr = "File to overwrite could not be deleted";
        L13_op_problem.Obj.write.f_Kind = 5; 
        THIS.hard_link.Obj.write.F_Error.Add(((Structure_any) L13_op_problem.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }}
        break;
        // The file being moved takes the name M_rename_copying_file returns, and the existing
        // target is left in place.
        case "RenameSource":
        L5_t_name = C_Copy_move.M_rename_copying_file(L5_t_name);
        break;
        // The existing target is renamed aside. F_Operation is temporarily "RENAME" so that
        // M_add_to_journal records op code 2, and the finally block restores it.
        case "RenameDest":
        L14_temp_str = C_Copy_move.M_rename_copying_file(L5_t_name);
         C_File_path.M_Rename(L5_t_name, L14_temp_str);
        string L27_hold_operation = THIS.hard_link.Obj.F_Operation;
        try {
        THIS.hard_link.Obj.write.F_Operation = "RENAME";
        // If the old name still exists after the rename, a kind 5 error is added. Otherwise the
        // rename is journaled from old name to new name.
        if(C_Color_commander.M_Any_exists(L5_t_name)) {AL4_object.Object_assign_hard(ref L15_merge_problem, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L15_merge_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L15_merge_problem.Obj.f_Pair.Obj.write.f_Source = X_source;
        L15_merge_problem.Obj.f_Pair.Obj.write.f_Dest = X_t;
        L15_merge_problem.Obj.f_Pair.Obj.write.f_Unit = AL4_system.Safe_div(X_unit,  L1_unit) ; 
        L15_merge_problem.Obj.write.f_Descr = "File in destination directory can not be renamed";
        L15_merge_problem.Obj.write.f_Kind = 5; 
        THIS.hard_link.Obj.write.F_Error.Add(((Structure_any) L15_merge_problem.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }} else {THIS.Do.M_add_to_journal(L5_t_name, L14_temp_str);
        }
        } finally {THIS.hard_link.Obj.write.F_Operation = L27_hold_operation;
        }
        break;
        // SKIP leaves without recording anything. CANCEL also sets F_Cancelled for the rest of the
        // operation.
        case "SKIP":
        return;
        case "CANCEL":
        THIS.hard_link.Obj.write.F_Cancelled = true;
        return;
        // Any other action, including an empty one, becomes an overwrite or merge question,
        // recorded below.
        default:
        L12_rename_over_problem = true;
        // A source ending with a path separator meets an existing directory. With no
        // operation-wide overwrite mode, this becomes a kind 2 merge problem and the call returns.
        break;}if(L12_rename_over_problem && C_String_functions.M_Ending(X_source, C_String_functions.M_Path_sep()) && "".Equals(THIS.hard_link.Obj.F_Overwrite)) {AL4_object.Object_assign_hard(ref L16_over_problem, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L16_over_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L16_over_problem.Obj.f_Pair.Obj.write.f_Source = X_source;
        L16_over_problem.Obj.f_Pair.Obj.write.f_Dest = X_t;
        L16_over_problem.Obj.f_Pair.Obj.write.f_Unit = AL4_system.Safe_div(X_unit,  L1_unit) ; 
        L16_over_problem.Obj.write.f_Descr = "Target directory exists.";
        L16_over_problem.Obj.write.f_Kind = 2; 
        THIS.hard_link.Obj.write.F_Merge_problem.Add(((Structure_any) L16_over_problem.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }
        // Any other unresolved conflict becomes an overwrite problem. Its entry in F_Over_problem
        // always triggers the return at the count check.
        return;}if(L12_rename_over_problem) {AL4_object.Object_assign_hard(ref L17_srcDetail, C_File_path.M_File_detail (X_source).Obj) ; L17_srcDetail.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref L18_dstDetail, C_File_path.M_File_detail (L5_t_name).Obj) ; L18_dstDetail.Ref_dec_hard();
        
        
        // Kind 4 marks an empty source about to replace a non-empty target, kind 3 every other
        // case. For example, a 0-byte source over a 1200-byte target gives 4, and 500 over 500
        // gives 3.
        if(L18_dstDetail.Obj.f_Size > 0d && 0d >= L17_srcDetail.Obj.f_Size) {L19_temp_kind= 4; } else { L19_temp_kind= 3; } AL4_object.Object_assign_hard(ref L20_mv_problem, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L20_mv_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L20_mv_problem.Obj.f_Pair.Obj.write.f_Source = X_source;
        L20_mv_problem.Obj.f_Pair.Obj.write.f_Dest = X_t;
        L20_mv_problem.Obj.f_Pair.Obj.write.f_Unit = AL4_system.Safe_div(X_unit,  L1_unit) ; 
        L20_mv_problem.Obj.write.f_Descr = "File with such name already exists in target directory";
        L20_mv_problem.Obj.write.f_Kind = L19_temp_kind; 
        THIS.hard_link.Obj.write.F_Over_problem.Add(((Structure_any) L20_mv_problem.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }}
        
        
        
        if(L11_m < THIS.hard_link.Obj.F_Error.Count || L10_n < THIS.hard_link.Obj.F_Over_problem.Count) {
        return;}}
        // A direct move is used on Linux, or when CompareSubstrings finds the two paths' leading
        // characters equal and the source's symbol at index 1 is ':'. In either case, neither path
        // may be a network address according to the main cached directory.
        L21_local_move = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_linux() ||
        AL4_system.CompareSubstrings(X_source, L5_t_name, 0, 1, 0, 1) == 0 && ":".Equals(AL4_system.Single_symbol(X_source, 1));
        L21_local_move = L21_local_move && !((C_Cached_dir)(THIS.hard_link.Obj.F_Main_.Obj.F_Main_cache_dir.Obj)).Do.M_Is_network_addr(X_source);
         L21_local_move = L21_local_move && !((C_Cached_dir)(THIS.hard_link.Obj.F_Main_.Obj.F_Main_cache_dir.Obj)).Do.M_Is_network_addr(L5_t_name);
        if(L21_local_move) {C_File_path.M_Move_file_direct(X_source, L5_t_name);
        // The direct move counts as a success only if the source is gone and the target now
        // exists. Anything else is a kind 5 error.
        L22_variable = !C_Color_commander.M_Any_exists(X_source);
         L22_variable = L22_variable && C_Color_commander.M_Any_exists(L5_t_name);
        if(!L22_variable) {AL4_object.Object_assign_hard(ref L23_mv_problem2, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L23_mv_problem2.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L23_mv_problem2.Obj.f_Pair.Obj.write.f_Source = X_source;
        L23_mv_problem2.Obj.f_Pair.Obj.write.f_Dest = X_t;
        L23_mv_problem2.Obj.f_Pair.Obj.write.f_Unit = X_unit;
        L23_mv_problem2.Obj.write.f_Descr = AL4_system.Localize_str[80 + C_Copy_move.First_localize_item_C_Copy_move];
        L23_mv_problem2.Obj.write.f_Kind = 5; 
        THIS.hard_link.Obj.write.F_Error.Add(((Structure_any) L23_mv_problem2.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }}} else { if(THIS.Do.M_do_copy(X_source, X_unit, X_journal_it, L5_t_name, true, "IGNORE".Equals(X_overwrite))) {C_File_path.M_Delete_file(X_source);
        if(C_Color_commander.M_Any_exists(X_source)) {AL4_object.Object_assign_hard(ref L24_del_problem, C_Copy_move.St_problem.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L24_del_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj) ;
        L24_del_problem.Obj.f_Pair.Obj.write.f_Source = X_source;
        L24_del_problem.Obj.f_Pair.Obj.write.f_Dest = X_t;
        L24_del_problem.Obj.f_Pair.Obj.write.f_Unit = X_unit;
        L24_del_problem.Obj.write.f_Descr = AL4_system.Localize_str[81 + C_Copy_move.First_localize_item_C_Copy_move];
        L24_del_problem.Obj.write.f_Kind = 5; 
        THIS.hard_link.Obj.write.F_Error.Add(((Structure_any) L24_del_problem.Obj).Clone());
        if(THIS.hard_link.Obj.F_ASK_IMMEDIATELY) {THIS.Do.M_do_asks();
        }}} }
        } catch(System.OutOfMemoryException AL4_incident_OutOfMemoryException ) {AL4_system.Any_exception(AL4_incident_OutOfMemoryException);
        if(AL4_system.Recursion_counter > 1 ) throw;
        return;
        } finally {L3_bad.Discard_struct();
        L7_s.Discard_struct();
        L8_t.Discard_struct();
        L13_op_problem.Discard_struct();
        L15_merge_problem.Discard_struct();
        L16_over_problem.Discard_struct();
        L17_srcDetail.Discard_struct();
        L18_dstDetail.Discard_struct();
        L20_mv_problem.Discard_struct();
        L23_mv_problem2.Discard_struct();
        L24_del_problem.Discard_struct();
}

        }
/* M_move_file*/
        
           public  virtual  void M_add_to_journal (string X_Source, string X_Dest) {
        // Appends one journal item with the current time, both paths and an operation code taken
        // from F_Operation. The main object's journaller is created on first use.
        Ref_obj < C_Journal_writer.St_journal_item> L1_item= C_Journal_writer.St_journal_item.New();
        byte L2_op;
        try {
        // Operation codes are COPY 0, MOVE 1, RENAME 2, DELETE 3, NEW_FILE 4 and MAKE_DIR 5. Any
        // other name is logged as 0, the same code as COPY.
        if(AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Journaller)) {AL4_object.Object_assign_hard(ref  ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Journaller, C_Journal_writer.New().Obj) ; }switch(THIS.hard_link.Obj.F_Operation) { case "COPY":
        L2_op = 0;
        break;
        case "RENAME":
        L2_op = 2;
        break;
        case "DELETE":
        L2_op = 3;
        break;
        case "NEW_FILE":
        L2_op = 4;
        break;
        case "MAKE_DIR":
        L2_op = 5;
        break;
        case "MOVE":
        L2_op = 1;
        break;
        default:
        L2_op = 0;
        break;}AL4_object.Object_assign_hard(ref L1_item, C_Journal_writer.St_journal_item.New().Obj) ; 
        AL4_object.Object_assign_hard(ref ((C_Journal_writer.St_journal_item)L1_item.Obj.write).f_Time, C_Date_time.M_Now().Obj) ;
        // The reference from M_Now is released after the assignment so the item holds the only
        // counted reference.
        L1_item.Obj.f_Time.Ref_dec_hard();
        L1_item.Obj.write.f_Source = X_Source;
        L1_item.Obj.write.f_Dest = X_Dest;
        L1_item.Obj.write.f_Operation = L2_op;
        // The item is only buffered here. M_flush_journal calls the journaller's M_Flush.
        THIS.hard_link.Obj.F_Main_.Obj.F_Journaller.Obj.write.F_Buffer.Add(((Structure_any) L1_item.Obj).Clone());
        } catch(System.OutOfMemoryException AL4_incident_OutOfMemoryException ) {AL4_system.Any_exception(AL4_incident_OutOfMemoryException);
        if(AL4_system.Recursion_counter > 1 ) throw;
        return;
        } finally {L1_item.Discard_struct();
}

        }
/* M_add_to_journal*/
        
           public  virtual  void M_flush_journal () {THIS.hard_link.Obj.F_Main_.Obj.F_Journaller.Obj.Do.M_Flush();
        }
/* M_flush_journal*/
        
           public  override  void M_value_change () {
        // The shared recursion depth is checked before the increment. The finally block always
        // undoes the increment, including when the guard exception is caught below.
        if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
        AL4_system.Recursion_counter ++;
        string L1_record_file;
        DynAStr L2_temp_str= new DynAStr();
  
        try {
        
        // SKIP_DIRS only marks that the option changed.
        if("SKIP_DIRS".Equals(THIS.Do.M_sender_alias())) {THIS.hard_link.Obj.write.F_skip_dirs_changed = true;
        }if("SKIP_TEMP".Equals(THIS.Do.M_sender_alias()) && THIS.hard_link.Obj.F_Skip_temp_files && THIS.hard_link.Obj.F_made_visible) {

        // For SKIP_TEMP, once the form has been made visible and temp skipping is on, the
        // ignore-list file is located under the folder M_Get_special_dir(26) returns.
        L1_record_file = C_System_functions.M_Get_special_dir(26);
        L1_record_file = C_String_functions.M_Trailing_slash(L1_record_file) + "ColorCommander";
        if(!C_File_path.M_Directory_exists(L1_record_file)) {C_Copy_move.M_Provide_dir(L1_record_file, "");
        }if(!C_File_path.M_Directory_exists(L1_record_file)) {
        // If that folder can't be provided, nothing is opened or written.
        return;}

        L1_record_file = C_String_functions.M_Trailing_slash(L1_record_file) + "Ignored_to_copy.txt";
        // The default pattern list is written only when the file is missing, so an existing list
        // is never replaced.
        if(!C_Color_commander.M_Any_exists(L1_record_file)) {

        // The range 0 to int.MaxValue clears whatever the buffer holds before the split fills it.
        L2_temp_str.Delete_range(0, 2147483647);

        // The default patterns are split on CRLF into one line each, then saved as the file's
        // lines.
        C_String_functions.M_Split(

        L2_temp_str,

        "*.pch\r\n" + "*.ipch\r\n" + "*.sdf\r\n" + "*.pdb\r\n" + "*.obj\r\n" + "*.ilk\r\n" + "*.dcu\r\n" + "*.ddp\r\n" + "*.dti\r\n" + "*.cache\r\n" + "*.lastbuildstate\r\n" + "*.jar\r\n" + "*.class\r\n" + "*.bak\r\n" + "*.tmp\r\n" + "~$*.doc\r\n" + "*.$$$\r\n" + "*.~*\r\n" + "*.suo\r\n" + "*Log.html\r\n" + "*.vshost.exe\r\n" + "thumbs.db\r\n" + "*.Trash-*\r\n" + "*.rsp\r\n" + "*.ppu\r\n" + "*.obj\r\n" + "*.o\r\n" + "*.!qb\r\n" + "*.part\r\n" + "*.lock\r\n" + "*.vshost.*\r\n" + "__old__\\"
        ,

        "\r\n");
        C_Text_file.M_Save_to(L2_temp_str, L1_record_file);
        }if(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) {C_System_functions.M_Start_program(L1_record_file, "");
        } else {THIS.hard_link.Obj.F_Main_.Obj.Do.M_Open_dir(C_File_path.M_Extract_path(L1_record_file), false);
        }}if("SILENT".Equals(THIS.Do.M_sender_alias()) && THIS.hard_link.Obj.F_Silent_total) {
        // In SILENT mode with F_Silent_total set, each open question form is answered at once:
        // errors with SKIP, merges with MERGE and overwrites with RENAME_SOURCE.
        if(!AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error)) {THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.Do.M_Ready_now("SKIP");
        }if(!AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge)) {THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.Do.M_Ready_now("MERGE");
        }if(!AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite)) {THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.Do.M_Ready_now("RENAME_SOURCE");
        }}} catch(TooDeepRecursionException AL4_incident_TooDeepRecursionException ) {AL4_system.Any_exception(AL4_incident_TooDeepRecursionException);
        // The recursion guard's exception is rethrown while nested deeper than one level, and
        // swallowed at the outermost level.
        if(AL4_system.Recursion_counter > 1 ) throw;
        return;
        } finally {AL4_system.Recursion_counter --;
        L2_temp_str.Clear();
}

        }
/* M_value_change*/
}
}
