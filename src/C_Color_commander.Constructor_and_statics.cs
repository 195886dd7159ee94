/*
 * Holds a form's per-instance string settings and a set of static helpers. The constructor sets
 * every string field to empty and then installs a Methods_C_Color_commander in DO, which the Do
 * property casts back. The static helpers cover color math on packed integers, localized text
 * looked up by offset from First_localize_item_C_Color_commander, listing language files, friendly
 * date labels, sort-order and type names, extension tests, and existence checks for programs and
 * paths. M_Main builds a screen and a commander, links them, constructs both, runs the screen, and
 * releases both hard references in its finally block.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using AL4; 

namespace EvviTor {
public partial class C_Color_commander : C_Form_common {
/// <summary>
/// Casts the base DO to the subtype, so it works only once the constructor has stored a
/// Methods_C_Color_commander there.
/// </summary>
public new Methods_C_Color_commander Do { get { return (Methods_C_Color_commander) DO; } }
   
   public string F_Handle_unfinished_torrent_files;
       public string F_Current_lang;
       public string F_Short_message;
       public string F_item_menu;
       public string F_Session_ID;
       public string F_Session_name;
       public string F_Dir_ext;
       public string F_Font_files;
       public string F_path_description;
       public string F_Audio_file;
       public string F_Temp_audio_file;
       public C_Color_commander() {
            
            F_Handle_unfinished_torrent_files = "";
            F_Current_lang = "";
            F_Short_message = "";
            F_item_menu = "";
            F_Session_ID = "";
            F_Session_name = "";
            F_Dir_ext = "";
            F_Font_files = "";
            F_path_description = "";
            F_Audio_file = "";
            F_Temp_audio_file = "";
            // DO is set after all string fields are initialized, and it receives this form.
            DO = new Methods_C_Color_commander(this);
         }
       
   /// <summary>
   /// Always returns false; there is no other branch.
   /// </summary>
   public static bool M_Is_debug_version() {
      bool __Result = false;
      
      return __Result;
      
   } 
   
   /// <summary>
   /// Moves a channel halfway toward 255 by averaging with it; 100 becomes (100 + 255) / 2, about
   /// 177, and 255 stays 255.
   /// </summary>
   public static long M_lighted(long X_value) {
      long __Result = 0;
      
      __Result = AL4_system.Safe_div_int((X_value + 255), 2);
      
      return __Result;
      
   } 
   
   public static long M_grayscale(long X_C) {
      long __Result = 0;
      
      long L_B = 0;
      long L_G = 0;
      long L_R = 0;
      long L_GL = 0;
      
      // The value is read as 0x00RRGGBB with blue in the low byte, so L_B holds bits 0-7 and L_R
      // bits 16-23.
      L_B = X_C & 255;
      L_G = AL4_system.ShiftRight(X_C, 8) & 255;
      L_R = AL4_system.ShiftRight(X_C, 16) & 255;
      
      // Uses weighted luma with 0.299, 0.587 and 0.114, truncated and masked to 0..255; pure red
      // 255,0,0 gives 76.245, which truncates to 76.
      L_GL = (long) Math.Truncate(0.299 * L_R + 0.587 * L_G + 0.114 * L_B) & 255;
      // The mask -16777216 keeps bit 24 and every higher bit, and the gray value is copied into
      // all three channels; 0x00FF0000 becomes 0x004C4C4C.
      __Result = ( (X_C & -16777216L) | L_GL | L_GL << 8 | L_GL << 16);
      return __Result;
      
   } 
   
   public static string M_list_lang() {
      string __Result = "";
      
      string L_path = "";
      AL4.DynAStr L_files = new AL4.DynAStr();
      
      string L_item = "";
      string L_name = "";
      long L_from = 0;
      
      try { 
      // Language files are read from a ColorCommander folder under special directory 26, and the
      // folder is created if it is missing.
      L_path = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26)) + "ColorCommander";
      if (!(C_File_path.M_Directory_exists(L_path))) {
         C_File_path.M_Create_dir(L_path);
      }
      
      L_files.Delete_range(0, 2147483647);
      
      C_File_path.M_Get_cat(L_files, L_path);
      
      int ForEnd2 = L_files.Count;
      for (int I2 = 0; I2 < ForEnd2 ; I2++) {
         L_item = L_files.get_str(I2);
         // Keeps only entries already ending in .lng, case-insensitively, by comparing each name
         // with the same name forced to that extension.
         if (C_String_functions.M_Lower(L_item).Equals(C_String_functions.M_Lower(C_File_path.M_Change_ext(L_item, ".lng")))) {
            L_name = C_File_path.M_Change_ext(L_item, "");
            // The text after the last underscore becomes the LANG_ code and the text before it
            // becomes the label; a name with no underscore is used for both sides.
            L_from = C_String_functions.M_Find_last(L_name, "_");
            if (L_from < 0) {
               __Result = __Result + "LANG_" + L_name + ":" + L_name + '\r' + '\n';
            } else {
               __Result = __Result + "LANG_" + AL4_system.Substring(L_name, (int) (L_from + 1), L_name.Length - 1) + ":" + AL4_system.Substring(L_name, 0, (int) (L_from - 1)) + '\r' + '\n';
            }
         }
      } 
      // Each entry ends in CRLF, so the trailing break is trimmed; when no files are found, a
      // single default entry is returned instead.
      __Result = C_String_functions.M_TrimR(__Result);
      if ("".Equals(__Result)) {
         __Result = "LANG_DEFAULT:Engligh";
      }
      
      } finally { L_files.Clear(); }return __Result;
      
   } 
   
   public static string M_Tabs_text() {
      string __Result = "";
      
      // Localized strings sit at fixed offsets from the class's first localize index; this one is
      // offset 2.
      __Result = AL4_system.Localize_str[2 + First_localize_item_C_Color_commander];
      
      return __Result;
      
   } 
   
   public static string M_Computer_word() {
      string __Result = "";
      
      __Result = AL4_system.Localize_str[3 + First_localize_item_C_Color_commander];
      
      return __Result;
      
   } 
   
   public static void M_Main() {
      Ref_obj L_screen = C_Screen.NoneObj_C_Screen.hard_link;
      Ref_obj L_commander = NoneObj_C_Color_commander.hard_link;
      
      try {
      AL4_object.Object_assign_hard(ref L_screen, C_Screen.New().Obj);
      ((C_Screen) L_screen.Obj).Do.CONSTRUCT();
      AL4_object.Object_assign_hard(ref L_commander, New().Obj);
      // The screen link is weak, so only the two hard assignments need the two Ref_dec_hard calls
      // in finally; it is set before the commander's CONSTRUCT runs.
      AL4_object.Object_assign_weak(ref ((C_Color_commander) L_commander.Obj.write).F_Screen_, L_screen.Obj);
      ((C_Color_commander) L_commander.Obj).Do.CONSTRUCT();
      ((C_Screen) L_screen.Obj).Do.M_Run(L_commander);
      } finally { L_screen.Ref_dec_hard(); L_commander.Ref_dec_hard(); }
      
   } 
   
   public static string M_date_time_friendly(string X_date_time) {
      string __Result = "";
      
      AL4.DynAStr L_tt = new AL4.DynAStr();
      string L_today = "";
      Ref_obj L_now = C_Date_time.St_date_time.New();
      string L_yes = "";
      Ref_obj L_now2 = C_Date_time.St_date_time.New();
      Ref_obj L_yes_time = C_Date_time.St_date_time.New();
      
      try { 
      L_tt.Delete_range(0, 2147483647);
      
      // The input is split on spaces: token 0 is compared as a date, and token 1 is kept as the
      // time part.
      C_String_functions.M_Split(L_tt, X_date_time, " ");
      
      AL4_object.Object_assign_hard(ref L_now, C_Date_time.M_Now().Obj);
      L_now.Ref_dec_hard();
      L_today = C_Date_time.M_Format(L_now, "[YYYY-MM-DD");
      
      // A date matching today yields the localized Today word plus the time; otherwise the date is
      // checked against yesterday.
      if (L_tt.get_str(0).Equals(L_today)) {
         __Result = M_Today() + " " + L_tt.get_str(1);
         return __Result;
      }
      
      AL4_object.Object_assign_hard(ref L_now2, C_Date_time.M_Now().Obj);
      L_now2.Ref_dec_hard();
      // Yesterday is taken as the current moment minus 24 hours, not as the previous calendar date
      // computed separately.
      AL4_object.Object_assign_hard(ref L_yes_time, C_Date_time.M_Add_hours(L_now2, -24).Obj);
      L_yes_time.Ref_dec_hard();
      L_yes = C_Date_time.M_Format(L_yes_time, "[YYYY-MM-DD]");
      
      if (L_tt.get_str(0).Equals(L_yes)) {
         __Result = M_Yesterday() + " " + L_tt.get_str(1);
         return __Result;
      }
      
      // Dates that match neither today nor yesterday come back unchanged.
      __Result = X_date_time;
      
      } finally { L_tt.Clear(); L_now.Discard_struct(); L_now2.Discard_struct(); L_yes_time.Discard_struct(); }return __Result;
      
   } 
   
   public static string M_Today() {
      string __Result = "";
      
      __Result = AL4_system.Localize_str[55 + First_localize_item_C_Color_commander];
      
      return __Result;
      
   } 
   
   public static string M_Yesterday() {
      string __Result = "";
      
      __Result = AL4_system.Localize_str[56 + First_localize_item_C_Color_commander];
      
      return __Result;
      
   } 
   
   public static byte M_order_by_from_name(string X_name) {
      byte __Result = 0;
      
      // The case labels include literal single quotes, and any unmatched name returns 0, the same
      // as 'BY_NAME'.
      switch (X_name) {
      case "'BY_NAME'": 
         __Result = 0;
         break;
      case "'BY_EXT'": 
         __Result = 1;
         break;
      case "'BY_SIZE'": 
         __Result = 2;
         break;
      case "'BY_DATE'": 
         __Result = 3;
         break;
      case "'BY_DESCR'": 
         __Result = 4;
         break;
      }
      
      return __Result;
      
   } 
   
   public static string M_Type_as_str(byte X_DType) {
      string __Result = "";
      
      // Only types 2 to 6 get a bracketed localized label; any other value returns an empty
      // string.
      switch (X_DType) {
      case 2: 
         __Result = "[" + AL4_system.Localize_str[88 + First_localize_item_C_Color_commander] + "]";
         break;
      case 3: 
         __Result = "[" + AL4_system.Localize_str[89 + First_localize_item_C_Color_commander] + "]";
         break;
      case 4: 
         __Result = "[" + AL4_system.Localize_str[90 + First_localize_item_C_Color_commander] + "]";
         break;
      case 5: 
         __Result = "[" + AL4_system.Localize_str[91 + First_localize_item_C_Color_commander] + "]";
         break;
      case 6: 
         __Result = "[" + AL4_system.Localize_str[92 + First_localize_item_C_Color_commander] + "]";
         break;
      }
      
      return __Result;
      
   } 
   
   public static bool M_same_text(AL4.ArrayStr X_A, AL4.ArrayStr X_B) {
      bool __Result = false;
      
      string L_a = "";
      
      // Arrays of different lengths are unequal at once, and two empty arrays compare as equal.
      if (X_A.Count != X_B.Count) {
         return __Result;
      }
      
      int ForEnd7 = X_A.Count;
      for (int I7 = 0; I7 < ForEnd7 ; I7++) {
         L_a = X_A.get_str(I7);
         // Elements are compared with ordinal, case-sensitive string equality, position by
         // position.
         if (!(X_B.get_str(I7).Equals(L_a))) {
            return __Result;
         }
      } 
      __Result = true;
      
      return __Result;
      
   } 
   
   public static bool M_program_exists(string X_Prog) {
      bool __Result = false;
      
      string L_path = "";
      DynAStr L_txt = new DynAStr();
      Ref_obj L_pref = C_Text_file.NoneObj_C_Text_file.hard_link;
      string L_output = "";
      
      try { 
      // On platforms whose description lacks "linux", the method reports false without running
      // anything.
      if (!("linux".Length > 0) || C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") < 0) {
         return __Result;
      }
      
      // The probe script goes in the temp folder, and any copy left from an earlier call is
      // deleted first.
      L_path = C_System_functions.M_Get_temp_dir() + "test_program.sh";
      if (C_File_path.M_Exists(L_path)) {
         C_File_path.M_Delete_file(L_path);
      }
      
      // Single quotes in the name are rewritten as '\'' so the whole name stays one quoted shell
      // word, and null is treated as empty; the line echoes whereis output only when grep finds
      // "bin" in it.
      L_txt.Add("x=`whereis '" + (X_Prog ?? "").Replace("'", "'\\''") + "'|grep bin` && echo $x");
      AL4_object.Object_assign_hard(ref L_pref, C_Text_file.New().Obj);
      ((C_Text_file) L_pref.Obj.write).F_Path = L_path;
      ((C_Text_file) L_pref.Obj).Do.M_Save(L_txt);
      
      // The script is marked readable, writable and executable for all before bash runs it.
      C_File_path.M_Set_file_attr(L_path, "RWX|RWX|RWX");
      L_output = C_System_functions.M_Execute_program("/bin/bash", L_path, 1);
      // Any non-blank output counts as found.
      __Result = !"".Equals(C_String_functions.M_Trim(L_output));
      return __Result;
      } catch (System.OutOfMemoryException E) {
      AL4_system.Any_exception(E);
      if (AL4_system.Recursion_counter > 1) {
        throw;
      }
      return false;
      } finally { L_txt.Clear(); L_pref.Ref_dec_hard(); }
      
   } 
   
   public static bool M_Is_image(string X_Ext) {
      bool __Result = false;
      
      // The extension must include its leading dot; ".PNG" matches after lowering, but "png" does
      // not.
      __Result = AL4_system.ArrayContains(new string[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp", ".psd", ".tiff", ".tif", ".tga", ".ico", ".cur", ".ani", ".webp" }, C_String_functions.M_Lower(X_Ext));
      
      return __Result;
      
   } 
   
   public static bool M_Is_video(string X_Ext) {
      bool __Result = false;
      
      // Strips a leading dot and pads with spaces so only whole tokens match: "ts" matches, "t"
      // does not, and an empty extension gives false.
      __Result = (" " + C_String_functions.M_Remove_starting(C_String_functions.M_Lower(X_Ext), ".") + " ").Length > 0 && !(" avi mp4 mpeg wmv wma asf mpg mkv webm 3gp mov ts divx m4v m4p rmvb vob ogm 3gpp rm mts mpe dat flv ".IndexOf(" " + C_String_functions.M_Remove_starting(C_String_functions.M_Lower(X_Ext), ".") + " ") < 0);
      return __Result;
      
   } 
   
   public static bool M_Is_audio(string X_Ext) {
      bool __Result = false;
      
      // Uses the same space-padded token match as the video check, over three extensions.
      __Result = (" " + C_String_functions.M_Remove_starting(C_String_functions.M_Lower(X_Ext), ".") + " ").Length > 0 && !(" mp3 wav mid ".IndexOf(" " + C_String_functions.M_Remove_starting(C_String_functions.M_Lower(X_Ext), ".") + " ") < 0);
      return __Result;
      
   } 
   
   public static bool M_Has_unicode_chars(string X_S) {
      bool __Result = false;
      
      long L_l = 0;
      
      long ForEnd11 = X_S.Length - 1;
      ForEnd11++;
      for (L_l = 0; L_l < ForEnd11 ; L_l ++) {
         // Any character with a code of 256 or more makes the result true; an empty string returns
         // false.
         if (C_String_functions.M_Ord(AL4_system.Single_symbol(X_S, (int) L_l)) >= 256) {
            __Result = true;
            return __Result;
         }
      } 
      
      return __Result;
      
   } 
   
   public static bool M_Any_exists(string X_Path) {
      bool __Result = false;
      
      Ref_obj L_fs = C_File_stream.NoneObj_C_File_stream.hard_link;
      Ref_obj L_fd = C_File_path.St_file_detail.New();
      
      try { if (!("\\".Equals(AL4_system.Single_symbol(X_Path, 0)))) {
         // A path ending in the separator is checked only as a directory.
         if (C_String_functions.M_Ending(X_Path, C_String_functions.M_Path_sep())) {
            __Result = C_File_path.M_Directory_exists(X_Path);
            return __Result;
         }
         
         __Result = C_File_path.M_Exists(X_Path);
         if (__Result) {
            return __Result;
         }
         
         // When the plain file test fails and the path has characters beyond 255, the method tries
         // to open the path as a stream and treats a nonzero handle as proof that it exists, then
         // closes the stream.
         if (M_Has_unicode_chars(X_Path)) {
            AL4_object.Object_assign_hard(ref L_fs, C_File_stream.M_Anyway_read_file_stream(X_Path).Obj);
            L_fs.Ref_dec_hard();
            __Result = !(((C_File_stream) L_fs.Obj).F_Handle == 0);
            ((C_File_stream) L_fs.Obj).Do.M_Close();
            AL4_object.Object_assign_hard(ref L_fs, C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
            return __Result;
         }
         
         // Otherwise the path counts if it is either a file or a directory.
         __Result = C_File_path.M_Exists(X_Path) || C_File_path.M_Directory_exists(X_Path);
      } else {
         // Paths starting with a backslash are judged by their file detail, and they exist only
         // when the Modified value exceeds 1.
         AL4_object.Object_assign_hard(ref L_fd, C_File_path.M_File_detail(X_Path).Obj);
         L_fd.Ref_dec_hard();
         __Result = ((C_File_path.St_file_detail) L_fd.Obj).f_Modified > 1;
      }
      
      } finally { L_fs.Ref_dec_hard(); L_fd.Discard_struct(); }return __Result;
      
   } 
   
}
}
