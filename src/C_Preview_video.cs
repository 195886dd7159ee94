/*
 * Builds a thumbnail for a video file by running ffmpeg in the background through a generated
 * batch script, then tiling the extracted frames into one bitmap. M_want_image writes a script in
 * the temp directory that grabs four frames at fixed offsets and then writes a .ok marker.
 * M_wait_images is polled until that marker appears; it then loads each frame, scales it to 256
 * pixels wide and draws it into F_Image, filling up to a 2x2 grid. The two methods share state on
 * the object: F_waiting marks a run in progress, F_pf holds the temp path prefix of the outputs,
 * F_ext holds the frame file type, and F_from_short_video selects early offsets. When a run yields
 * only one frame, M_wait_images starts M_want_image again with the short offsets. C_Preview_video
 * also carries the reflection tables, the factories and a NONE placeholder whose methods do
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using AL4;


namespace EvviTor
{
/// <summary>
/// Method table for the NONE and dummy placeholders set up in init_class_C_Preview_video. Its
/// overrides do nothing, so calling M_want_image or M_wait_images on a placeholder starts no script
/// and touches no files, and M_Ignore_size reports false.
/// </summary>
public class Noneclass_C_Preview_video : Methods_C_Preview_video //Prevents the NONE instance of being unlegaly instantiated
{
   public Noneclass_C_Preview_video( C_Preview_video obj_this ) : base(obj_this){}
   public override void Erase(){}
   public override bool M_Ignore_size(){ return false;}
   public override void M_want_image( double X_min_w, double X_min_h ){}
   public override void M_wait_images(){}
};

public class Methods_C_Preview_video : Methods_C_Preview_image
{
   /// <summary>
   /// Falls back to the shared NONE object when no instance is bound, so calls made before This_obj
   /// is set reach the no-op methods of Noneclass_C_Preview_video rather than a null.
   /// </summary>
   public new C_Preview_video THIS
   {
      get
      {
            if (This_obj == null) { return C_Preview_video.NoneObj_C_Preview_video; }
            return (C_Preview_video) This_obj;
      }
   }
   public Methods_C_Preview_video( C_Preview_video obj_this )
   {
      This_obj = obj_this;
   }
   /// <summary>
   /// This_obj stays unset here, so THIS resolves to the NONE object until a caller assigns it.
   /// </summary>
   public Methods_C_Preview_video()
   {
   }
   /// <summary>
   /// Always reports true for a video preview. Like M_want_image and M_wait_images, it guards a
   /// shared recursion counter: it throws past Max_recursion_deep, increments on entry and
   /// decrements in finally. A caught overflow goes to Any_exception and is rethrown unless this is
   /// the outermost call, which returns a default instead.
   /// </summary>
   public override bool M_Ignore_size()
   {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      bool Funcret = false;
      try
      {
         Funcret = true;
      return Funcret;
      }
      catch (TooDeepRecursionException E)
      {
         AL4_system.Any_exception(E);
         if (AL4_system.Recursion_counter > 1) throw; 
         return false;
      }
      finally {AL4_system.Recursion_counter--;}
   }
   public override void M_want_image( double X_min_w, double X_min_h )
   {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      Ref_obj C_appl = C_Config.NoneObj_C_Config.hard_link;
      string F_exe = "";
      string F_out_dir = "";
      DynAStr Qcmd = new DynAStr();
      long i_37 = 0;
      Ref_obj X_random = C_Random_soft.NoneObj_C_Random_soft.hard_link;
      Ref_obj X_now = C_Date_time.St_date_time.New();
      Ref_obj Xp_seed = C_Random_soft.St_seed.New();
      string F_pfc = "";
      string F_run_cmd = "";
      Ref_obj X_f = C_Text_file.NoneObj_C_Text_file.hard_link;
      bool La_stup = false;
      try
      {
         if (!(AL4_system.Is_none(THIS.F_Image))) { return;} 
         // A run is already in flight, so this call polls for its output instead of starting a
         // second script.
         if (THIS.F_waiting) 
         {
            THIS.Do.M_wait_images();
            return;
         }
         // This is set before the checks below, so an early return leaves F_waiting true. Later
         // calls then take the polling branch instead of retrying.
         THIS.Write.F_waiting = true;
         // On Linux the frames are written as JPEG, which M_wait_images loads through C_Jpeg. On
         // other platforms the .bmp default from Do_init_fields_simple stays.
         if ("linux".Length > 0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0) THIS.Write.F_ext = ".jpg";
         AL4_object.Object_assign_hard(ref C_appl,C_Config.M_New_read_config(((C_Color_commander) THIS.F_Main_.Obj).Do.M_App(), 0, "FFMPEG").Obj);
         C_appl.Ref_dec_hard();
         F_exe = ((C_Config) C_appl.Obj).Do.M_Str("FFMpeg");
         // An empty FFMpeg setting falls back to ffmpeg.exe, and that path must exist for the run
         // to go on.
         if ("".Equals(F_exe)) F_exe = "ffmpeg.exe";
         if (!(C_File_path.M_Exists(F_exe))) { return;} 
         // A quote or line break in the video path would end the quoted argument or the script
         // line, so such paths get no preview.
         if (THIS.F_Path.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0) { return;} 
         F_out_dir = C_System_functions.M_Get_temp_dir();
         // Command 0 seeks to 15 seconds, keeps one frame and overwrites any existing output. The
         // output path is left with an open quote so the file name can be appended once the prefix
         // is chosen.
         Qcmd.Add("\"" + F_exe + "\"" + " -ss 00:00:15 -i " + "\"" + M_batch_literal(THIS.F_Path) + "\"");
         Qcmd.set_str(Qcmd.Count - 1, Qcmd.get_str(Qcmd.Count - 1) + " -vframes 1 -y " + "\"" + F_out_dir);
         // These are copies of command 0 with the time changed: replacing 00:15 inside -ss
         // 00:00:15 gives 00:01:30, then 00:03:00 and 00:05:00.
         Qcmd.Add(C_String_functions.M_Replace(Qcmd.get_str(0), "00:15", "01:30"));
         Qcmd.Add(C_String_functions.M_Replace(Qcmd.get_str(0), "00:15", "03:00"));
         Qcmd.Add(C_String_functions.M_Replace(Qcmd.get_str(0), "00:15", "05:00"));
         // For short videos the four offsets become 1, 5, 10 and 15 seconds. Each replacement
         // matches the offset that its command currently holds.
         if (THIS.F_from_short_video)
         {
            Qcmd.set_str(0, C_String_functions.M_Replace(Qcmd.get_str(0), "00:15", "00:01"));
            Qcmd.set_str(1, C_String_functions.M_Replace(Qcmd.get_str(1), "01:30", "00:05"));
            Qcmd.set_str(2, C_String_functions.M_Replace(Qcmd.get_str(2), "03:00", "00:10"));
            Qcmd.set_str(3, C_String_functions.M_Replace(Qcmd.get_str(3), "05:00", "00:15"));
         }
         // Tries up to 1000 random prefixes and takes the first whose frame 1 file is not yet in
         // the temp directory. If every try is taken, no script is started and F_waiting stays
         // set.
         for (i_37 = 1; i_37 <= 1000; i_37++)
         {
            AL4_object.Object_assign_hard(ref X_random,C_Random_soft.New().Obj);
            ((C_Random_soft) X_random.Obj).Do.CONSTRUCT(); 
            AL4_object.Object_assign_hard(ref Xp_seed,C_Random_soft.St_seed.New().Obj);
            // The seed combines the current time with a fresh unique value, so each try draws its
            // own prefix even within the same time unit.
            AL4_object.Object_assign_hard(ref X_now,C_Date_time.M_Now().Obj);
            X_now.Ref_dec_hard();
            ((C_Random_soft.St_seed) Xp_seed.Obj.write).f_Low = (long) Math.Truncate(C_Date_time.M_DT(X_now)) + (Guid.NewGuid().GetHashCode() & 0x7FFFFFFF);
            ((C_Random_soft) X_random.Obj).Do.M_Set_seed(Xp_seed);
            // The prefix is CC_ plus the value from M_Next(1000000), formatted by M_S0 with width
            // 6.
            F_pfc = "CC_" + C_String_functions.M_S0(((C_Random_soft) X_random.Obj).Do.M_Next(1000000), 6);
            if (C_File_path.M_Exists(F_out_dir + F_pfc + "_1" + THIS.F_ext)) continue;
            // Each command is closed with its own output name and closing quote, so the frames
            // land in prefix_1 to prefix_4 with F_ext appended.
            Qcmd.set_str(0, Qcmd.get_str(0) + F_pfc + "_1" + THIS.F_ext + "\"");
            Qcmd.set_str(1, Qcmd.get_str(1) + F_pfc + "_2" + THIS.F_ext + "\"");
            Qcmd.set_str(2, Qcmd.get_str(2) + F_pfc + "_3" + THIS.F_ext + "\"");
            Qcmd.set_str(3, Qcmd.get_str(3) + F_pfc + "_4" + THIS.F_ext + "\"");
            F_run_cmd = F_pfc + ".cmd";
            // The script runs its lines in order, so the .ok marker appears only after all four
            // ffmpeg commands have returned, and M_wait_images treats it as the completion signal.
            // The final line deletes the script itself.
            Qcmd.Add("echo 'ok'> " + "\"" + F_out_dir + F_pfc + ".ok" + "\"");
            Qcmd.Add("del /s " + "\"" + F_out_dir + F_run_cmd + "\"");
            AL4_object.Object_assign_hard(ref X_f,C_Text_file.New().Obj);
            ((C_Text_file) X_f.Obj.write).F_Path = F_out_dir + F_run_cmd;
            ((C_Text_file) X_f.Obj.write).F_Encoding = 2;
            // Platform strings containing linux or fpc skip the chcp line. On other platforms,
            // chcp 65001 switches the console to the UTF-8 code page before the commands run, so
            // paths in the saved script are read as UTF-8.
            La_stup = "linux".Length > 0 && !(C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") < 0);
            La_stup = La_stup || "fpc".Length > 0 && !(C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("fpc") < 0);
            if (!(La_stup)) { Qcmd.Insert(0, "chcp 65001");}
            ((C_Text_file) X_f.Obj).Do.M_Save(Qcmd);
            // The script runs detached and this method does not wait for it. The M_wait_images
            // call below returns at once unless the marker already exists.
            C_System_functions.M_Start_program_hidden(F_out_dir + F_run_cmd, "");
            // F_pf is the full temp path plus the prefix, without a suffix, and M_wait_images
            // builds every file name from it.
            THIS.Write.F_pf = F_out_dir + F_pfc;
            THIS.Do.M_wait_images();
            return;
         }
      }
      catch (System.OutOfMemoryException E)
      {
         AL4_system.Any_exception(E);
         if (AL4_system.Recursion_counter > 1) throw; 
         return;
      }
      catch (TooDeepRecursionException E)
      {
         AL4_system.Any_exception(E);
         if (AL4_system.Recursion_counter > 1) throw; 
         return;
      }
      finally
      {
         // Releases the helper references and clears the command list on every exit path,
         // including the early returns.
         AL4_system.Recursion_counter--;
         C_appl.Ref_dec_hard();
         Qcmd.Clear();
         X_random.Ref_dec_hard();
         X_now.Discard_struct();
         Xp_seed.Discard_struct();
         X_f.Ref_dec_hard();
      }
   }
   /// <summary>
   /// Doubles percent signs so cmd does not expand them as variables inside the batch script. For
   /// example, a%20b becomes a%%20b.
   /// </summary>
   private static string M_batch_literal( string X_s )
   {
      return X_s.Replace("%", "%%");
   }
   /// <summary>
   /// Polled until the .ok marker exists. On the first pass that finds it, this method builds
   /// F_Image from the frames and deletes each frame file it reads.
   /// </summary>
   public virtual void M_wait_images()
   {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      bool Ok = false;
      long i_38 = 0;
      Ref_obj X_b = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      double X_aspect = 0;
      Ref_obj X_w = C_Geometry.St_rect.New();
      long xp1 = 0;
      long yp1 = 0;
      Ref_obj X_cnv = C_Canvas.NoneObj_C_Canvas.hard_link;
      try
      {
         // No marker means the script has not finished or never ran, so the method returns and
         // waits for the next poll.
         if (!(C_File_path.M_Exists(THIS.F_pf + ".ok"))) { return;} 
         Ok = true;
         if (Ok) 
         {
            // The marker is removed before the frames are read, so each run's marker is consumed
            // once.
            C_File_path.M_Delete_file(THIS.F_pf + ".ok");
         }
         for (i_38 = 1; i_38 <= 4; i_38++)
         {
            if (".jpg".Equals(THIS.F_ext)) 
            {
               AL4_object.Object_assign_hard(ref X_b,C_Jpeg.M_From_file(THIS.F_pf + "_" + AL4_system.Str(i_38) + THIS.F_ext, 0).Obj);
               X_b.Ref_dec_hard();
            }
            else
            {
               AL4_object.Object_assign_hard(ref X_b,C_Bmp.M_From_file(THIS.F_pf + "_" + AL4_system.Str(i_38) + THIS.F_ext).Obj);
               X_b.Ref_dec_hard();
            }
            // The aspect is height over width, with the width clamped to at least 1 to avoid
            // dividing by zero. A 1920x1080 frame gives 0.5625, so its tile is 256 by 144.
            X_aspect = AL4_system.Safe_div(((C_Bitmap) X_b.Obj).F_Height * 1.0, C_Sorting.M_Max1(((C_Bitmap) X_b.Obj).F_Width, 1));
            AL4_object.Object_assign_hard(ref X_w,C_Geometry.St_rect.New().Obj);
            ((C_Geometry.St_rect) X_w.Obj.write).f_Width = 256;
            ((C_Geometry.St_rect) X_w.Obj.write).f_Height = (long) Math.Truncate(256.0 * X_aspect);
            // The target bitmap is created once, while frame 1 is handled, and its size depends on
            // how many frame files exist.
            if (i_38 == 1 && AL4_system.Is_none(THIS.F_Image)) 
            {
               // Only frame 1 exists and the short offsets have not been tried yet. F_waiting is
               // cleared and frame 1 deleted, so the M_want_image call can start a new script with
               // a new F_pf, and this pass ends.
               if (!(C_File_path.M_Exists(THIS.F_pf + "_2" + THIS.F_ext)) && !(THIS.F_from_short_video)) 
               {
                  THIS.Write.F_from_short_video = true;
                  THIS.Write.F_waiting = false;
                  C_File_path.M_Delete_file(THIS.F_pf + "_1" + THIS.F_ext);
                  THIS.Do.M_want_image(512, 256);
                  return;
               }
               // The canvas size depends on the frame count and uses the tile from frame 1: one
               // frame gives 256 x h, two give 512 x h, and three or four give 512 x 2h. With h =
               // 144, the full grid is 512 x 288.
               if (!(C_File_path.M_Exists(THIS.F_pf + "_2" + THIS.F_ext))) 
               {
                  xp1 = (long) Math.Truncate(((C_Geometry.St_rect) X_w.Obj).f_Width);
                  yp1 = (long) Math.Truncate(((C_Geometry.St_rect) X_w.Obj).f_Height);
               }
               else if (!(C_File_path.M_Exists(THIS.F_pf + "_3" + THIS.F_ext))) 
               {
                  xp1 = (long) Math.Truncate(((C_Geometry.St_rect) X_w.Obj).f_Width) * 2;
                  yp1 = (long) Math.Truncate(((C_Geometry.St_rect) X_w.Obj).f_Height);
               }
               else
               {
                  xp1 = (long) Math.Truncate(((C_Geometry.St_rect) X_w.Obj).f_Width) * 2;
                  yp1 = (long) Math.Truncate(((C_Geometry.St_rect) X_w.Obj).f_Height) * 2;
               }
               AL4_object.Object_assign_hard(ref THIS.Write.F_Image,C_Bitmap.M_New_bitmap(xp1, yp1, 0).Obj);
               THIS.F_Image.Ref_dec_hard();
            }
            // The frame file is deleted right after loading, before the tile is drawn.
            C_File_path.M_Delete_file(THIS.F_pf + "_" + AL4_system.Str(i_38) + THIS.F_ext);
            // Places the tiles in a 2x2 grid: frame 1 keeps the rect's initial location, frame 2
            // goes to x 256, frame 3 to (0, h) and frame 4 to (256, h).
            switch (i_38)
            {
               case 2: 
                  ((C_Geometry.St_point) ((C_Geometry.St_rect) X_w.Obj).f_Loc.Obj.write).f_X = 256;
                  break;
               case 3: 
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) X_w.Obj.write).f_Loc,C_Geometry.M_Pt(0, ((C_Geometry.St_rect) X_w.Obj).f_Height).Obj);
                  ((C_Geometry.St_rect) X_w.Obj).f_Loc.Ref_dec_hard();
                  break;
               case 4: 
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) X_w.Obj.write).f_Loc,C_Geometry.M_Pt(256, ((C_Geometry.St_rect) X_w.Obj).f_Height).Obj);
                  ((C_Geometry.St_rect) X_w.Obj).f_Loc.Ref_dec_hard();
                  break;
            }
            AL4_object.Object_assign_hard(ref X_cnv,((C_Bitmap) THIS.F_Image.Obj).Do.M_Canvas().Obj);
            X_cnv.Ref_dec_hard();
            ((C_Canvas) X_cnv.Obj.write).F_Units = 1;
            ((C_Bitmap) X_b.Obj).Do.M_Stretch_draw(X_cnv, X_w);
         }
         // Cleared after the four frames have been drawn, which ends the run, so a later
         // M_want_image call sees F_Image set and returns.
         THIS.Write.F_waiting = false;
      }
      catch (TooDeepRecursionException E)
      {
         AL4_system.Any_exception(E);
         if (AL4_system.Recursion_counter > 1) throw; 
         return;
      }
      finally
      {
         AL4_system.Recursion_counter--;
         X_b.Ref_dec_hard();
         X_w.Discard_struct();
         X_cnv.Ref_dec_hard();
      }
   }
};

/// <summary>
/// Video preview object. It holds the state that M_want_image and M_wait_images share, the
/// reflection tables for its 17 indexed fields (inherited and own), and the factory methods.
/// </summary>
public class C_Preview_video : C_Preview_image
{
   public new static int First_localize_item_C_Preview_video = 0;
   public static C_Preview_video NoneObj_C_Preview_video;
   public static C_Preview_video DummyObj_C_Preview_video;

   /// <summary>
   /// Temp path plus random prefix of the current run's output files, without a suffix.
   /// </summary>
   public string F_pf = "";
   /// <summary>
   /// True from the start of a run until its frames are drawn or a short-video restart clears it.
   /// </summary>
   public bool F_waiting;
   /// <summary>
   /// Extension of the frame files: .bmp by default and .jpg on Linux. M_wait_images picks the
   /// loader from it.
   /// </summary>
   public string F_ext = "";
   /// <summary>
   /// Set after a run produced only one frame, so the next run uses offsets of 1 to 15 seconds and
   /// no further restart happens.
   /// </summary>
   public bool F_from_short_video;
   public C_Preview_video() : base()
   {
      DO = new Methods_C_Preview_video(this);
   }
   public static FixAStr DATA = new FixAStr(
      "");
   /// <summary>
   /// Fields are addressed by index 0 to 16. The names, the info codes and the typed getters and
   /// setters below all share this numbering, so adding a field means updating every switch.
   /// </summary>
   public override int RTTI_object_type() { return 35;}
   public override int RTTI_object_field_count() { return 17;}
   public override string RTTI_object_field_name( int index )
   {
      switch (index)
      {
         case 0: return "Main_";
         case 1: return "Path";
         case 2: return "Area";
         case 3: return "Duration";
         case 4: return "Is_preparing";
         case 5: return "Last_time";
         case 6: return "Modified";
         case 7: return "Size";
         case 8: return "Loaded";
         case 9: return "DATA";
         case 10: return "Image";
         case 11: return "DATA";
         case 12: return "waiting";
         case 13: return "from_short_video";
         case 14: return "pf";
         case 15: return "ext";
         case 16: return "DATA";
         default: return "";
      }
   }
   /// <summary>
   /// Returns a per-field code chosen by What. Entries 9, 11 and 16 report DATA.Count for What 4,
   /// and fields 12 to 15 return 0 for What 3 where the others return 1.
   /// </summary>
   public override int RTTI_object_info_field( int index, int What )
   {
      switch (index)
      {
         case 0: switch (What)
         {
            case 0: return 6;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 1: switch (What)
         {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 2: switch (What)
         {
            case 0: return 263;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 3: switch (What)
         {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 4: switch (What)
         {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 5: switch (What)
         {
            case 0: return 221;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 6: switch (What)
         {
            case 0: return 221;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 7: switch (What)
         {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 8: switch (What)
         {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 9: switch (What)
         {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
            default: return 0;
         }
         case 10: switch (What)
         {
            case 0: return 99;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
            default: return 0;
         }
         case 11: switch (What)
         {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
            default: return 0;
         }
         case 12: switch (What)
         {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            default: return 0;
         }
         case 13: switch (What)
         {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            default: return 0;
         }
         case 14: switch (What)
         {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            default: return 0;
         }
         case 15: switch (What)
         {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
            default: return 0;
         }
         case 16: switch (What)
         {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
            default: return 0;
         }
         default: return 0;
      }
   }
   /// <summary>
   /// Only Path, pf and ext are exposed as strings; any other index yields an empty string.
   /// </summary>
   public override string RTTI_object_get_string( int index, int Index_in_array )
   {
      switch (index)
      {
         case 0: return "";
         case 1: return this.F_Path;
         case 2: return "";
         case 3: return "";
         case 4: return "";
         case 5: return "";
         case 6: return "";
         case 7: return "";
         case 8: return "";
         case 9: return "";
         case 10: return "";
         case 11: return "";
         case 12: return "";
         case 13: return "";
         case 14: return this.F_pf;
         case 15: return this.F_ext;
         case 16: return "";
         default: return "";
      }
   }
   /// <summary>
   /// Returns true only when the index names a bool field it wrote: Is_preparing, Loaded, waiting
   /// or from_short_video. A false result leaves the object unchanged.
   /// </summary>
   public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array )
   {
      switch (index)
      {
         case 0: return  false;
         case 1: return  false;
         case 2: return  false;
         case 3: return  false;
         case 4: this.F_Is_preparing = Value; return true;
         case 5: return  false;
         case 6: return  false;
         case 7: return  false;
         case 8: this.F_Loaded = Value; return true;
         case 9: return  false;
         case 10: return  false;
         case 11: return  false;
         case 12: this.F_waiting = Value; return true;
         case 13: this.F_from_short_video = Value; return true;
         case 14: return  false;
         case 15: return  false;
         case 16: return  false;
         default: return false;
      }
   }
   /// <summary>
   /// No field accepts an integer, so every index returns false.
   /// </summary>
   public override bool RTTI_object_set_int( int index, long Value, int Index_in_array )
   {
      switch (index)
      {
         case 0: return  false;
         case 1: return  false;
         case 2: return  false;
         case 3: return  false;
         case 4: return  false;
         case 5: return  false;
         case 6: return  false;
         case 7: return  false;
         case 8: return  false;
         case 9: return  false;
         case 10: return  false;
         case 11: return  false;
         case 12: return  false;
         case 13: return  false;
         case 14: return  false;
         case 15: return  false;
         case 16: return  false;
         default: return false;
      }
   }
   /// <summary>
   /// Only Duration and Size accept real values.
   /// </summary>
   public override bool RTTI_object_set_real( int index, double Value, int Index_in_array )
   {
      switch (index)
      {
         case 0: return  false;
         case 1: return  false;
         case 2: return  false;
         case 3: this.F_Duration = Value; return true;
         case 4: return  false;
         case 5: return  false;
         case 6: return  false;
         case 7: this.F_Size = Value; return true;
         case 8: return  false;
         case 9: return  false;
         case 10: return  false;
         case 11: return  false;
         case 12: return  false;
         case 13: return  false;
         case 14: return  false;
         case 15: return  false;
         case 16: return  false;
         default: return false;
      }
   }
   /// <summary>
   /// Only Path, pf and ext accept strings, and any index outside the switch falls through to
   /// false.
   /// </summary>
   public override bool RTTI_object_set_string( int index, string Value, int Index_in_array )
   {
      switch (index)
      {
         case 0: return  false;
         case 1: 
            this.F_Path = Value;
            return true;
         case 2: return  false;
         case 3: return  false;
         case 4: return  false;
         case 5: return  false;
         case 6: return  false;
         case 7: return  false;
         case 8: return  false;
         case 9: return  false;
         case 10: return  false;
         case 11: return  false;
         case 12: return  false;
         case 13: return  false;
         case 14: 
            this.F_pf = Value;
            return true;
         case 15: 
            this.F_ext = Value;
            return true;
         case 16: return  false;
      }
      return false;
   }
   /// <summary>
   /// Returns whatever is stored in write. For the NONE object, init_class_C_Preview_video points
   /// write at the dummy, so writes through Write land on the dummy and not on NONE.
   /// </summary>
   public new C_Preview_video Write
   {
      get
      {
         return (C_Preview_video) write;
      }
      set {write = value;}
   }
   /// <summary>
   /// Builds a live instance, with the hard link returned to the caller and the methods object
   /// addressing the instance through its weak link. Both field initialisers then run, so no
   /// reference field is left null.
   /// </summary>
   public static Ref_obj New()
   {
      C_Preview_video Result = new C_Preview_video();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }
   /// <summary>
   /// Scalar defaults; F_ext starts as .bmp and is switched to .jpg on Linux by M_want_image.
   /// </summary>
   public static void Do_init_fields_simple( C_Preview_video Result )
   {
      Result.F_Path = "";
      Result.F_Duration = 0;
      Result.F_Is_preparing = false;
      Result.F_Size = 0;
      Result.F_Loaded = false;
      Result.F_waiting = false;
      Result.F_from_short_video = false;
      Result.F_pf = "";
      Result.F_ext = ".bmp";
   }
   /// <summary>
   /// Reference fields start as the NONE objects of their types or as fresh structs, never as null.
   /// </summary>
   public static void Do_init_fields_not_simple( C_Preview_video Result )
   {
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      Result.F_Area = C_Geometry.St_rect.New();
      Result.F_Last_time = C_Date_time.St_date_time.New();
      Result.F_Modified = C_Date_time.St_date_time.New();
      Result.F_Image = C_Bitmap.NoneObj_C_Bitmap.hard_link;
   }
   /// <summary>
   /// Creates the object without initialising its fields. init_class_C_Preview_video uses it for
   /// the NONE and dummy placeholders.
   /// </summary>
   public static Ref_obj New_nofields()
   {
      C_Preview_video Result = new C_Preview_video();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
   }
   public static Ref_obj New_owned( AL4.Ref_obj owner )
   {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
   }
   /// <summary>
   /// Must run before THIS can fall back to NoneObj_C_Preview_video. The NONE object gets a
   /// reference count of -1 and the NONE flag, its writes are redirected to the dummy, and both
   /// placeholders get the no-op Noneclass methods.
   /// </summary>
   public static void init_class_C_Preview_video()
   {
      NoneObj_C_Preview_video = (C_Preview_video) New_nofields().Obj;
      NoneObj_C_Preview_video.hard_link.Count = -1;
      NoneObj_C_Preview_video.Is_NONE_object = true;
      DummyObj_C_Preview_video = (C_Preview_video) New_nofields().Obj;
      NoneObj_C_Preview_video.write = DummyObj_C_Preview_video;
      NoneObj_C_Preview_video.DO = new Noneclass_C_Preview_video(NoneObj_C_Preview_video);
      DummyObj_C_Preview_video.DO = new Noneclass_C_Preview_video(DummyObj_C_Preview_video);
   }
   /// <summary>
   /// Links this class's NONE handling to the parent class's NONE object.
   /// </summary>
   public override AL4.AL4_object NONE_base_obj()
   {
      return C_Preview_image.NoneObj_C_Preview_image;
   }
   /// <summary>
   /// Hands out the hard link of this class's own NONE placeholder.
   /// </summary>
   public override AL4.Ref_obj NONE_obj_instance()
   {
      return NoneObj_C_Preview_video.hard_link;
   }
   public new Methods_C_Preview_video Do
   {
      get
      {
         return (Methods_C_Preview_video) DO;
      }
   }
};

}
