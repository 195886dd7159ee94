/*
 * Builds or reuses preview entries for a path in the commander's preview list. It picks a
 * description, directory, image, audio, video, archive or plain-text preview from the enabled
 * preview flags and the file type. M_Want_preview first drops text previews when the description
 * file's time has moved, then returns an existing entry for the same path if its size and time
 * still match. Otherwise it builds a new entry, records its size and times, adds its size to the
 * running total unless the entry ignores size, and calls M_remove_elder_preview when the list or
 * the total grows too large. M_search_dupes creates the duplicate-search dialog on first use and
 * shows it, and M_Find_archiver_setup looks up an archiver setup by name, loading the setups when
 * none are held.
 */
using AL4;
using System;
using static AL4.AL4_system;
using static AL4.AL4_object;

namespace EvviTor {
    public partial class Methods_C_Color_commander : Methods_C_Form_common {

        /// <summary>
        /// Returns the index in X_List of the preview for X_Path, or -1 when nothing is previewed
        /// (missing file, zero size, too large, unsupported or disabled type). X_Area is cloned
        /// into each new or reused entry, so the caller keeps its own area object. A path ending
        /// with the separator is treated as a directory. The finally block releases every V_
        /// reference, so a new early return needs no extra cleanup.
        /// </summary>
        public virtual long M_Want_preview(string X_Path, Ref_obj X_Area, ArrayObjHard X_List) {
            long R = 0L;
            Ref_obj V_detail = C_File_path.St_file_detail.New();
            string V_dir_name = "";
            bool V_ok;
            Ref_obj V_temp = C_Preview.NoneObj_C_Preview.hard_link;
            Ref_obj V_temp_2 = C_Preview.NoneObj_C_Preview.hard_link;
            Ref_obj V_text_prev = C_Preview_text.NoneObj_C_Preview_text.hard_link;
            Ref_obj V_dir_prev = C_Preview_dir.NoneObj_C_Preview_dir.hard_link;
            bool V_was_change = false;
            long V_find;
            Ref_obj V_descr = C_Preview_descr.NoneObj_C_Preview_descr.hard_link;
            Ref_obj V_coord = C_Preview_text.St_coord.New();
            Ref_obj V_proto = C_Directory.NoneObj_C_Directory.hard_link;
            string V_narrow_search;
            Ref_obj V_text = C_Preview_text.NoneObj_C_Preview_text.hard_link;
            Ref_obj V_image = C_Preview_image.NoneObj_C_Preview_image.hard_link;
            Ref_obj V_audio = C_Preview_audio.NoneObj_C_Preview_audio.hard_link;
            Ref_obj V_video = C_Preview_video.NoneObj_C_Preview_video.hard_link;
            Ref_obj V_zip = C_Preview_zip.NoneObj_C_Preview_zip.hard_link;
            long V_new;
            try {
                // -1 is the "no preview" result that every early return below relies on; branches
                // set R to an index only after adding or finding an entry.
                R = -1L;

                if (THIS.F_Preview_descript_ion) {
                    // Strips a trailing separator before taking the path, so for a directory the
                    // description file is looked up in its parent. The concatenations below rely
                    // on the extracted path ending with the separator.
                    V_dir_name = C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(X_Path, C_String_functions.M_Path_sep()));

                    // The language-specific file is used only for a language other than "EN"
                    // (case-sensitive) and only when it exists. Otherwise the descript.ion name is
                    // used even if it is absent, and the existence checks below handle that.
                    if (!"EN".Equals(THIS.F_Current_lang) && C_File_path.M_Exists(V_dir_name + "description." + THIS.F_Current_lang)) {
                        V_dir_name = V_dir_name + "description." + THIS.F_Current_lang;
                    } else { V_dir_name = V_dir_name + "descript.ion"; }

                    if (C_File_path.M_Exists(V_dir_name)) {
                        Object_assign_hard(ref V_detail, C_File_path.M_File_detail(V_dir_name).Obj);
                        V_detail.Ref_dec_hard();

                        // A modification time not near F_time_descr means the description file
                        // changed, so the cached description is cleared and text previews are
                        // dropped below. F_time_descr itself is not updated here.
                        if (!C_Mathematics.M_Near(THIS.F_time_descr, ((C_File_path.St_file_detail)V_detail.Obj).f_Modified)) {
                            ((C_Color_commander)THIS.hard_link.Obj.write).F_path_description = "";
                            V_was_change = true;
                        }
                    }

                    // Removes every entry that casts to C_Preview_text from both the global list
                    // and X_List. Description previews are used through C_Preview_text further
                    // down, so they are rebuilt from the new file as well.
                    if (V_was_change == true) {
                        // Runs from the last index down to 0 so Delete does not shift entries not
                        // yet visited. imin of the same value twice is just Count - 1, and an
                        // empty list gives -1, so the loop never runs.
                        for (V_find = imin(THIS.F_All_preview.Count - 1, THIS.F_All_preview.Count - 1); V_find > (0L - 1L); V_find += -1L) {
                            Object_assign_hard(ref V_temp, THIS.F_All_preview.get_obj((int) V_find).Obj);

                            if (!Is_none(As_obj(V_temp, C_Preview_text.NoneObj_C_Preview_text.hard_link))) {
                                THIS.F_All_preview.Delete((int) V_find);
                            }
                        }

                        for (V_find = imin(X_List.Count - 1, X_List.Count - 1); V_find > (0L - 1L); V_find += -1L) {
                            Object_assign_hard(ref V_temp, X_List.get_obj((int) V_find).Obj);

                            if (!Is_none(As_obj(V_temp, C_Preview_text.NoneObj_C_Preview_text.hard_link))) {
                                X_List.Delete((int) V_find);
                            }
                        }
                    }
                }

                // Looks for a cached non-audio entry with exactly the same path (case-sensitive).
                // Audio entries are skipped here and matched in the audio branch, so a playing
                // sound is kept rather than rebuilt.
                for (V_find = imin(X_List.Count - 1, X_List.Count - 1); V_find > (0L - 1L); V_find += -1L) {
                    Object_assign_hard(ref V_temp_2, X_List.get_obj((int) V_find).Obj);

                    if (Is_none(As_obj(V_temp_2, C_Preview_audio.NoneObj_C_Preview_audio.hard_link))) {
                        if (X_Path.Equals(((C_Preview)V_temp_2.Obj).F_Path)) {
                            Object_assign_hard(ref V_detail, C_File_path.M_File_detail(X_Path).Obj);
                            V_detail.Ref_dec_hard();

                            // For a directory path only the modification time decides staleness,
                            // because its size is not compared.
                            if (!C_String_functions.M_Path_sep().Equals(Single_symbol(X_Path, X_Path.Length - 1))) {
                                V_ok = !C_Mathematics.M_Near(((C_File_path.St_file_detail)V_detail.Obj).f_Size, ((C_Preview)V_temp_2.Obj).F_Size);
                            } else { V_ok = false; }

                            // Example: a file that grew from 1000 to 1200 bytes, or whose time
                            // differs from the cached F_Modified, sets V_ok and the entry is
                            // treated as stale.
                            V_ok = V_ok || !C_Mathematics.M_Near(((C_File_path.St_file_detail)V_detail.Obj).f_Modified, C_Date_time.M_DT(((C_Preview)V_temp_2.Obj).F_Modified));

                            // A stale entry gives its size back to the running total (unless it
                            // ignores size), is deleted, and the search stops. Control then falls
                            // through to build a new preview.
                            if (V_ok) {
                                if (!((C_Preview)V_temp_2.Obj).Do.M_Ignore_size()) {
                                    ((C_Color_commander)THIS.hard_link.Obj.write).F_Total_size_preview = THIS.F_Total_size_preview - ((C_Preview)V_temp_2.Obj).F_Size;
                                }
                                X_List.Delete((int) V_find);
                                break;
                            }

                            // A matching entry is refreshed with the last-use time now (used by
                            // M_remove_elder_preview), the file's current modification time and a
                            // clone of the new area. Its index is then returned without changing
                            // the size total.
                            Object_assign_hard(ref ((C_Preview)V_temp_2.Obj.write).F_Last_time, C_Date_time.M_Now().Obj);
                            ((C_Preview)V_temp_2.Obj).F_Last_time.Ref_dec_hard();
                            Object_assign_hard(ref ((C_Preview)V_temp_2.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                            ((C_Preview)V_temp_2.Obj).F_Modified.Ref_dec_hard();
                            Object_assign_hard(ref ((C_Preview)V_temp_2.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                            ((C_Preview)V_temp_2.Obj).F_Area.Ref_dec_hard();
                            R = V_find;
                            Object_assign_hard(ref V_temp_2, C_Preview.NoneObj_C_Preview.hard_link.Obj);
                            return R;
                        } else { Object_assign_hard(ref V_temp_2, C_Preview.NoneObj_C_Preview.hard_link.Obj); }
                    }
                }

                // When the description file exists and holds a line for this file or folder name,
                // a description preview is built instead of a content preview.
                if (THIS.F_Preview_descript_ion) {
                    if (C_File_path.M_Exists(V_dir_name)) {
                        THIS.Do.M_load_descript_ion(V_dir_name);
                        // The name is taken after removing a trailing separator, so a folder is
                        // looked up by its own name.
                        V_narrow_search = C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(X_Path, C_String_functions.M_Path_sep()));
                        V_find = THIS.Do.M_in_descr(V_narrow_search);

                        if (V_find >= 0L) {
                            Object_assign_hard(ref V_descr, C_Preview_descr.New().Obj);
                            // F_Main_ is a weak link back to the commander; each preview type
                            // below sets it the same way.
                            Object_assign_weak(ref ((C_Preview_descr)V_descr.Obj.write).F_Main_, THIS.hard_link.Obj);

                            ((C_Preview_descr)V_descr.Obj.write).F_Path = X_Path;

                            Object_assign_hard(ref ((C_Preview_descr)V_descr.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                            ((C_Preview_descr)V_descr.Obj).F_Area.Ref_dec_hard();

                            ((C_Preview_descr)V_descr.Obj.write).F_Allow_select = false;

                            // Description text is shown in bold 16-point Times New Roman and
                            // cannot be selected.
                            Object_assign_hard(ref ((C_Preview_descr)V_descr.Obj.write).F_Font, ((C_Font)C_Font.M_New_font("Times New Roman", 16D).Obj).Do.M_Bolded().Obj);
                            ((C_Preview_descr)V_descr.Obj).F_Font.Ref_dec_hard();

                            ((C_Preview_descr)V_descr.Obj.write).F_From_descr = V_dir_name;

                            X_List.Add(V_descr);

                            // V_text refers to the same description object and is used through its
                            // C_Preview_text view to fill F_Text and select it.
                            Object_assign_hard(ref V_text, V_descr.Obj);

                            THIS.Do.M_get_descr(V_find, ((C_Preview_text)V_text.Obj).F_Text);

                            // The selection runs from a default coordinate to a row Y equal to the
                            // line count. For example, with 3 description lines the end is at Y =
                            // 3.
                            Object_assign_hard(ref V_coord, C_Preview_text.St_coord.New().Obj);
                            ((C_Preview_text.St_coord)V_coord.Obj.write).f_Y = ((C_Preview_text)V_text.Obj).F_Text.Count;

                            ((C_Preview_text)V_text.Obj).Do.M_Set_selection(C_Preview_text.St_coord.New(), V_coord);

                            // This return skips the shared size and last-time bookkeeping at the
                            // end, so description entries are not added to F_Total_size_preview
                            // and do not trigger pruning.
                            R = X_List.Count - 1;
                            return R;
                        }
                    }
                }

                // For a directory path, the current panel's directory is asked whether a text or
                // image file lies under it. When one does, that file (F_File_descripting) is
                // previewed in place of the folder.
                Object_assign_hard(ref V_proto, As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj);
                if (C_String_functions.M_Path_sep().Equals(Single_symbol(X_Path, X_Path.Length - 1)) && ((C_Directory)V_proto.Obj).Do.M_Exists_txt_or_image_under(C_File_path.M_Extract_path(Substring(X_Path, 0, X_Path.Length - 1 - 1)), C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(Substring(X_Path, 0, X_Path.Length - 1 - 1))))) {
                    V_narrow_search = ((C_Directory)V_proto.Obj).F_File_descripting;

                    Object_assign_hard(ref V_detail, C_File_path.M_File_detail(V_narrow_search).Obj);
                    V_detail.Ref_dec_hard();

                    // A .txt match gets a text preview and anything else gets an image preview. In
                    // both cases F_Path is the found file, not X_Path, and the entry returns early
                    // without the size bookkeeping.
                    if (like_str(C_File_path.M_Ext(V_narrow_search), ".txt")) {
                        Object_assign_hard(ref V_text, C_Preview_text.New().Obj);
                        Object_assign_weak(ref ((C_Preview_text)V_text.Obj.write).F_Main_, THIS.hard_link.Obj);

                        ((C_Preview_text)V_text.Obj.write).F_Path = V_narrow_search;

                        Object_assign_hard(ref ((C_Preview_text)V_text.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                        ((C_Preview_text)V_text.Obj).F_Area.Ref_dec_hard();

                        Object_assign_hard(ref ((C_Preview_text)V_text.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                        ((C_Preview_text)V_text.Obj).F_Modified.Ref_dec_hard();

                        X_List.Add(V_text);

                        R = X_List.Count - 1;
                        return R;
                    } else {
                        Object_assign_hard(ref V_image, C_Preview_image.New().Obj);
                        Object_assign_weak(ref ((C_Preview_image)V_image.Obj.write).F_Main_, THIS.hard_link.Obj);

                        ((C_Preview_image)V_image.Obj.write).F_Path = V_narrow_search;

                        Object_assign_hard(ref ((C_Preview_image)V_image.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                        ((C_Preview_image)V_image.Obj).F_Area.Ref_dec_hard();
                        Object_assign_hard(ref ((C_Preview_image)V_image.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                        ((C_Preview_image)V_image.Obj).F_Modified.Ref_dec_hard();

                        ((C_Preview_image)V_image.Obj).Do.CONSTRUCT();

                        X_List.Add(V_image);

                        R = X_List.Count - 1;
                        return R;
                    }
                }

                // Otherwise a directory path gets a directory preview when folder previews are
                // enabled, returned early like the other directory cases.
                if (C_String_functions.M_Path_sep().Equals(Single_symbol(X_Path, X_Path.Length - 1)) && THIS.F_Preview_dir) {
                    Object_assign_hard(ref V_dir_prev, C_Preview_dir.New().Obj);
                    ((C_Preview_dir)V_dir_prev.Obj.write).F_Path = X_Path;

                    Object_assign_weak(ref ((C_Preview_dir)V_dir_prev.Obj.write).F_Main_, THIS.hard_link.Obj);

                    Object_assign_hard(ref ((C_Preview_dir)V_dir_prev.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                    ((C_Preview_dir)V_dir_prev.Obj).F_Area.Ref_dec_hard();

                    Object_assign_hard(ref ((C_Preview_dir)V_dir_prev.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                    ((C_Preview_dir)V_dir_prev.Obj).F_Modified.Ref_dec_hard();

                    ((C_Preview_dir)V_dir_prev.Obj).Do.CONSTRUCT();

                    X_List.Add(V_dir_prev);

                    R = X_List.Count - 1;
                    return R;
                }

                // From here on X_Path is a file; a missing file or one of size 0 or less yields
                // -1.
                if (!C_File_path.M_Exists(X_Path)) { return R; }
                Object_assign_hard(ref V_detail, C_File_path.M_File_detail(X_Path).Obj);

                V_detail.Ref_dec_hard();

                if (((C_File_path.St_file_detail)V_detail.Obj).f_Size <= 0D) { return R; }

                // Size is compared in units of 1024. A 3 MB file gives 3145728 / 1024 = 3072,
                // which with a limit of 2048 returns -1 unless it is an enabled archive, video or
                // audio type. Only the archive test lowercases the extension here.
                if (Safe_div(((C_File_path.St_file_detail)V_detail.Obj).f_Size, 1024D) > THIS.F_Max_size_image_to_preview) {
                    if (!(ArrayContains(new string[]{ ".zip", ".7z", ".rar", ".tar", ".gz", ".bz2" }, C_String_functions.M_Lower(C_File_path.M_Ext(X_Path))) && THIS.F_Preview_archives ||
                        C_Color_commander.M_Is_video(C_File_path.M_Ext(X_Path)) && THIS.F_Preview_videos || C_Color_commander.M_Is_audio(C_File_path.M_Ext(X_Path)) && THIS.F_Preview_sounds)) { return R; }
                }


                // The branches are tried in the order image, audio, video, archive, and the first
                // enabled type that matches the extension is used.
                if (THIS.F_Preview_images && C_Color_commander.M_Is_image(C_File_path.M_Ext(X_Path))) {
                    // GIF is always allowed. Any other image extension, with its leading dot
                    // removed, must be loadable by C_Bitmap, or no preview is made.
                    if (!".gif".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(X_Path))) && !C_Bitmap.M_Can_load_format(C_String_functions.M_Remove_starting(C_File_path.M_Ext(X_Path), "."))) { return R; }

                    Object_assign_hard(ref V_image, C_Preview_image.New().Obj);

                    Object_assign_weak(ref ((C_Preview_image)V_image.Obj.write).F_Main_, THIS.hard_link.Obj);

                    ((C_Preview_image)V_image.Obj.write).F_Path = X_Path;

                    Object_assign_hard(ref ((C_Preview_image)V_image.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                    ((C_Preview_image)V_image.Obj).F_Area.Ref_dec_hard();

                    Object_assign_hard(ref ((C_Preview_image)V_image.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                    ((C_Preview_image)V_image.Obj).F_Modified.Ref_dec_hard();

                    ((C_Preview_image)V_image.Obj).Do.CONSTRUCT();

                    X_List.Add(V_image);

                    R = X_List.Count - 1;
                } else if (THIS.F_Preview_sounds && C_Color_commander.M_Is_audio(C_File_path.M_Ext(X_Path))) {
                    // X_List keeps one audio preview. Audio entries for other paths are stopped
                    // and removed, and an entry for this path is reused. Because the scan runs
                    // backward and breaks at a match, audio entries below the match are not
                    // visited.
                    Object_assign_hard(ref V_audio, C_Preview_audio.NoneObj_C_Preview_audio.hard_link.Obj);

                    for (V_find = imin(X_List.Count - 1, X_List.Count - 1); V_find > (0L - 1L); V_find += -1L) {
                        Object_assign_hard(ref V_temp, X_List.get_obj((int) V_find).Obj);

                        if (!Is_none(As_obj(V_temp, C_Preview_audio.NoneObj_C_Preview_audio.hard_link))) {
                            if (X_Path.Equals(((C_Preview)V_temp.Obj).F_Path)) {
                                Object_assign_hard(ref V_audio, V_temp.Obj);
                                R = V_find;
                                break;
                            } else {
                                ((C_Preview_audio)As_obj(V_temp, C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj).Do.M_Stop();

                                X_List.Delete((int) V_find);
                            }
                        }
                    }

                    // Only when no reusable audio entry was found is a new one built; it also gets
                    // a weak link to the current directory through F_Dir_.
                    if (Is_none(V_audio)) {
                        Object_assign_hard(ref V_audio, C_Preview_audio.New().Obj);
                        Object_assign_weak(ref ((C_Preview_audio)V_audio.Obj.write).F_Main_, THIS.hard_link.Obj);
                        Object_assign_weak(ref ((C_Preview_audio)V_audio.Obj.write).F_Dir_, As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj);

                        ((C_Preview_audio)V_audio.Obj.write).F_Path = X_Path;

                        Object_assign_hard(ref ((C_Preview_audio)V_audio.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                        ((C_Preview_audio)V_audio.Obj).F_Area.Ref_dec_hard();

                        Object_assign_hard(ref ((C_Preview_audio)V_audio.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                        ((C_Preview_audio)V_audio.Obj).F_Modified.Ref_dec_hard();

                        ((C_Preview_audio)V_audio.Obj).Do.CONSTRUCT();

                        X_List.Add(V_audio);

                        R = X_List.Count - 1;
                    }
                } else if (THIS.F_Preview_videos && C_Color_commander.M_Is_video(C_String_functions.M_Lower(C_File_path.M_Ext(X_Path)))) {
                    // The video preview is added to X_List and its index taken before its image is
                    // requested.
                    Object_assign_hard(ref V_video, C_Preview_video.New().Obj);
                    Object_assign_weak(ref ((C_Preview_video)V_video.Obj.write).F_Main_, THIS.hard_link.Obj);

                    ((C_Preview_video)V_video.Obj.write).F_Path = X_Path;

                    Object_assign_hard(ref ((C_Preview_video)V_video.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                    ((C_Preview_video)V_video.Obj).F_Area.Ref_dec_hard();

                    Object_assign_hard(ref ((C_Preview_video)V_video.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                    ((C_Preview_video)V_video.Obj).F_Modified.Ref_dec_hard();

                    ((C_Preview_image)V_video.Obj).Do.CONSTRUCT();

                    X_List.Add(V_video);

                    R = X_List.Count - 1;

                    ((C_Preview_video)V_video.Obj).Do.M_Call_want_image();
                    // If no image is ready after M_Call_want_image, F_Timer_check_preview is
                    // started so the preview can be completed later. Otherwise the whole editor is
                    // invalidated so the image is painted at once.
                    if (Is_none(((C_Preview_video)V_video.Obj).F_Image)) {
                        ((C_Timer)THIS.F_Timer_check_preview.Obj).Do.M_Set_active(true);
                    } else { ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Invalidate_all(); }
                } else {
                    if (THIS.F_Preview_archives) {
                        // Archive previews are created without a CONSTRUCT call, unlike image,
                        // audio and video previews.
                        if (ArrayContains(new string[]{ ".zip", ".7z", ".rar", ".tar", ".gz", ".bz2" }, C_String_functions.M_Lower(C_File_path.M_Ext(X_Path)))) {
                            Object_assign_hard(ref V_zip, C_Preview_zip.New().Obj);
                            ((C_Preview_zip)V_zip.Obj.write).F_Path = X_Path;
                            Object_assign_hard(ref ((C_Preview_zip)V_zip.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                            ((C_Preview_zip)V_zip.Obj).F_Area.Ref_dec_hard();
                            Object_assign_weak(ref ((C_Preview_zip)V_zip.Obj.write).F_Main_, THIS.hard_link.Obj);

                            Object_assign_hard(ref ((C_Preview_zip)V_zip.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                            ((C_Preview_zip)V_zip.Obj).F_Modified.Ref_dec_hard();

                            X_List.Add(V_zip);
                            R = X_List.Count - 1;
                        }
                    }
                }

                // Any file not claimed by the branches above falls back to a plain text preview,
                // but only when text previews are enabled; otherwise -1 is returned.
                if (R < 0L) {
                    if (!THIS.F_Preview_texts) { return R; }
                    Object_assign_hard(ref V_text_prev, C_Preview_text.New().Obj);
                    Object_assign_weak(ref ((C_Preview_text)V_text_prev.Obj.write).F_Main_, THIS.hard_link.Obj);

                    ((C_Preview_text)V_text_prev.Obj.write).F_Path = X_Path;

                    Object_assign_hard(ref ((C_Preview_text)V_text_prev.Obj.write).F_Area, ((Structure_any)X_Area.Obj).Clone().Obj);
                    ((C_Preview_text)V_text_prev.Obj).F_Area.Ref_dec_hard();
                    Object_assign_hard(ref ((C_Preview_text)V_text_prev.Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                    ((C_Preview_text)V_text_prev.Obj).F_Modified.Ref_dec_hard();

                    X_List.Add(V_text_prev);

                    R = X_List.Count - 1;
                }

                // Shared bookkeeping for the entry at R, new or reused: its size and times come
                // from the file detail read for X_Path above.
                V_new = R;
                ((C_Preview)X_List.get_obj((int) V_new).Obj.write).F_Size = ((C_File_path.St_file_detail)V_detail.Obj).f_Size;

                Object_assign_hard(ref ((C_Preview)X_List.get_obj((int) V_new).Obj.write).F_Modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail)V_detail.Obj).f_Modified).Obj);
                ((C_Preview)X_List.get_obj((int) V_new).Obj).F_Modified.Ref_dec_hard();
                Object_assign_hard(ref ((C_Preview)X_List.get_obj((int) V_new).Obj.write).F_Last_time, C_Date_time.M_Now().Obj);
                ((C_Preview)X_List.get_obj((int) V_new).Obj).F_Last_time.Ref_dec_hard();

                if (!((C_Preview)X_List.get_obj((int) V_new).Obj).Do.M_Ignore_size()) {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_Total_size_preview = THIS.F_Total_size_preview + ((C_File_path.St_file_detail)V_detail.Obj).f_Size;
                }

                // With more than 100 entries or a total above 10000000, M_remove_elder_preview is
                // called, and it removes at most one entry.
                if (X_List.Count > 100 || THIS.F_Total_size_preview > 10000000L) {
                    THIS.Do.M_remove_elder_preview();
                }

                return R;
            } catch (System.OutOfMemoryException tmp_system__out_memory) {
                Any_exception(tmp_system__out_memory);
                if (Recursion_counter > 1L) {
                    throw;
                } else { return 0L; }

            } finally {
                // Releases every local: structures with Discard_struct, object references with
                // Ref_dec_hard.
                V_detail.Discard_struct();
                V_temp.Ref_dec_hard();
                V_temp_2.Ref_dec_hard();
                V_text_prev.Ref_dec_hard();
                V_dir_prev.Ref_dec_hard();
                V_descr.Ref_dec_hard();
                V_coord.Discard_struct();
                V_proto.Ref_dec_hard();
                V_text.Ref_dec_hard();
                V_image.Ref_dec_hard();
                V_audio.Ref_dec_hard();
                V_video.Ref_dec_hard();
                V_zip.Ref_dec_hard();
            }
        }
        /// <summary>
        /// Removes at most one entry from F_All_preview, choosing the least recently used entry
        /// that is not protected. Up to six passes run with a threshold of 250, 500, 1000, 2000,
        /// 4000 and 8000. In the first five, an entry with F_Duration above the threshold that was
        /// used within the last 5 seconds is protected. The last pass protects nothing, so a
        /// non-empty list loses one entry.
        /// </summary>
        public virtual void M_remove_elder_preview() {
            double V_min_size = 0D;
            long V_loop;
            long V_find;
            Ref_obj V_prev = C_Preview.NoneObj_C_Preview.hard_link;
            Ref_obj V_temp = C_Date_time.St_date_time.New();

            try {
                // Starts at 125 so that the first doubling gives 250.
                V_min_size = Safe_div_int(250L, 2L);
                for (V_loop = (long) 0; V_loop < ((long) (5) + (long) 1); V_loop += (long) 1) {
                    V_min_size = V_min_size * 2D;
                    V_find = -1L;

                    // The count expression reduces to F_All_preview.Count. An empty list finds
                    // nothing in any pass, and the method returns without deleting.
                    for (long V_count = THIS.F_All_preview.Count - 1 - 1 + 1, V_index = 0; V_index < V_count; V_index += 1) {
                        Object_assign_hard(ref V_prev, THIS.F_All_preview.get_obj((int) V_index).Obj);

                        // The current time is read again for every entry.
                        Object_assign_hard(ref V_temp, C_Date_time.M_Now().Obj);
                        V_temp.Ref_dec_hard();

                        // An entry becomes the candidate when it is not protected and there is no
                        // candidate yet, or its F_Last_time gives a negative millisecond
                        // difference against the current candidate's. Example: in pass 0 an entry
                        // with duration 300 used 2 seconds ago is skipped, but in pass 1
                        // (threshold 500) it is eligible.
                        if (!(V_loop < 5L && ((C_Preview)V_prev.Obj).F_Duration > V_min_size && C_Date_time.M_Seconds_diff(V_temp, ((C_Preview)V_prev.Obj).F_Last_time) < 5D) &&
                            (V_find < 0L || C_Date_time.M_Milliseconds_diff(((C_Preview)V_prev.Obj).F_Last_time, ((C_Preview)THIS.F_All_preview.get_obj((int) V_find).Obj).F_Last_time) < 0D)) {
                            V_find = V_index;
                        }
                    }

                    // The first pass that finds a candidate deletes it and returns;
                    // F_Total_size_preview is not changed here.
                    if (V_find >= 0L) {
                        THIS.F_All_preview.Delete((int) V_find);
                        return;
                    }
                }
            } finally {
                V_prev.Ref_dec_hard();
                V_temp.Discard_struct();
            }
        }
        /// <summary>
        /// Creates the duplicate-search dialog only on the first call. It wires weak links to the
        /// commander's screen and to the commander, constructs the dialog and seeds its directory
        /// list with the current panel's path. Later calls only show the same dialog, so the seeded
        /// directory is not refreshed.
        /// </summary>
        public virtual void M_search_dupes() {
            if (Is_none(THIS.F_Search_dupes_dlg)) {
                Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Search_dupes_dlg, C_Search_dupes.New().Obj);
                Object_assign_weak(ref ((C_Search_dupes)((C_Color_commander)THIS.hard_link.Obj).F_Search_dupes_dlg.Obj.write).F_Screen_, ((C_Color_commander)THIS.hard_link.Obj).F_Screen_.Obj);

                Object_assign_weak(ref ((C_Search_dupes)((C_Color_commander)THIS.hard_link.Obj).F_Search_dupes_dlg.Obj.write).F_Main_, THIS.hard_link.Obj);

                ((C_Search_dupes)((C_Color_commander)THIS.hard_link.Obj).F_Search_dupes_dlg.Obj).Do.CONSTRUCT();

                ((C_Listbox)((C_Search_dupes)((C_Color_commander)THIS.hard_link.Obj).F_Search_dupes_dlg.Obj).F_Directories.Obj).Do.M_Add_item(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path);
            }

            ((C_Search_dupes)((C_Color_commander)THIS.hard_link.Obj).F_Search_dupes_dlg.Obj).Do.M_Show();
        }
        /// <summary>
        /// Returns the index of the archiver setup whose f_Archiver equals X_A exactly
        /// (case-sensitive), or -1. Setups are loaded when the list is empty, and if loading adds
        /// none the result is -1. A null X_A throws once the list is non-empty.
        /// </summary>
        public virtual long M_Find_archiver_setup(string X_A) {
            long R = 0L;
            long V_find;

            if (((C_Color_commander)THIS.hard_link.Obj).F_archiver.Count == 0) {
                THIS.Do.M_Load_archivers_setup();
            }

            // A linear scan from index 0, so the first of any duplicate names is returned.
            for (V_find = 0L; V_find < ((C_Color_commander)THIS.hard_link.Obj).F_archiver.Count; V_find += 1L) {
                if (X_A.Equals(((C_Setup_zip.St_archiver_setup)((C_Color_commander)THIS.hard_link.Obj).F_archiver.get_obj((int) V_find).Obj).f_Archiver)) {
                    R = V_find;
                    return R;
                }
            }

            R = -1L;

            return R;
        }
    }
}
