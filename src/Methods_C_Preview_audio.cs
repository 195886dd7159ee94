using System;
using System.IO;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// The audio preview: plays the previewed file through the player of C_System_functions
  /// (M_Play_audiofile: 0 play, 1 pause, 2 resume at a position, 3 stop, 4 position, 5 length,
  /// 6 volume; positions in milliseconds), shows its tag, a progress bar and the PREV, NEXT and
  /// STOP buttons, and goes on to the next track of the folder. The main window knows the one file
  /// playing (F_Audio_file) and its temporary copy (F_Temp_audio_file); the session keeps the file
  /// and the position under "Player", where the start-up resumes it.
  /// </summary>
  public class Methods_C_Preview_audio : Methods_C_Preview
  {
    public new C_Preview_audio THIS { get { if (This_obj == null) return C_Preview_audio.NoneObj_C_Preview_audio; return (C_Preview_audio)This_obj; } }
    public Methods_C_Preview_audio(C_Preview_audio obj_this) : base(obj_this) { }
    public Methods_C_Preview_audio() : base() { }

    C_Color_commander Main { get { return (C_Color_commander)THIS.F_Main_.Obj; } }

    // The extensions the player is asked to play when the next or previous track is looked for.
    static readonly string[] Audio_ext = { "mp3", "wav", "wma", "ogg", "oga", "flac", "m4a", "aac", "mid", "midi", "opus", "ape" };

    /// <summary>
    /// Reads the 128-byte tag at the end of the file ("TAG", title, artist, album, year, comment,
    /// genre) into F_Tag, and the genre table into F_Table_genres.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
      C_Preview_audio W = (C_Preview_audio)THIS.write;
      W.F_Tag.Clear();
      W.F_Table_genres.Clear();
      for (int I = 0; I < C_Preview_audio.DATA.Count; I++) W.F_Table_genres.Add(C_Preview_audio.DATA.get_str(I));
      try
      {
        using (FileStream S = new FileStream(THIS.F_Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          W.F_Size = S.Length;
          if (S.Length >= 128)
          {
            byte[] B = new byte[128];
            S.Seek(-128, SeekOrigin.End);
            if (S.Read(B, 0, 128) == 128 && B[0] == 'T' && B[1] == 'A' && B[2] == 'G')
              foreach (byte X in B) W.F_Tag.Add(X);
          }
        }
      }
      catch (Exception) { }
      W.F_Loaded = true;
    }

    public override void DESTRUCT()
    {
      try
      {
        if (M_playing_audio()) M_Stop();
      }
      finally
      {
        base.DESTRUCT();
      }
    }

    /// <summary>The audio preview draws in whatever area it gets.</summary>
    public override bool M_Ignore_size()
    {
      return true;
    }

    /// <summary>True when this preview's file is the one the main window plays.</summary>
    public virtual bool M_playing_audio()
    {
      return !"".Equals(THIS.F_Path) && THIS.F_Path.Equals(Main.F_Audio_file);
    }

    public virtual void M_set_playing(bool X_value)
    {
      ((C_Color_commander)THIS.F_Main_.Obj.write).F_Audio_file = X_value ? THIS.F_Path : "";
    }

    /// <summary>The position in milliseconds: the player's while playing, else the one kept.</summary>
    public virtual double M_Current_pos()
    {
      if (!M_playing_audio()) return THIS.F_current_p;
      return C_System_functions.M_Play_audiofile(M_source_file(THIS.F_Path), 4, 0);
    }

    public virtual bool M_Is_playing()
    {
      return M_playing_audio();
    }

    /// <summary>
    /// Plays the file, from the kept position when there is one; every other preview falls
    /// silent first. The track is noted as played, and the session keeps file and position.
    /// </summary>
    public virtual void M_Play()
    {
      if (M_playing_audio()) return;
      Main.Do.M_Silent_all_except(THIS.hard_link);
      string Src = M_source_file(THIS.F_Path);
      if ("".Equals(Src)) return;
      M_set_playing(true);
      if (THIS.F_current_p > 0)
        C_System_functions.M_Play_audiofile(Src, 2, THIS.F_current_p);
      else
        C_System_functions.M_Play_audiofile(Src, 0, -1);
      M_Apply_volume();
      if (Main.F_Tracks_played.IndexOf(THIS.F_Path) < 0) ((C_Color_commander)THIS.F_Main_.Obj.write).F_Tracks_played.Add(THIS.F_Path);
      AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_Time_start_playing, C_Date_time.M_Now().Obj);
      THIS.F_Time_start_playing.Ref_dec_hard();
      if (THIS.F_Duration <= 0) ((C_Preview_audio)THIS.write).F_Duration = C_System_functions.M_Play_audiofile(Src, 5, 0);
      M_save_player();
      M_Invalidate();
    }

    /// <summary>Pauses, keeping the position to go on from.</summary>
    public virtual void M_Pause()
    {
      if (!M_playing_audio()) return;
      ((C_Preview_audio)THIS.write).F_current_p = M_Current_pos();
      C_System_functions.M_Play_audiofile(M_source_file(THIS.F_Path), 1, 0);
      M_set_playing(false);
      M_save_player();
      M_Invalidate();
    }

    /// <summary>Stops and closes the file; the next play starts from the beginning.</summary>
    public virtual void M_Stop()
    {
      C_System_functions.M_Play_audiofile(M_source_file(THIS.F_Path), 3, 0);
      if (M_playing_audio()) M_set_playing(false);
      ((C_Preview_audio)THIS.write).F_current_p = 0;
      M_remove_temp_file();
      M_Invalidate();
    }

    /// <summary>Goes to X_New_pos milliseconds; a playing file goes on playing from there.</summary>
    public virtual void M_Play_from(double X_New_pos)
    {
      ((C_Preview_audio)THIS.write).F_current_p = X_New_pos < 0 ? 0 : X_New_pos;
      if (M_playing_audio())
        C_System_functions.M_Play_audiofile(M_source_file(THIS.F_Path), 2, THIS.F_current_p);
      M_Invalidate();
    }

    public virtual void M_play_stop()
    {
      if (M_Is_playing()) M_Pause(); else M_Play();
    }

    /// <summary>Gives the player the main window's volume.</summary>
    public virtual void M_Apply_volume()
    {
      if (M_playing_audio())
        C_System_functions.M_Play_audiofile(M_source_file(THIS.F_Path), 6, Main.F_Current_volume);
    }

    /// <summary>
    /// Sets the volume from the mouse on the volume strip (the right tenth of the progress bar's
    /// line): bottom 0, top 100.
    /// </summary>
    public virtual void M_change_volume()
    {
      Ref_obj Strip = Part_rect(4);
      double H = ((C_Geometry.St_rect)Strip.Obj).f_Height;
      if (H <= 0) return;
      double V = 100.0 * (C_Geometry.M_Bottom(Strip) - ((C_Geometry.St_point)THIS.F_last_mouse_pos.Obj).f_Y) / H;
      ((C_Color_commander)THIS.F_Main_.Obj.write).F_Current_volume = Math.Max(0, Math.Min(100, V));
      M_Apply_volume();
      M_Invalidate();
    }

    /// <summary>Moves the position to where the mouse is on the progress bar.</summary>
    public virtual void M_reposition_audio()
    {
      Ref_obj Bar = Part_rect(3);
      double W = ((C_Geometry.St_rect)Bar.Obj).f_Width;
      if (W <= 0 || THIS.F_Duration <= 0) return;
      double F = (((C_Geometry.St_point)THIS.F_last_mouse_pos.Obj).f_X - C_Geometry.M_Left(Bar)) / W;
      M_Play_from(THIS.F_Duration * Math.Max(0, Math.Min(1, F)));
    }

    /// <summary>
    /// The name handed to the player for X_path: its temporary copy when it has one, quoted when
    /// it holds a space.
    /// </summary>
    public virtual string M_source_file(string X_path)
    {
      if ("".Equals(X_path)) return "";
      string P = X_path;
      if (X_path.Equals(THIS.F_Path) && !"".Equals(Main.F_Temp_audio_file) && File.Exists(Main.F_Temp_audio_file)) P = Main.F_Temp_audio_file;
      return P.IndexOf(' ') >= 0 ? "\"" + P + "\"" : P;
    }

    /// <summary>
    /// Copies the file to the temporary folder, for a player that cannot open it where it is (a
    /// name outside plain ASCII); the main window keeps the copy's name until M_remove_temp_file.
    /// </summary>
    public virtual string M_make_temp_copy()
    {
      M_remove_temp_file();
      try
      {
        string T = Path.Combine(Path.GetTempPath(), "cc_audio_" + DateTime.Now.Ticks + Path.GetExtension(THIS.F_Path));
        File.Copy(THIS.F_Path, T, true);
        ((C_Color_commander)THIS.F_Main_.Obj.write).F_Temp_audio_file = T;
        return T;
      }
      catch (Exception) { return ""; }
    }

    public virtual void M_remove_temp_file()
    {
      string T = Main.F_Temp_audio_file;
      if ("".Equals(T ?? "")) return;
      try { if (File.Exists(T)) File.Delete(T); } catch (Exception) { }
      ((C_Color_commander)THIS.F_Main_.Obj.write).F_Temp_audio_file = "";
    }

    // The places of the preview's parts inside F_Area: 0 PREV, 1 NEXT, 2 STOP (the buttons of
    // Names_E_control_button, in a row at the bottom), 3 the progress bar above them and 4 the
    // volume strip at its right.
    Ref_obj Part_rect(int X_Part)
    {
      double L = C_Geometry.M_Left(THIS.F_Area), T = C_Geometry.M_Top(THIS.F_Area);
      double W = ((C_Geometry.St_rect)THIS.F_Area.Obj).f_Width, H = ((C_Geometry.St_rect)THIS.F_Area.Obj).f_Height;
      double Bh = Math.Min(30, H / 4);
      Ref_obj R = C_Geometry.St_rect.New();
      C_Geometry.St_rect Rw = (C_Geometry.St_rect)R.Obj;
      double X, Y, Rwid, Rh;
      if (X_Part <= 2) { Rwid = W / 3; Rh = Bh; X = L + X_Part * Rwid; Y = T + H - Bh; }
      else if (X_Part == 3) { Rwid = W * 0.9 - 4; Rh = Bh / 2; X = L; Y = T + H - Bh * 2; }
      else { Rwid = W * 0.1; Rh = Bh * 1.5; X = L + W * 0.9; Y = T + H - Bh * 2.5; }
      AL4_object.Object_assign_hard(ref Rw.f_Loc, C_Geometry.M_Pt(X, Y).Obj);
      Rw.f_Loc.Ref_dec_hard();
      Rw.f_Width = Math.Max(0, Rwid);
      Rw.f_Height = Math.Max(0, Rh);
      return R;
    }

    string Tag_text(int X_From, int X_Len)
    {
      if (THIS.F_Tag.Count < 128) return "";
      System.Text.StringBuilder S = new System.Text.StringBuilder();
      for (int I = X_From; I < X_From + X_Len; I++)
      {
        byte B = THIS.F_Tag.get_byte(I);
        if (B == 0) break;
        S.Append((char)B);
      }
      return S.ToString().Trim();
    }

    /// <summary>
    /// Draws the file name, its tag, the progress bar with the time, the volume strip and the
    /// three buttons into X_C (a C_Canvas); X_Dest is the area, which also becomes F_Area.
    /// </summary>
    public override void M_Paint(Ref_obj X_C, Ref_obj X_Dest)
    {
      C_Canvas Cv = (C_Canvas)X_C.Obj;
      AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_Area, ((Structure_any)X_Dest.Obj).Clone().Obj);
      THIS.F_Area.Ref_dec_hard();
      long Fore = Cv.F_Foreground, Back = Cv.F_Background;
      try
      {
        double L = C_Geometry.M_Left(X_Dest) + 4, T = C_Geometry.M_Top(X_Dest) + 4;
        Cv.Do.M_Text(C_Geometry.M_Pt(L, T), C_File_path.M_Extract_file_name(THIS.F_Path));
        double Y = T + 24;
        if (THIS.F_Tag.Count >= 128)
        {
          string[] Labels = { "Title", "Artist", "Album", "Year", "Comment" };
          int[] From = { 3, 33, 63, 93, 97 }, Len = { 30, 30, 30, 4, 30 };
          for (int I = 0; I < Labels.Length; I++, Y += 20)
            C_Preview_audio.M_out_tag(X_C, C_Geometry.M_Pt(L, Y), Labels[I], Tag_text(From[I], Len[I]));
          int G = THIS.F_Tag.get_byte(127);
          if (G + 1 < THIS.F_Table_genres.Count)
          {
            string Genre = THIS.F_Table_genres.get_str(G + 1);
            C_Preview_audio.M_out_tag(X_C, C_Geometry.M_Pt(L, Y), "Genre", Genre.Substring(Genre.IndexOf('\t') + 1));
          }
        }
        Ref_obj Bar = Part_rect(3);
        Cv.F_Background = C_Canvas.M_Mix(Back, Fore);
        Cv.Do.M_Rect(Bar);
        double Pos = M_Current_pos();
        if (THIS.F_Duration > 0)
        {
          Ref_obj Done = ((Structure_any)Bar.Obj).Clone();
          ((C_Geometry.St_rect)Done.Obj).f_Width = ((C_Geometry.St_rect)Bar.Obj).f_Width * Math.Min(1, Pos / THIS.F_Duration);
          Cv.F_Background = Fore;
          Cv.Do.M_Rect(Done);
        }
        Cv.F_Background = Back;
        Cv.Do.M_Text(C_Geometry.M_Pt(L, C_Geometry.M_Top(Bar) - 20),
          C_Copy_move.M_seconds_to_hhmmss((long)(Pos / 1000)) + " / " + C_Copy_move.M_seconds_to_hhmmss((long)(THIS.F_Duration / 1000)));
        Ref_obj Vol = Part_rect(4);
        Ref_obj Level = ((Structure_any)Vol.Obj).Clone();
        double Vh = ((C_Geometry.St_rect)Vol.Obj).f_Height * Math.Max(0, Math.Min(100, Main.F_Current_volume)) / 100.0;
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Level.Obj).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(Vol), C_Geometry.M_Bottom(Vol) - Vh).Obj);
        ((C_Geometry.St_rect)Level.Obj).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect)Level.Obj).f_Height = Vh;
        Cv.F_Background = C_Canvas.M_Mix(Back, Fore);
        Cv.Do.M_Rect(Vol);
        Cv.F_Background = Fore;
        Cv.Do.M_Rect(Level);
        Cv.F_Background = Back;
        ((C_Preview_audio)THIS.write).F_buttons.Clear();
        string[] Caption = { "|<<", ">>|", M_Is_playing() ? "||" : ">" };
        for (int I = 0; I < 3; I++)
        {
          Ref_obj B = Part_rect(I);
          ((C_Preview_audio)THIS.write).F_buttons.Add(((Structure_any)B.Obj).Clone());
          Cv.F_Background = I == THIS.F_button_pressed ? C_Canvas.M_Mix(Back, Fore) : Back;
          Cv.Do.M_Rect(B);
          Cv.Do.M_Text(C_Geometry.M_Pt(C_Geometry.M_Left(B) + ((C_Geometry.St_rect)B.Obj).f_Width / 2 - 8, C_Geometry.M_Top(B) + 4), Caption[I]);
        }
      }
      finally
      {
        Cv.F_Foreground = Fore;
        Cv.F_Background = Back;
      }
    }

    // The part (0..4, see Part_rect) under the point X_M, or -1.
    long Part_at(Ref_obj X_M)
    {
      for (int I = 0; I <= 4; I++)
        if (C_Geometry.M_Contains(Part_rect(I), X_M)) return I;
      return -1;
    }

    public override bool M_Mouse_move(Ref_obj X_M, byte X_B)
    {
      AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_last_mouse_pos, ((Structure_any)X_M.Obj).Clone().Obj);
      THIS.F_last_mouse_pos.Ref_dec_hard();
      if (X_B != 0 && THIS.F_button_pressed == 4) { M_change_volume(); return true; }
      return C_Geometry.M_Contains(THIS.F_Area, X_M);
    }

    public override bool M_Mouse_down(Ref_obj X_M, byte X_B)
    {
      if (!C_Geometry.M_Contains(THIS.F_Area, X_M)) return false;
      AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_last_mouse_pos, ((Structure_any)X_M.Obj).Clone().Obj);
      THIS.F_last_mouse_pos.Ref_dec_hard();
      ((C_Preview_audio)THIS.write).F_button_pressed = Part_at(X_M);
      AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_Time_play_pressed, C_Date_time.M_Now().Obj);
      THIS.F_Time_play_pressed.Ref_dec_hard();
      M_Invalidate();
      return true;
    }

    /// <summary>
    /// Acts on the part pressed: PREV and NEXT change the track, STOP stops, the bar moves the
    /// position, the volume strip sets the volume, and a click elsewhere plays or pauses.
    /// </summary>
    public override void M_Mouse_up(Ref_obj X_M, byte X_B)
    {
      long Pressed = THIS.F_button_pressed;
      ((C_Preview_audio)THIS.write).F_button_pressed = -1;
      if (!C_Geometry.M_Contains(THIS.F_Area, X_M)) { M_Invalidate(); return; }
      AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_last_mouse_pos, ((Structure_any)X_M.Obj).Clone().Obj);
      THIS.F_last_mouse_pos.Ref_dec_hard();
      switch (Pressed)
      {
        case 0: M_Go_to_prev(); break;
        case 1: M_Go_to_next_track(true); break;
        case 2: if (M_Is_playing()) M_Stop(); else M_Play(); break;
        case 3: M_reposition_audio(); break;
        case 4: M_change_volume(); break;
        default: M_play_stop(); break;
      }
      M_Invalidate();
    }

    // The audio file X_Step places away from this one in the folder's listing (X_Step 1 the next,
    // -1 the previous; with Random_order any one not played yet), or "".
    string Neighbour(int X_Step)
    {
      if (AL4_system.Is_none(THIS.F_Dir_)) return "";
      C_Directory D = (C_Directory)THIS.F_Dir_.Obj;
      DynAStr Names = new DynAStr();
      for (int I = 0; I < D.F_Filtered.Count; I++)
      {
        string N = D.F_Cat.get_str((int)D.F_Filtered.get_int(I));
        if (Array.IndexOf(Audio_ext, C_String_functions.M_Lower(C_File_path.M_Ext(N)).TrimStart('.')) >= 0) Names.Add(N);
      }
      string Own = C_File_path.M_Extract_file_name(THIS.F_Path);
      int At = Names.IndexOf(Own);
      if (Main.F_Random_order && X_Step > 0)
      {
        DynAStr Left = new DynAStr();
        for (int I = 0; I < Names.Count; I++)
          if (Main.F_Tracks_played.IndexOf(D.F_Path + Names.get_str(I)) < 0) Left.Add(Names.get_str(I));
        if (Left.Count == 0) return "";
        return D.F_Path + Left.get_str(new Random().Next(Left.Count));
      }
      int Next = At + X_Step;
      if (At < 0 || Next < 0 || Next >= Names.Count) return "";
      return D.F_Path + Names.get_str(Next);
    }

    // Selects X_File in the folder panel, makes its preview and plays it.
    void Play_other(string X_File)
    {
      if ("".Equals(X_File)) return;
      C_Directory D = (C_Directory)THIS.F_Dir_.Obj;
      Ref_obj Area = ((Structure_any)THIS.F_Area.Obj).Clone();
      M_Stop();
      D.Do.M_Want_select(C_File_path.M_Extract_file_name(X_File));
      D.Do.M_apply_wanted();
      long Index = Main.Do.M_Want_preview(X_File, Area, Main.F_All_preview);
      if (Index < 0 || Index >= Main.F_All_preview.Count) return;
      Ref_obj Other = AL4_system.As_obj(Main.F_All_preview.get_obj((int)Index), C_Preview_audio.NoneObj_C_Preview_audio.hard_link);
      if (!AL4_system.Is_none(Other)) ((C_Preview_audio)Other.Obj).Do.M_Play();
    }

    /// <summary>
    /// Goes on with the next audio file of the folder: at once when X_Anyway, else only when the
    /// main window advances automatically (Auto_advance).
    /// </summary>
    public virtual void M_Go_to_next_track(bool X_Anyway)
    {
      if (!X_Anyway && !Main.F_Auto_advance) { M_Stop(); return; }
      string N = Neighbour(1);
      if ("".Equals(N)) { M_Stop(); return; }
      Play_other(N);
    }

    public virtual void M_Go_to_prev()
    {
      Play_other(Neighbour(-1));
    }

    /// <summary>
    /// While playing: repaints the progress, keeps the position in the session, and at the end of
    /// the file goes on to the next track.
    /// </summary>
    public override void M_Timer_event()
    {
      if (!M_playing_audio()) return;
      double Pos = M_Current_pos();
      ((C_Preview_audio)THIS.write).F_current_p = Pos;
      if (THIS.F_Duration > 0 && Pos >= THIS.F_Duration - 50)
      {
        M_Go_to_next_track(false);
        return;
      }
      if (C_Date_time.M_Seconds_diff(C_Date_time.M_Now(), THIS.F_Time_media_command) >= 5)
      {
        AL4_object.Object_assign_hard(ref ((C_Preview_audio)THIS.write).F_Time_media_command, C_Date_time.M_Now().Obj);
        THIS.F_Time_media_command.Ref_dec_hard();
        M_save_player();
      }
      M_Invalidate();
    }

    // Keeps the file and the position in the session's "Player" section.
    void M_save_player()
    {
      Ref_obj Config = C_Config.M_New_write_config(Main.Do.M_App(), 0, Main.F_Session_ID + "\\Player");
      ((C_Config)Config.Obj).Do.M_Set_s("Playfile", THIS.F_Path);
      ((C_Config)Config.Obj).Do.M_Set_r("Position", THIS.F_current_p);
      Config.Ref_dec_hard();
    }
  }
}
