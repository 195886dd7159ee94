/*
 * Keeps an in-memory listing of one directory as two parallel lists: entry names in F_Cat and
 * detail records at the same index in F_Det. M_Work is meant to be called repeatedly and chooses
 * one of three paths. Local paths go through a C_Scan_cat scanner whose added, modified and
 * deleted names are merged into the lists. Network paths and server roots are listed by hidden
 * batch or shell scripts that write a text file and then an ".ok" marker, so each call only checks
 * for the marker and parses the output once it exists. File details for network entries are then
 * filled in across calls, in slices of about 100 milliseconds.
 */
using System;
using System.Linq;
using AL4;


namespace EvviTor {
    //// name Methods_C_Cached_dir
    public class Methods_C_Cached_dir : Methods_AL4_object {
        /// <summary>
        /// Falls back to the shared None object when no instance is attached, so callers always get
        /// a C_Cached_dir to read from.
        /// </summary>
        public C_Cached_dir THIS {get{return This_obj==null ? C_Cached_dir.NoneObj_C_Cached_dir : (C_Cached_dir)This_obj;}}
        
        /// <summary>
        /// Binds these methods to the given cached-directory object; every later THIS access reads
        /// and writes that object.
        /// </summary>
        public Methods_C_Cached_dir(C_Cached_dir obj_this) {
            This_obj = obj_this;
        }

        public Methods_C_Cached_dir() {
        }
        /// method M_Set
        public virtual void M_Set(ArrayStr X_Value_cat, ArrayObjHard X_Value_det) {
            // Replaces the whole cache with the given names and details. A detail is stored only
            // where X_Value_det has an entry at the same index, so names past the end of
            // X_Value_det get no detail.
            long i = 0;
            try {
                // Both lists are cleared first so the new content does not mix with the old
                // listing.
                THIS.hard_link.Obj.F_Cat.Clear();
                THIS.hard_link.Obj.F_Det.Clear();
                for (i=0;i<X_Value_cat.Count;i++) {
                    THIS.hard_link.Obj.write.F_Cat.Add(X_Value_cat.get_str((int)i));
                    if (X_Value_det.Count>i) {
                        // Stores a clone rather than the caller's structure, so later edits to the
                        // cache and to X_Value_det stay separate.
                        THIS.hard_link.Obj.write.F_Det.Add(((Structure_any)(((Structure_any)(X_Value_det.get_obj((int)i).Obj)).Clone().Obj)).Clone());
                    }
                }
            }
            catch (System.OutOfMemoryException e_C_Objects) {
                // Out-of-memory errors are reported through AL4_system and re-thrown only when
                // Recursion_counter is above 1; otherwise the method returns with the lists
                // possibly only partly filled.
                AL4_system.Any_exception (e_C_Objects);
                if (AL4_system.Recursion_counter>1) {
                    throw;
                }
            }
        }
        /// method M_Begin_scan
        public virtual void M_Begin_scan() {
            // Starts whichever listing process fits F_Path: a server listing for a root network
            // address, a directory listing script for other network paths, or a fresh local
            // scanner.
            string v_path = "";
            // On a non-Windows system an empty path means the filesystem root, so the path
            // separator alone is used as the scan path.
            if ("".Equals(THIS.hard_link.Obj.F_Path) && !THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) {
                v_path=C_String_functions.M_Path_sep();
            }
            else {
                v_path=THIS.hard_link.Obj.F_Path;
            }
            // The root test comes before the general network test because a root address would
            // also pass M_Is_network_addr.
            if (THIS.Do.M_Is_root_network_addr(THIS.hard_link.Obj.F_Path)) {
                THIS.Do.M_begin_net_view("view");
            }
            else { if (THIS.Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path)) {
                THIS.Do.M_begin_dir_ls();
            }
            else {
                // A new scanner replaces any earlier one, so each call restarts the local scan
                // from its own empty state.
                Object_assign_hard(ref ((C_Cached_dir)THIS.hard_link.Obj.write).F_Scanner,C_Scan_cat.New().Obj);
                THIS.hard_link.Obj.F_Scanner.Obj.write.F_Path=v_path;
                THIS.hard_link.Obj.F_Scanner.Obj.Do.CONSTRUCT();
            }
            }
        }
        /// method M_Work
        public virtual void M_Work() {
            string v_f = "";
            long v_ind = 0;
            string v_newf = "";
            long v_new_ind = 0;
            string v_del = "";
            try {
                // The server-listing branch runs only when the path begins with a slash or
                // backslash and M_Is_root_network_addr accepts it. A remote drive root such as
                // "Z:\" fails the first test and is handled by the network branch below.
                if (AL4_system.Single_symbol(THIS.hard_link.Obj.F_Path,0).Length>0 && "/\\".IndexOf(AL4_system.Single_symbol(THIS.hard_link.Obj.F_Path,0))>=0 && THIS.Do.M_Is_root_network_addr(THIS.hard_link.Obj.F_Path)) {
                    // First call: launch the "net view" script and return. The result is collected
                    // on a later call.
                    if (!THIS.hard_link.Obj.F_net_view_started) {
                        THIS.Do.M_begin_net_view("net view");
                        return;
                    }
                    // The ".ok" marker is written as the script's last step. Until it exists the
                    // output file may be incomplete, so nothing is read.
                    if (!C_File_path.M_Exists(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".ok"))) {
                        return;
                    }
                    // The marker is deleted before parsing so the same output is not read twice on
                    // the next call.
                    C_File_path.M_Delete_file(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".ok"));
                    if (THIS.hard_link.Obj.F_net_view_started) {
                        THIS.Do.M_input_from_net_view();
                        return;
                    }
                }
                else { if (THIS.Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path)) {
                    // When no listing is running, the details of the last listing are finished
                    // first. A new "dir"/"ls" run starts only after F_cur_cat has passed every
                    // entry.
                    if (!THIS.hard_link.Obj.F_dir_started) {
                        if (THIS.hard_link.Obj.F_cur_cat<THIS.hard_link.Obj.F_Cat.Count) {
                            THIS.Do.M_scan_file_details();
                            return;
                        }
                        // The full-refresh request is cleared here because reaching this point
                        // means a complete detail pass has just finished.
                        THIS.hard_link.Obj.write.F_need_full_refresh=false;
                        THIS.Do.M_begin_dir_ls();
                        return;
                    }
                    if (!C_File_path.M_Exists(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".ok"))) {
                        return;
                    }
                    C_File_path.M_Delete_file(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".ok"));
                    // M_input_from_dir_ls resets F_cur_cat to 0 and clears F_dir_started, so the
                    // first detail slice for the new listing runs in this same call.
                    THIS.Do.M_input_from_dir_ls();
                    if (!THIS.hard_link.Obj.F_dir_started) {
                        THIS.Do.M_scan_file_details();
                    }
                    return;
                }
                }
                // The local scanner is created lazily on the first M_Work call for a local path.
                if (Is_none(THIS.hard_link.Obj.F_Scanner)) {
                    THIS.Do.M_Begin_scan();
                }
                THIS.hard_link.Obj.F_Scanner.Obj.Do.M_Scan();
                // The loop bound is fixed before the first pass, so the number of added names is
                // taken once from the scanner's F_Added.
                for (int loop2 = (int) THIS.hard_link.Obj.F_Scanner.Obj.F_Added.Count, loop1 = 0; loop1 < loop2; loop1++) {
                    v_f=THIS.hard_link.Obj.F_Scanner.Obj.F_Added.get_str(loop1);
                    // The scanner's F_Cat gives the name's index, and its F_Tags maps that index
                    // to the position of the matching record in the scanner's F_Det.
                    v_ind=THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.Do.M_Find_string(v_f);
                    if (v_ind>=0) {
                        THIS.hard_link.Obj.write.F_Cat.Add(v_f);
                        // A name the scanner lists as added but cannot find in its own catalogue
                        // (index below 0) is skipped.
                        THIS.hard_link.Obj.write.F_Det.Add(((Structure_any)(((Structure_any)(THIS.hard_link.Obj.F_Scanner.Obj.F_Det.get_obj((int)THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Tags.get_int((int)v_ind)).Obj)).Clone().Obj)).Clone());
                    }
                }
                for (int loop4 = (int) THIS.hard_link.Obj.F_Scanner.Obj.F_Modified.Count, loop3 = 0; loop3 < loop4; loop3++) {
                    v_newf=THIS.hard_link.Obj.F_Scanner.Obj.F_Modified.get_str(loop3);
                    v_new_ind=THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.Do.M_Find_string(v_newf);
                    if (v_new_ind>=0) {
                        // A modified file replaces only its detail record. Its name keeps its
                        // position in F_Cat, and names missing from the cache are ignored.
                        v_ind=THIS.hard_link.Obj.F_Cat.IndexOf(v_newf);
                        if (v_ind>=0) {
                            THIS.hard_link.Obj.write.F_Det.set_obj((int)v_ind,((Structure_any)(((Structure_any)(THIS.hard_link.Obj.F_Scanner.Obj.F_Det.get_obj((int)THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Tags.get_int((int)v_new_ind)).Obj)).Clone().Obj)).Clone());
                        }
                    }
                }
                // Deleted names are removed from both lists at the same index, so every F_Cat
                // position still matches its F_Det record.
                for (int loop6 = (int) THIS.hard_link.Obj.F_Scanner.Obj.F_Deleted.Count, loop5 = 0; loop5 < loop6; loop5++) {
                    v_del=THIS.hard_link.Obj.F_Scanner.Obj.F_Deleted.get_str(loop5);
                    v_ind=THIS.hard_link.Obj.F_Cat.IndexOf(v_del);
                    if (v_ind>=0) {
                        THIS.hard_link.Obj.F_Cat.Delete((int)v_ind);
                        THIS.hard_link.Obj.F_Det.Del_struc ((int)v_ind);
                    }
                }
            }
            catch (System.OutOfMemoryException e_C_Objects) {
                AL4_system.Any_exception (e_C_Objects);
                if (AL4_system.Recursion_counter>1) {
                    throw;
                }
            }
        }
        /// method M_begin_net_view
        public virtual void M_begin_net_view(string X_command) {
            // Writes and launches a hidden script that runs "net use" when X_command is "use", and
            // "net view" on F_Path for any other value. The output goes to a text file, followed
            // by an ".ok" marker.
            Ref_obj v_f = C_Text_file.NoneObj_C_Text_file.hard_link;
            string v_tmp = "";
            Ref_obj v_t = C_Date_time.St_date_time.New();
            DynAStr v_cmd = new AL4.DynAStr();
            string v_fout = "";
            string v_p = "";
            try {
                Object_assign_hard(ref v_f,C_Text_file.NoneObj_C_Text_file.hard_link.Obj);
                v_tmp=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_temp_dir());
                // The randomizer is created once per object and seeded from the current minute and
                // second. For example, at 12:34:56 the seed is 56+34*60=2096, so it ranges from 0
                // to 3599.
                if (Is_none(THIS.hard_link.Obj.F_randomizer)) {
                    Object_assign_hard(ref ((C_Cached_dir)THIS.hard_link.Obj.write).F_randomizer,C_Random_soft.New().Obj);
                    Object_assign_hard(ref ((C_Random_soft)THIS.hard_link.Obj.F_randomizer.Obj.write).F_Seed,C_Random_soft.St_seed.New().Obj);
                    Object_assign_hard(ref v_t,C_Date_time.M_Now().Obj);
                    v_t.Ref_dec_hard();
                    THIS.hard_link.Obj.F_randomizer.Obj.F_Seed.Obj.write.f_Low=C_Date_time.M_Second(v_t)+(C_Date_time.M_Minute(v_t)*60);
                    THIS.hard_link.Obj.F_randomizer.Obj.Do.CONSTRUCT();
                }
                // The script and output file names are chosen only once. They are shared with
                // M_begin_dir_ls, so both kinds of listing reuse the same temporary files.
                if ("".Equals(THIS.hard_link.Obj.F_cmd_f)) {
                    THIS.hard_link.Obj.write.F_cmd_f=v_tmp+"CC_"+AL4_system.Str(THIS.hard_link.Obj.F_randomizer.Obj.Do.M_Next(100000))+".bat";
                    THIS.hard_link.Obj.write.F_output_f=v_tmp+"CC_"+AL4_system.Str(THIS.hard_link.Obj.F_randomizer.Obj.Do.M_Next(100000))+".txt";
                }
                v_cmd.Delete_range(0,2147483647);
                // On Linux no code-page command is added. On every other platform "chcp 65001"
                // switches the console to UTF-8 before the listing runs. In every case F_utf8 is
                // set, and the output file is later read with that setting.
                if ("linux".Length>0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux")>=0) {
                    THIS.hard_link.Obj.write.F_utf8=true;
                }
                else { if ("fpc".Length>0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("fpc")>=0) {
                    v_cmd.Add("chcp 65001");
                    THIS.hard_link.Obj.write.F_utf8=true;
                }
                else {
                    v_cmd.Add("chcp 65001");
                    THIS.hard_link.Obj.write.F_utf8=true;
                }
                }
                if ("use".Equals(X_command)) {
                    v_cmd.Add("net use");
                    }
                else {
                    v_cmd.Add("net view "+M_batch_quoted(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Path,C_String_functions.M_Path_sep())));
                }
                v_fout=THIS.hard_link.Obj.F_output_f;
                // "net use" output goes to a separate file whose name is derived with "use.txt",
                // so it cannot overwrite a pending "net view" result.
                if ("use".Equals(X_command)) {
                    v_fout=C_File_path.M_Change_ext(v_fout,"use.txt");
                }
                // The redirection is appended to the last command only. That is the listing
                // itself, never the "chcp" line.
                v_cmd.set_str(v_cmd.Count-1,v_cmd.get_str(v_cmd.Count-1)+" > "+'"'+C_File_path.M_Change_ext(v_fout,".txt")+'"');
                // The marker is written after the listing command, so its presence means the
                // output file is complete.
                v_cmd.Add("echo READY_1 > "+'"'+C_File_path.M_Change_ext(v_fout,".ok")+'"');
                v_p=THIS.hard_link.Obj.F_cmd_f;
                if ("use".Equals(X_command)) {
                    v_p=C_File_path.M_Change_ext(v_p,"use.bat");
                }
                // The old script is deleted first. It is rewritten only if the delete succeeded,
                // but the existing file at that path is launched either way.
                C_File_path.M_Delete_file(v_p);
                if (!C_File_path.M_Exists(v_p)) {
                    Object_assign_hard(ref v_f,C_Text_file.New().Obj);
                    v_f.Obj.write.F_Path=v_p;
                    // In UTF-8 mode the script is saved with encoding code 2, otherwise with 0.
                    v_f.Obj.write.F_Encoding=(byte)(2);
                    if (!THIS.hard_link.Obj.F_utf8) {
                        v_f.Obj.write.F_Encoding=(byte)(0);
                    }
                    v_f.Obj.Do.M_Save(v_cmd);
                }
                // The script runs hidden and is not waited for. F_net_view_started tells M_Work to
                // poll for the marker instead of starting again.
                C_System_functions.M_Start_program_hidden(v_p,"");
                THIS.hard_link.Obj.write.F_net_view_started=true;
            }
            catch (System.OutOfMemoryException e_C_Objects) {
                AL4_system.Any_exception (e_C_Objects);
                if (AL4_system.Recursion_counter>1) {
                    throw;
                }
            }
            finally {
                // The temporary file object, time value and command lines are released in every
                // case, including after an exception.
                v_f.Ref_dec_hard();
                v_t.Discard_struct();
                v_cmd.Clear();
            }
        }
        /// method M_input_from_net_view
        public virtual void M_input_from_net_view() {
            // Parses the "net view" output into share names, adds new shares as directory entries
            // and removes cached entries that are no longer listed.
            DynAStr v_default = new AL4.DynAStr();
            Ref_obj v_f = C_Text_file.NoneObj_C_Text_file.hard_link;
            string v_path = "";
            long v_ind = 0;
            Ref_obj v_det = C_File_path.St_file_detail.New();
            string v_removed = "";
            try {
                v_default.Delete_range(0,2147483647);
                Object_assign_hard(ref v_f,C_Text_file.New().Obj);
                // The output is read with encoding 2 only in UTF-8 mode, matching how the script
                // was prepared.
                v_f.Obj.write.F_Path=C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".txt");
                if (THIS.hard_link.Obj.F_utf8) {
                    v_f.Obj.write.F_Encoding=(byte)(2);
                }
                v_f.Obj.Do.M_Load(v_default);
                // Lines up to the first one starting with "----" are header text and are removed.
                // If no such line exists, nothing is removed.
                for (int loop8 = (int) v_default.Count, loop7 = 0; loop7 < loop8; loop7++) {
                    v_path=v_default.get_str(loop7);
                    if (C_String_functions.M_Starting(v_path,"----")) {
                        C_Cached_dir.M_del_range(v_default,0,loop7);
                        break;
                    }
                }
                // Scanning from the end, M_del_range cuts from the last non-empty line to the end
                // of the list, which drops the closing lines of the output.
                for (int loop10 = -1, loop9 = (int) AL4_system.imin(v_default.Count-(1),v_default.Count-(1)); loop9 > loop10; loop9--) {
                    v_path=v_default.get_str(loop9);
                    if (!"".Equals(v_path)) {
                        C_Cached_dir.M_del_range(v_default,loop9,v_default.Count-(1));
                        break;
                    }
                }
                for (int loop12 = (int) v_default.Count, loop11 = 0; loop11 < loop12; loop11++) {
                    v_path=v_default.get_str(loop11);
                    // Only the first 19 characters of each line are kept as the share name.
                    // Trailing spaces are trimmed and a path separator is added so the share is
                    // stored like a directory name.
                    v_path=C_String_functions.M_Trailing_slash(C_String_functions.M_TrimR(AL4_system.Substring(v_path, 0,19)));
                    v_default.set_str(loop11,v_path);
                    v_ind=THIS.hard_link.Obj.F_Cat.IndexOf(v_path);
                    if (v_ind<0) {
                        THIS.hard_link.Obj.write.F_Cat.Add(v_path);
                        Object_assign_hard(ref v_det,C_File_path.St_file_detail.New().Obj);
                        // New shares get attribute 16, the same value M_input_from_dir_ls gives to
                        // names that end in a separator.
                        v_det.Obj.write.f_Attrib=16;
                        THIS.hard_link.Obj.write.F_Det.Add(((Structure_any)(v_det.Obj)).Clone());
                    }
                }
                // Removal runs from the last index down, so deleting an entry does not shift the
                // indexes still to be visited.
                for (int loop14 = -1, loop13 = (int) AL4_system.imin(THIS.hard_link.Obj.F_Cat.Count-(1),THIS.hard_link.Obj.F_Cat.Count-(1)); loop13 > loop14; loop13--) {
                    v_removed=THIS.hard_link.Obj.F_Cat.get_str(loop13);
                    v_ind=v_default.IndexOf(v_removed);
                    if (v_ind<0) {
                        THIS.hard_link.Obj.F_Cat.Delete(loop13);
                        THIS.hard_link.Obj.F_Det.Del_struc (loop13);
                    }
                }
                // The output file is deleted and F_net_view_started cleared, so the next M_Work
                // call starts a new "net view" run.
                C_File_path.M_Delete_file(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".txt"));
                THIS.hard_link.Obj.write.F_net_view_started=false;
            }
            catch (System.OutOfMemoryException e_C_Objects) {
                AL4_system.Any_exception (e_C_Objects);
                if (AL4_system.Recursion_counter>1) {
                    throw;
                }
            }
            finally {
                v_default.Clear();
                v_f.Ref_dec_hard();
                v_det.Discard_struct();
            }
        }
        /// method M_Is_root_network_addr
        public virtual bool M_Is_root_network_addr(string X_Path) {
            // Accepts two forms of root address. The first is a drive-letter root such as "Z:" or
            // "Z:\" on a remote drive. The second is "\\" followed only by four dot-separated
            // digit groups.
            bool v_r1 = false;
            string v_part = "";
            long v_i = 0;
            if (!C_String_functions.M_Starting(X_Path, "\\\\")) {
                // After the trailing separator is added, a drive root must be exactly three
                // characters. For example, "Z:" becomes "Z:\", while "Z:\dir" is longer and is
                // rejected.
                v_r1=":".Equals(AL4_system.Single_symbol(X_Path,1)) && C_String_functions.M_Trailing_slash(X_Path).Length==3 && C_Hardware.M_Get_drive_type(AL4_system.Single_symbol(X_Path,0))==(long)C_Hardware.EE_Drive_type.t_REMOTE.u8;
                if (!v_r1) {
                    return v_r1;
                }
                // Drive letters recorded in F_VBox_shared are never treated as network roots.
                if (C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)).Length>0 && THIS.hard_link.Obj.F_VBox_shared.IndexOf(C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)))>=0) {
                    v_r1=false;
                    return v_r1;
                }
                // Letters already known from "net use" as ordinary network drives return true
                // without running "net use" again.
                if (C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)).Length>0 && THIS.hard_link.Obj.F_Not_shared.IndexOf(C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)))>=0) {
                    return v_r1;
                }
                // An unknown remote drive letter still returns true. M_ask_net_use either launches
                // "net use" or, on later calls, reads its finished result.
                THIS.Do.M_ask_net_use();
                return v_r1;
            }
            v_part=C_String_functions.M_Remove_ending(AL4_system.Substring(X_Path, "\\\\".Length,X_Path.Length-(1)),C_String_functions.M_Path_sep());
            if (C_String_functions.M_Count_char(v_part,".")!=3 || ("\\".Length>0 && v_part.IndexOf("\\")>=0) || ("/".Length>0 && v_part.IndexOf("/")>=0)) {
                return v_r1;
            }
            // Any character other than a digit or a dot rejects the address. Group sizes and
            // values are not checked.
            for (v_i=0;v_i<v_part.Length;v_i++) {
                if (AL4_system.Single_symbol(v_part,(int)v_i).Length<=0 || "0123456789.".IndexOf(AL4_system.Single_symbol(v_part,(int)v_i))<0) {
                    return v_r1;
                }
            }
            v_r1=true;
            return v_r1;
        }
        /// method M_Is_network_addr
        public virtual bool M_Is_network_addr(string X_Path) {
            // Treats UNC-style paths and paths on remote or CD-ROM drives as network locations
            // that need listing scripts instead of the local scanner.
            bool v_r1 = false;
            if (C_String_functions.M_Starting(X_Path, "\\\\") || C_String_functions.M_Starting(X_Path, "//")) {
                v_r1=true;
                return v_r1;
            }
            // A path with no colon and no double-slash prefix cannot name a drive, so it is
            // treated as local.
            if (":".Length<=0 || X_Path.IndexOf(":")<0) {
                return v_r1;
            }
            // Only the remote and CD-ROM drive types pass. Any other drive type stays on the local
            // scanner.
            if (!AL4_system.ArrayContains(new byte[]{C_Hardware.EE_Drive_type.t_REMOTE.u8, C_Hardware.EE_Drive_type.t_CD_ROM.u8},C_Hardware.M_Get_drive_type(X_Path))) {
                return v_r1;
            }
            v_r1=true;
            // VirtualBox shared-folder letters found by "net use" are sent back to the local
            // scanner.
            if (C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)).Length>0 && THIS.hard_link.Obj.F_VBox_shared.IndexOf(C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)))>=0) {
                v_r1=false;
                return v_r1;
            }
            if (C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)).Length>0 && THIS.hard_link.Obj.F_Not_shared.IndexOf(C_String_functions.M_Upper(AL4_system.Single_symbol(X_Path,0)))>=0) {
                return v_r1;
            }
            // For a letter not yet classified, the answer is true for now, and a "net use" query
            // is started or collected.
            THIS.Do.M_ask_net_use();
            return v_r1;
        }
        /// method M_begin_dir_ls
        public virtual void M_begin_dir_ls() {
            // Writes and launches a hidden script that lists F_Path into the output file and then
            // writes the ".ok" marker, using the same temporary names and encoding rules as
            // M_begin_net_view.
            Ref_obj v_f = C_Text_file.NoneObj_C_Text_file.hard_link;
            string v_tmp = "";
            Ref_obj v_t = C_Date_time.St_date_time.New();
            DynAStr v_cmd = new AL4.DynAStr();
            string v_fout = "";
            string v_type = "";
            string v_p = "";
            try {
                Object_assign_hard(ref v_f,C_Text_file.NoneObj_C_Text_file.hard_link.Obj);
                v_tmp=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_temp_dir());
                if (Is_none(THIS.hard_link.Obj.F_randomizer)) {
                    Object_assign_hard(ref ((C_Cached_dir)THIS.hard_link.Obj.write).F_randomizer,C_Random_soft.New().Obj);
                    Object_assign_hard(ref ((C_Random_soft)THIS.hard_link.Obj.F_randomizer.Obj.write).F_Seed,C_Random_soft.St_seed.New().Obj);
                    Object_assign_hard(ref v_t,C_Date_time.M_Now().Obj);
                    v_t.Ref_dec_hard();
                    THIS.hard_link.Obj.F_randomizer.Obj.F_Seed.Obj.write.f_Low=C_Date_time.M_Second(v_t)+(C_Date_time.M_Minute(v_t)*60);
                    THIS.hard_link.Obj.F_randomizer.Obj.Do.CONSTRUCT();
                }
                if ("".Equals(THIS.hard_link.Obj.F_cmd_f)) {
                    THIS.hard_link.Obj.write.F_cmd_f=v_tmp+"CC_"+AL4_system.Str(THIS.hard_link.Obj.F_randomizer.Obj.Do.M_Next(100000))+".bat";
                    THIS.hard_link.Obj.write.F_output_f=v_tmp+"CC_"+AL4_system.Str(THIS.hard_link.Obj.F_randomizer.Obj.Do.M_Next(100000))+".txt";
                }
                v_cmd.Delete_range(0,2147483647);
                if ("linux".Length>0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux")>=0) {
                    THIS.hard_link.Obj.write.F_utf8=true;
                }
                else { if ("fpc".Length>0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("fpc")>=0) {
                    v_cmd.Add("chcp 65001");
                    THIS.hard_link.Obj.write.F_utf8=true;
                }
                else {
                    v_cmd.Add("chcp 65001");
                    THIS.hard_link.Obj.write.F_utf8=true;
                }
                }
                if ("linux".Length>0 && C_System_functions.M_platform_info_lowered().IndexOf("linux")>=0) {
                    // On Linux one "ls -F -1" call lists every entry, one per line. The -F option
                    // marks directories with a trailing slash, and both paths are single-quoted.
                    v_cmd.Add("ls -F -1 -- "+M_shell_quoted(THIS.hard_link.Obj.F_Path)+" > "+M_shell_quoted(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".txt")));
                }
                else {
                    // v_fout already begins with "> ". The first "dir" therefore overwrites the
                    // output file, and the two lines that add a further ">" append to it with
                    // ">>".
                    v_fout="> "+'"'+C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".txt")+'"';
                    // The first listing has directory names only (/AD), in bare form (/B).
                    v_cmd.Add("dir "+M_batch_quoted(THIS.hard_link.Obj.F_Path)+" /B /AD  "+v_fout);
                    // A separator line of backslashes is appended between the directory section
                    // and the file section. M_input_from_dir_ls splits the output on it.
                    v_cmd.Add("echo \\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\ >"+v_fout);
                    // The second listing adds the entries that have the archive attribute. Some of
                    // them may be directories already listed above.
                    v_cmd.Add("dir "+M_batch_quoted(THIS.hard_link.Obj.F_Path)+" /B /AA >"+v_fout);
                }
                v_cmd.Add("echo READY_1 > "+'"'+C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".ok")+'"');
                // v_type is always empty here, so the script path is always F_cmd_f itself.
                v_type="";
                v_p=THIS.hard_link.Obj.F_cmd_f;
                if ("use".Equals(v_type)) {
                    v_p=C_File_path.M_Change_ext(v_p,"use.bat");
                }
                C_File_path.M_Delete_file(v_p);
                if (!C_File_path.M_Exists(v_p)) {
                    Object_assign_hard(ref v_f,C_Text_file.New().Obj);
                    v_f.Obj.write.F_Path=v_p;
                    v_f.Obj.write.F_Encoding=(byte)(2);
                    if (!THIS.hard_link.Obj.F_utf8) {
                        v_f.Obj.write.F_Encoding=(byte)(0);
                    }
                    v_f.Obj.Do.M_Save(v_cmd);
                }
                C_System_functions.M_Start_program_hidden(v_p,"");
                // F_dir_started makes M_Work poll for the marker instead of starting detail scans
                // or a new listing.
                THIS.hard_link.Obj.write.F_dir_started=true;
            }
            catch (System.OutOfMemoryException e_C_Objects) {
                AL4_system.Any_exception (e_C_Objects);
                if (AL4_system.Recursion_counter>1) {
                    throw;
                }
            }
            finally {
                v_f.Ref_dec_hard();
                v_t.Discard_struct();
                v_cmd.Clear();
            }
        }
        /// method M_input_from_dir_ls
        public virtual void M_input_from_dir_ls() {
            // Reads the listing output, marks directory names with a trailing separator, and adds
            // new names to the cache. New names start with empty details apart from the attribute.
            // Entries no longer present are removed.
            DynAStr v_default = new AL4.DynAStr();
            Ref_obj v_f = C_Text_file.NoneObj_C_Text_file.hard_link;
            string v_path = "";
            DynAStr v_shared = new AL4.DynAStr();
            long v_ind = 0;
            long v_typ = 0;
            Ref_obj v_det = C_File_path.St_file_detail.New();
            string v_removed = "";
            try {
                v_default.Delete_range(0,2147483647);
                Object_assign_hard(ref v_f,C_Text_file.New().Obj);
                v_f.Obj.write.F_Path=C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".txt");
                if (THIS.hard_link.Obj.F_utf8) {
                    v_f.Obj.write.F_Encoding=(byte)(2);
                }
                v_f.Obj.Do.M_Load(v_default);
                // The two-section format exists only in the Windows script, so on Linux v_shared
                // stays empty and every line is kept as listed.
                if (!("linux".Length>0 && C_System_functions.M_platform_info_lowered().IndexOf("linux")>=0)) {
                    for (int loop16 = (int) v_default.Count, loop15 = 0; loop15 < loop16; loop15++) {
                        v_path=v_default.get_str(loop15);
                        // Lines before the separator are directory names. Each one is remembered
                        // in v_shared in its original form and rewritten in v_default with a
                        // trailing separator.
                        if (C_String_functions.M_Starting(v_path,"\\\\\\")) {
                            break;
                        }
                        v_shared.Add(v_path);
                        v_default.set_str(loop15,C_String_functions.M_Trailing_slash(v_path));
                    }
                }
                // The loop walks the lines after the directory section from the end and drops any
                // that repeat a directory name. This keeps a directory listed again by "/AA" from
                // also appearing as a file.
                for (int loop18 = (int) AL4_system.imax(v_shared.Count,0) - 1, loop17 = (int) AL4_system.imin(v_default.Count-(1),v_default.Count-(1)); loop17 > loop18; loop17--) {
                    v_path=v_default.get_str(loop17);
                    if (v_shared.IndexOf(v_path)>=0) {
                        v_default.Delete (loop17);
                    }
                }
                for (int loop20 = (int) v_default.Count, loop19 = 0; loop19 < loop20; loop19++) {
                    v_path=v_default.get_str(loop19);
                    // The separator line is never added to the cache. It stays in v_default, but
                    // no cached name can match it.
                    if (!C_String_functions.M_Starting(v_path,"\\\\\\")) {
                        v_ind=THIS.hard_link.Obj.F_Cat.IndexOf(v_path);
                        if (v_ind<0) {
                            THIS.hard_link.Obj.write.F_Cat.Add(v_path);
                            v_typ=0;
                            // A trailing separator means a directory and gets attribute 16. For
                            // example, "docs\" gets 16 and "a.txt" gets 0.
                            if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(v_path,v_path.Length-(1)))) {
                                v_typ=16;
                            }
                            Object_assign_hard(ref v_det,C_File_path.St_file_detail.New().Obj);
                            v_det.Obj.write.f_Attrib=v_typ;
                            THIS.hard_link.Obj.write.F_Det.Add(((Structure_any)(v_det.Obj)).Clone());
                        }
                    }
                }
                // Removal runs from the last index down so both lists can be shortened in place
                // without skipping entries.
                for (int loop22 = -1, loop21 = (int) AL4_system.imin(THIS.hard_link.Obj.F_Cat.Count-(1),THIS.hard_link.Obj.F_Cat.Count-(1)); loop21 > loop22; loop21--) {
                    v_removed=THIS.hard_link.Obj.F_Cat.get_str(loop21);
                    v_ind=v_default.IndexOf(v_removed);
                    if (v_ind<0) {
                        THIS.hard_link.Obj.F_Cat.Delete ((int)loop21);
                        THIS.hard_link.Obj.F_Det.Del_struc ((int)loop21);
                    }
                }
                C_File_path.M_Delete_file(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,".txt"));
                // Resetting F_cur_cat starts a new detail pass from the first entry of the fresh
                // listing.
                THIS.hard_link.Obj.write.F_cur_cat=0;
                THIS.hard_link.Obj.write.F_dir_started=false;
            }
            catch (System.OutOfMemoryException e_C_Objects) {
                AL4_system.Any_exception (e_C_Objects);
                if (AL4_system.Recursion_counter>1) {
                    throw;
                }
            }
            finally {
                v_default.Clear();
                v_f.Ref_dec_hard();
                v_shared.Clear();
                v_det.Discard_struct();
            }
        }
        /// method M_scan_file_details
        public virtual void M_scan_file_details() {
            // Fetches file details for cached entries starting at F_cur_cat and stops once 100
            // milliseconds have passed. The next call continues from where this one stopped.
            Ref_obj v_t = C_Date_time.St_date_time.New();
            long v_i = 0;
            Ref_obj v_det = C_File_path.St_file_detail.New();
            Ref_obj v_t2 = C_Date_time.St_date_time.New();
            try {
                Object_assign_hard(ref v_t,C_Date_time.M_Now().Obj);
                v_t.Ref_dec_hard();
                // F_cur_cat is advanced after every entry, so a slow network path is resumed at
                // the next index rather than redone.
                for (v_i=THIS.hard_link.Obj.F_cur_cat;v_i<THIS.hard_link.Obj.F_Cat.Count;v_i++) {
                    // An entry is refreshed when a full refresh was requested or its f_Modified is
                    // not positive. Entries just added by the listing still have a freshly created
                    // detail record.
                    if (THIS.hard_link.Obj.F_need_full_refresh || ((C_File_path.St_file_detail)(THIS.hard_link.Obj.F_Det.get_obj((int)v_i).Obj)).f_Modified<=0) {
                        // The full path is F_Path with a separator ensured, followed by the cached
                        // name. For example, "\\srv\pub" and "a.txt" give "\\srv\pub\a.txt".
                        Object_assign_hard(ref v_det,C_File_path.M_File_detail(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path)+THIS.hard_link.Obj.F_Cat.get_str((int)v_i)).Obj);
                        v_det.Ref_dec_hard();
                        THIS.hard_link.Obj.write.F_Det.set_obj((int)v_i,((Structure_any)(((Structure_any)(v_det.Obj)).Clone().Obj)).Clone());
                    }
                    THIS.hard_link.Obj.write.F_cur_cat=v_i+1;
                    Object_assign_hard(ref v_t2,C_Date_time.M_Now().Obj);
                    v_t2.Ref_dec_hard();
                    // The time check runs after each entry, so at least one entry is handled per
                    // call even when a single lookup takes longer than 100 ms.
                    if (C_Date_time.M_Milliseconds_diff(v_t2,v_t)>=100) {
                        return;
                    }
                }
            }
            finally {
                v_t.Discard_struct();
                v_det.Discard_struct();
                v_t2.Discard_struct();
            }
        }
        /// <summary>
        /// Wraps a path in double quotes for a batch file. Embedded quotes are removed and "%" is
        /// doubled so the batch does not expand it as a variable. For example, 50%"x becomes
        /// "50%%x".
        /// </summary>
        private static string M_batch_quoted(string X_arg) {
            return "\"" + X_arg.Replace("\"", "").Replace("%", "%%") + "\"";
        }
        /// <summary>
        /// Wraps a path in single quotes for a POSIX shell, closing and reopening the quotes around
        /// each escaped single quote. For example, it's becomes 'it'\''s'.
        /// </summary>
        private static string M_shell_quoted(string X_arg) {
            return "'" + X_arg.Replace("'", "'\\''") + "'";
        }
        /// method M_Need_full_refresh
        public virtual void M_Need_full_refresh() {
            // Resetting F_cur_cat together with the flag makes the next detail pass refetch every
            // entry. The flag stays set until M_Work finds that pass complete.
            THIS.hard_link.Obj.write.F_need_full_refresh=true;
            THIS.hard_link.Obj.write.F_cur_cat=0;
        }
        /// method M_ask_net_use
        public virtual void M_ask_net_use() {
            // The first call only launches "net use" and sets F_asked_net_use. Later calls return
            // quietly until the "use.ok" marker appears.
            if (!THIS.hard_link.Obj.F_asked_net_use) {
                THIS.hard_link.Obj.write.F_asked_net_use=true;
                THIS.Do.M_begin_net_view( "use");
                return;
            }
            // The marker is deleted before parsing, so a single "net use" result is read only
            // once.
            if (C_File_path.M_Exists(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,"use.ok"))) {
                C_File_path.M_Delete_file(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,"use.ok"));
                THIS.Do.M_input_from_net_use();
            }
        }
        /// method M_input_from_net_use
        public virtual void M_input_from_net_use() {
            // Reads the "net use" output and records each mapped drive letter either as a
            // VirtualBox shared folder or as an ordinary network drive. These two letter sets
            // steer the network tests above.
            DynAStr v_default = new AL4.DynAStr();
            Ref_obj v_f = C_Text_file.NoneObj_C_Text_file.hard_link;
            string v_path = "";
            string v_chr = "";
            try {
                v_default.Delete_range(0,2147483647);
                Object_assign_hard(ref v_f,C_Text_file.New().Obj);
                v_f.Obj.write.F_Path=C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,"use.txt");
                if (THIS.hard_link.Obj.F_utf8) {
                    v_f.Obj.write.F_Encoding=(byte)(2);
                }
                v_f.Obj.Do.M_Load(v_default);
                for (int loop24 = (int) v_default.Count, loop23 = 0; loop23 < loop24; loop23++) {
                    v_path=v_default.get_str(loop23);
                    // As with "net view", lines up to the first dashed line are header text and
                    // are removed.
                    if (C_String_functions.M_Starting(v_path,"----")) {
                        C_Cached_dir.M_del_range(v_default,0,loop23);
                        break;
                    }
                }
                // Scanning from the end, M_del_range cuts from the last non-empty line to the end,
                // which removes the closing lines.
                for (int loop26 = -1, loop25 = (int) AL4_system.imin(v_default.Count-(1),v_default.Count-(1)); loop25 > loop26; loop25--) {
                    v_path=v_default.get_str(loop25);
                    if (!"".Equals(v_path)) {
                        C_Cached_dir.M_del_range(v_default,loop25,v_default.Count-(1));
                        break;
                    }
                }
                for (int loop28 = (int) v_default.Count, loop27 = 0; loop27 < loop28; loop27++) {
                    v_path=v_default.get_str(loop27);
                    // Lines without a colon name no drive and are ignored.
                    if (":".Length>0 && v_path.IndexOf(":")>=0) {
                        // The drive letter is taken as the character just before the first colon
                        // on the line.
                        v_chr=AL4_system.Single_symbol(v_path,v_path.IndexOf(":")-(1));
                        // A mapping whose line contains "\\VBoxSvr\" marks the letter as a
                        // VirtualBox shared folder. Any other mapped letter goes to F_Not_shared.
                        if ("\\\\VBoxSvr\\".Length>0 && v_path.IndexOf("\\\\VBoxSvr\\")>=0) {
                            if (!(v_chr.Length>0 && THIS.hard_link.Obj.F_VBox_shared.IndexOf(v_chr)>=0)) {
                                THIS.hard_link.Obj.write.F_VBox_shared=THIS.hard_link.Obj.F_VBox_shared+v_chr;
                            }
                        }
                        else { if (!(v_chr.Length>0 && THIS.hard_link.Obj.F_Not_shared.IndexOf(v_chr)>=0)) {
                            // Letters are appended only when they are not already present, so each
                            // string holds every letter at most once.
                            THIS.hard_link.Obj.write.F_Not_shared=THIS.hard_link.Obj.F_Not_shared+v_chr;
                        }
                        }
                    }
                }
                C_File_path.M_Delete_file(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_output_f,"use.txt"));
                // Clearing F_asked_net_use lets a later test for a still-unknown letter run "net
                // use" again.
                THIS.hard_link.Obj.write.F_asked_net_use=false;
            }
            finally {
                v_default.Clear();
                v_f.Ref_dec_hard();
            }
        }
        /// method DESTRUCT
        public override void DESTRUCT() {
            try {
            }
            finally {
                // The link to the main object is released with a weak assignment, while the
                // scanner and randomizer are released with hard assignments before the base class
                // cleanup runs.
                Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
                THIS.F_Cat.Clear();
                THIS.F_Det.Clear();
                Object_assign_hard(ref THIS.F_Scanner, C_Scan_cat.NoneObj_C_Scan_cat);
                Object_assign_hard(ref THIS.F_randomizer, C_Random_soft.NoneObj_C_Random_soft);
                // base.DESTRUCT runs last, after this object's own lists and references have been
                // released.
                base.DESTRUCT();
            }
        }
    }
}
