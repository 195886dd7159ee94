/*
 * Drives address-bar navigation, focus, closing, scrolling and move events, per-extension text
 * colors, launching a system file browser, the find dialog, preview-cache lookup and
 * description-file parsing for the two-pane browser form. Navigation reads the address text,
 * builds a C_Directory when the text names a new directory, copies the current sort settings onto
 * it and makes it current. Colors are put into F_Colors on the first lookup, either from a
 * settings file or from built-in groups. Description support works in call order:
 * M_load_descript_ion fills F_descript_ion, M_in_descr finds an entry's line, and M_get_descr
 * gathers that entry with its continuation lines.
 */
using System;
using AL4;
using System.Windows.Forms;

namespace EvviTor
{
	public partial class Methods_C_Color_commander: Methods_C_Form_common
	{
		  /// <summary>
		  /// Navigates to the directory typed in the address field. Without X_force_jump, text
		  /// equal to the current directory path does nothing. Each accepting branch follows the
		  /// same steps: create the directory, add it to F_All, copy F_Order_by and F_Descendant
		  /// from the current prototype, and replace the current one.
		  /// </summary>
		  public virtual void M_do_address_change(bool X_force_jump)
		  {
		    string v_path_dir="";
		    string v_str_alert="";
		    long v_sel_start=0;
		    long v_sel_length=0;
		    string v_addr="";
		    Ref_obj v_dir= C_Directory.NoneObj_C_Directory.hard_link;
		    try{
		      // A call made while another is in progress returns at once. The inner finally
		      // restores the flag, so the guard lasts only for one call.
		      if(THIS.hard_link.Obj.F_address_changing){
		        return;
		      }
		      bool tv_was_address_changing=THIS.hard_link.Obj.F_address_changing;
		      try{
		      THIS.hard_link.Obj.write.F_address_changing=true;
		      v_path_dir=((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
		      // The text and selection are captured before navigating, so the selection can be put
		      // back afterwards if the text has not changed.
		      v_str_alert=THIS.hard_link.Obj.F_Address.Obj.Do.M_Text();
		      v_sel_start=THIS.hard_link.Obj.F_Address.Obj.Do.M_Get_selection_start();
		      v_sel_length=THIS.hard_link.Obj.F_Address.Obj.Do.M_Get_selection_length();
		      v_addr=THIS.hard_link.Obj.F_Address.Obj.Do.M_Text();
		      // The comparison is exact, so a path that differs only by a trailing separator still
		      // counts as a change here.
		      if(!X_force_jump && v_path_dir.Equals(v_addr)){
		        return;
		      }
		      // The cache directory is created on first use and gets a weak link back to this
		      // form.
		      if(AL4_system.Is_none(THIS.hard_link.Obj.F_Main_cache_dir)){
		        AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Main_cache_dir,C_Cached_dir.New().Obj);
		        AL4_object.Object_assign_weak(ref ((C_Cached_dir)THIS.hard_link.Obj.F_Main_cache_dir.Obj.write).F_Main_,THIS.hard_link.Obj);
		      }
		      // First case: the text starts with a path separator, the cache recognizes it as a
		      // root network address, and the directory exists.
		      if(C_String_functions.M_Starting(v_addr, C_String_functions.M_Path_sep()) && THIS.hard_link.Obj.F_Main_cache_dir.Obj.Do.M_Is_root_network_addr(v_addr) && C_File_path.M_Directory_exists(v_addr)){
		        // As elsewhere, the reference returned by M_New_dir is released once the hard
		        // assignment holds its own. The finally block at the end releases v_dir's
		        // reference.
		        AL4_object.Object_assign_hard(ref v_dir, C_Directory.M_New_dir(THIS.hard_link,v_addr).Obj);
		        THIS.hard_link.Obj.F_All.Add(v_dir);
		        v_dir.Ref_dec_hard();
		        ((C_Directory)v_dir.Obj.write).F_Order_by=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Order_by;
		        ((C_Directory)v_dir.Obj.write).F_Descendant=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Descendant;
		        // The new directory inherits the current sort field and direction before it
		        // replaces the current prototype.
		        THIS.Do.M_Replace_current(v_dir);
		      }
		      else if(C_String_functions.M_Starting(v_addr, C_String_functions.M_Path_sep()) && C_Path_is_dir.M_Path_is_dir(v_addr) && !((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path.Equals(v_addr)){
		        // Second case: a separator-led path that M_Path_is_dir accepts and that differs
		        // from the current path.
		        AL4_object.Object_assign_hard(ref v_dir, C_Directory.M_New_dir(THIS.hard_link,v_addr).Obj);
		        THIS.hard_link.Obj.F_All.Add(v_dir);
		        v_dir.Ref_dec_hard();
		        ((C_Directory)v_dir.Obj.write).F_Order_by=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Order_by;
		        ((C_Directory)v_dir.Obj.write).F_Descendant=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Descendant;
		        THIS.Do.M_Replace_current(v_dir);
		      }
		      else if(!C_String_functions.M_Starting(v_addr, C_String_functions.M_Path_sep()) || X_force_jump && C_String_functions.M_Starting(v_addr, "\\\\")){
		        // Among the accepted forms are, on Windows, a directory path containing a colon,
		        // and text whose last character is a colon, backslash or slash even though
		        // M_Path_is_dir rejects it.
		        if(THIS.Do.M_Is_windows() && ":".Length>0 && v_addr.IndexOf(":") >=0 && C_Path_is_dir.M_Path_is_dir(v_addr) || AL4_system.CompareSubstrWithStr(v_addr, 0, 1, C_String_functions.M_Path_sep()+C_String_functions.M_Path_sep())==0 || AL4_system.Single_symbol(v_addr, v_addr.Length -1).Length>0 && ":\\/".IndexOf(AL4_system.Single_symbol(v_addr, v_addr.Length -1)) >= 0 && !C_Path_is_dir.M_Path_is_dir(v_addr)){
		          // When the directory is not reachable, a reconnect is attempted using the text
		          // up to the first colon; for "Z:\data" that prefix starts with "Z".
		          if(!C_File_path.M_Directory_exists(v_addr)){
		            C_Path_is_dir.M_Network_path_reconnect(AL4_system.Substring(v_addr, 0,v_addr.IndexOf(":")));
		          }
		          AL4_object.Object_assign_hard(ref v_dir, C_Directory.M_New_dir(THIS.hard_link,v_addr).Obj);
		          THIS.hard_link.Obj.F_All.Add(v_dir);
		          v_dir.Ref_dec_hard();
		          ((C_Directory)v_dir.Obj.write).F_Order_by=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Order_by;
		          ((C_Directory)v_dir.Obj.write).F_Descendant=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Descendant;
		          THIS.Do.M_Replace_current(v_dir);
		        }
		        else if(!C_String_functions.M_Trailing_slash(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path).Equals(C_String_functions.M_Trailing_slash(v_addr)) && C_Path_is_dir.M_Path_is_dir(v_addr)){
		          if(!C_File_path.M_Directory_exists(v_addr)){
		            C_Path_is_dir.M_Network_path_reconnect(AL4_system.Substring(v_addr, 0,v_addr.IndexOf(":")));
		          }
		          AL4_object.Object_assign_hard(ref v_dir, C_Directory.M_New_dir(THIS.hard_link,v_addr).Obj);
		          THIS.hard_link.Obj.F_All.Add(v_dir);
		          v_dir.Ref_dec_hard();
		          ((C_Directory)v_dir.Obj.write).F_Order_by=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Order_by;
		          ((C_Directory)v_dir.Obj.write).F_Descendant=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Descendant;
		          THIS.Do.M_Replace_current(v_dir);
		        }
		      }
		      // If navigation left the address text the same apart from a trailing separator, the
		      // captured selection is restored only where it moved.
		      if(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Address.Obj.Do.M_Text()).Equals(C_String_functions.M_Trailing_slash(v_str_alert))){
		        if(THIS.hard_link.Obj.F_Address.Obj.Do.M_Get_selection_start()!=v_sel_start || THIS.hard_link.Obj.F_Address.Obj.Do.M_Get_selection_length()!=v_sel_length){
		          THIS.hard_link.Obj.F_Address.Obj.Do.M_Set_selection_range(v_sel_start, v_sel_length);
		        }
		      }
		      // Focus is returned to the address field after any navigation.
		      if(THIS.Do.M_Get_active().Obj!= THIS.hard_link.Obj.F_Address.Obj){
		        THIS.Do.M_Set_active(THIS.hard_link.Obj.F_Address);
		      }
		    }finally{
		      // This restores the value seen on entry, which is false because a true value
		      // returned earlier.
		      THIS.hard_link.Obj.write.F_address_changing=tv_was_address_changing;
		    }
		    }catch(OutOfMemoryException e){
		      // Out-of-memory is reported, rethrown from nested calls and swallowed only at depth
		      // one. The other handlers here follow the same rule.
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    // Runs on every exit, including the early returns.
		    v_dir.Ref_dec_hard();
		    }
		  }
		  public override void M_leave()
		  {
		    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
		      throw new TooDeepRecursionException();
		    }
		    AL4_system.Recursion_counter++;
		    try{
		    base.M_leave();
		    // The whole left pane is repainted after the base leave handling.
		    THIS.hard_link.Obj.F_Editor.Obj.Do.M_Invalidate_all();
		    }catch(TooDeepRecursionException e){
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    AL4_system.Recursion_counter--;
		    }
		  }
		  public override void M_enter()
		  {
		    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
		      throw new TooDeepRecursionException();
		    }
		    AL4_system.Recursion_counter++;
		    try{
		    base.M_enter();
		    // The enter handler mirrors M_leave, so the pane repaints on both focus changes.
		    THIS.hard_link.Obj.F_Editor.Obj.Do.M_Invalidate_all();
		    }catch(TooDeepRecursionException e){
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    AL4_system.Recursion_counter--;
		    }
		  }
		  /// <summary>
		  /// Returns 1 only when a copy or move progress display is visible and the user answers no
		  /// to the prompt. Otherwise it sets flags on any open duplicate-search or find dialog and
		  /// returns 0.
		  /// </summary>
		  public override byte M_closing()
		  {
		    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
		      throw new TooDeepRecursionException();
		    }
		    AL4_system.Recursion_counter++;
		    byte v_ = 0;
		    try{
		    if(THIS.hard_link.Obj.F_Copy_progress.Obj.Do.M_Visible() || THIS.hard_link.Obj.F_Move_progress.Obj.Do.M_Visible()){
		      if(!THIS.Do.M_ask(AL4_system.Localize_str[93+C_Color_commander.First_localize_item_C_Color_commander])){
		        v_=1;
		        return v_;
		      }
		    }
		    if(!AL4_system.Is_none(THIS.hard_link.Obj.F_Search_dupes_dlg)){
		      THIS.hard_link.Obj.F_Search_dupes_dlg.Obj.write.F_cancelled=true;
		    }
		    if(!AL4_system.Is_none(THIS.hard_link.Obj.F_Find)){
		      THIS.hard_link.Obj.F_Find.Obj.write.F_in_search=true;
		    }
		    return v_;
		    }catch(TooDeepRecursionException e){
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    AL4_system.Recursion_counter--;
		    }
		    // This is reached only when a recursion error was swallowed at depth one.
		    return 0;
		  }
		  public virtual void M_Update_status()
		  {
		    THIS.hard_link.Obj.F_Paint_status.Obj.Do.M_Invalidate_all();
		  }
		  /// <summary>
		  /// The sender alias is first mapped to a case number: "EDITOR" goes to the current
		  /// prototype, "EDITOR_2" goes to the split directory of the current prototype, and any
		  /// other sender falls back to the base handler.
		  /// </summary>
		  public override void M_scrolled()
		  {
		    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
		      throw new TooDeepRecursionException();
		    }
		    AL4_system.Recursion_counter++;
		    try{
		    int _case=-1;
		    string tv_sa=THIS.Do.M_sender_alias();
		    switch(tv_sa){
		    case "EDITOR":
		      _case=0;
		    break;
		    case "EDITOR_2":
		      _case=1;
		    break;
		    }
		    switch(_case){
		      case 0:{
		        THIS.Do.M_Current_proto().Obj.Do.M_Scrolled();
		      }break;
		      case 1:{
		        ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj.Do.M_Scrolled();
		      }break;
		      default:{
		        base.M_scrolled();
		      }break;
		    }
		    }catch(TooDeepRecursionException e){
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    AL4_system.Recursion_counter--;
		    }
		  }
		  /// <summary>
		  /// Looks up the first F_Colors entry whose extension equals X_E exactly, so "TXT" does
		  /// not match a "txt" entry. With no match, the starting value is kept. The dark-theme
		  /// lightening is applied before the grayscale conversion, so grayscale acts on the
		  /// lightened value.
		  /// </summary>
		  public virtual long M_Color_by_ext(string X_E)
		  {
		    long z_M_Color_by_ext=0;
		    long v_I=0;
		    z_M_Color_by_ext=0xFF000000L;
		    // Loading is lazy. If the load leaves the list empty, every call tries again.
		    if(THIS.hard_link.Obj.F_Colors.Count==0){
		      THIS.Do.M_Load_colors();
		    }
		    for (v_I=0; v_I<THIS.hard_link.Obj.F_Colors.Count; v_I++){
		      if(X_E.Equals(THIS.hard_link.Obj.F_Colors.get_obj((int) (v_I)).Obj.f_Ext)){
		        z_M_Color_by_ext=THIS.hard_link.Obj.F_Colors.get_obj((int) (v_I)).Obj.f_Color;
		        break;
		      }
		    }
		    if(THIS.hard_link.Obj.F_Dark){
		      z_M_Color_by_ext=C_Paintbox.M_Lighten_color(z_M_Color_by_ext);
		    }
		    if(THIS.hard_link.Obj.F_Grayscale_fore){
		      z_M_Color_by_ext=C_Color_commander.M_grayscale(z_M_Color_by_ext);
		    }
		    return z_M_Color_by_ext;
		  }
		  /// <summary>
		  /// Appends entries to F_Colors without clearing it, so it relies on being called while
		  /// the list is empty. Only a successful file load skips the built-in groups.
		  /// </summary>
		  public virtual void M_Load_colors()
		  {
		    string v_path="";
		    long v_I=0;
		    DynAStr v_arr=new DynAStr();
		    long v_color=0;
		    string v_ext="";
		    Ref_obj v_color_set= C_Color_commander.St_color_set.New();
		    try{
		      v_path=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26));
		      v_path=v_path+"ColorCommander";
		      if(C_File_path.M_Directory_exists(v_path)){
		      v_path=C_String_functions.M_Trailing_slash(v_path) + "Colors.ccc";
		      // A file in the program's folder under the special directory takes the place of all
		      // built-in groups when it loads.
		      if (C_Setup_colors.M_Load_colors_from_file(THIS.hard_link, v_path)){
		        return;
		      }
		      }
		      // Eleven built-in groups: each sets one color value and a list of extensions that
		      // all share it.
		      for (v_I=1; v_I<=11; v_I++){
		        // The array is emptied before each group so extensions from the previous group are
		        // not carried over.
		        v_arr.Delete_range(0,int.MaxValue);
		        v_arr.Clear();
		        switch((int) (v_I)){
		              case 1:{
		                v_color=0xFF800000L;
		                v_arr.Add("txt");
		                v_arr.Add("xml");
		                v_arr.Add("ion");
		                v_arr.Add("ccc");
		              }break;
		              case 2:{
		                v_color=0xFFFF0000L;
		                v_arr.Add("doc");
		                v_arr.Add("docx");
		                v_arr.Add("pdf");
		              }break;
		              case 3:{
		                v_color=0xFF800080L;
		                v_arr.Add("xls");
		                v_arr.Add("xlsx");
		              }break;
		              case 4:{
		                v_color=0xFF008000L;
		                C_String_functions.M_Split(v_arr, "ppt,pptx,gif,jpg,jpeg,bmp,png,ico,cur,ani,webp",",");
		              }break;
		              case 5:{
		                v_color=-9430111L;
		                C_String_functions.M_Split(v_arr, "avi mp4 mpeg wmv wma asf mpg wav mkv webm 3gp mov ts divx flv m4v rmvb vob ogm 3gpp rm mts mpe dat "," ");
		              }break;
		              case 6:{
		                v_color=0xFF3399FFL;
		                v_arr.Add("zip");
		                v_arr.Add("7z");
		                v_arr.Add("rar");
		                v_arr.Add("arj");
		                v_arr.Add("tar");
		                v_arr.Add("gz");
		              }break;
		              case 7:{
		                v_color=0xFF0000FFL;
		                v_arr.Add("exe");
		                v_arr.Add("bat");
		                v_arr.Add("cmd");
		              }break;
		              case 8:{
		                v_color=-3145473L;
		                v_arr.Add("sh");
		              }break;
		              case 9:{
		                v_color=-5153230L;
		                v_arr.Add("pas");
		                v_arr.Add("cs");
		                v_arr.Add("al4");
		              }break;
		              case 10:{
		                v_color=-16723323L;
		                v_arr.Add("bak");
		              }break;
		              case 11:{
		                v_color=-1279450L;
		                v_arr.Add("htm");
		                v_arr.Add("html");
		              }break;
		        }
		        int tv_end_ = v_arr.Count;
		        for (int tv_I = 0; tv_I<tv_end_; tv_I++){
		          v_ext=v_arr.get_str(tv_I);
		          // A fresh color set is made for each extension, so each list entry gets its own
		          // object.
		          AL4_object.Object_assign_hard(ref v_color_set, C_Color_commander.St_color_set.New().Obj);
		          ((C_Color_commander.St_color_set)v_color_set.Obj.write).f_Color=v_color;
		          ((C_Color_commander.St_color_set)v_color_set.Obj.write).f_Ext=v_ext;
		          THIS.hard_link.Obj.write.F_Colors.Add(((Structure_any)v_color_set.Obj).Clone());
		        }
		      }
		    }catch(OutOfMemoryException e){
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    v_arr.Clear();
		    v_color_set.Discard_struct();
		    }
		  }
		  /// <summary>
		  /// On Linux it tries three file-manager programs in a fixed order and starts the first
		  /// one found, doing nothing when none exists. Otherwise explorer.exe opens X_Dir, or
		  /// highlights X_Sel when one is given.
		  /// </summary>
		  public virtual void M_Explore_dir(string X_Dir,string X_Sel)
		  {
		    if("linux".Length>0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux")>=0){
		      if(C_Color_commander.M_program_exists("nautilus")){
		        C_System_functions.M_Start_program("nautilus",X_Dir);
		        return;
		      }
		      if(C_Color_commander.M_program_exists("xdg-open")){
		        C_System_functions.M_Start_program("xdg-open",X_Dir);
		        return;
		      }
		      if(C_Color_commander.M_program_exists("gnome-open")){
		        C_System_functions.M_Start_program("gnome-open",X_Dir);
		      }
		      return;
		    }
		    if("".Equals(X_Sel)){
		      // The trailing separator is removed before quoting, so "C:\a\" is passed as
		      // /e,"C:\a".
		      C_System_functions.M_Start_program("explorer.exe","/e," +'"'+ C_String_functions.M_Remove_trailing(X_Dir, C_String_functions.M_Path_sep())+'"');
		    }
		    else{
		      C_System_functions.M_Start_program("explorer.exe","/e,/n,/select, "+'"' + X_Sel + '"');
		    }
		  }
		  public override void M_moved()
		  {
		    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
		      throw new TooDeepRecursionException();
		    }
		    AL4_system.Recursion_counter++;
		    try{
		    // Marks the bounds for saving before the base move handling runs.
		    THIS.hard_link.Obj.write.F_need_save_bounds=true;
		    base.M_moved();
		    }catch(TooDeepRecursionException e){
		      AL4_system.Any_exception(e);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }finally{
		    AL4_system.Recursion_counter--;
		    }
		  }
		  /// <summary>
		  /// Reuses the find dialog if one exists, otherwise creates it. If a search is running
		  /// (stop enabled and search disabled), it returns without disturbing it. Otherwise it
		  /// ends by setting the scope and path from the current prototype, showing the dialog and
		  /// focusing the file-name pattern.
		  /// </summary>
		  public virtual void M_Find_files()
		  {
		    if(!AL4_system.Is_none(THIS.hard_link.Obj.F_Find)){
		      THIS.hard_link.Obj.F_Find.Obj.Do.M_Show();
		      if(THIS.hard_link.Obj.F_Find.Obj.F_Button_search.Obj.Do.M_Enabled()){
		        // An empty current path selects scope 2; a real path selects scope 0 and fills the
		        // search path.
		        if("".Equals(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path)){
		          THIS.hard_link.Obj.F_Find.Obj.F_Search_in.Obj.Do.M_Select(2);
		        }
		        else{
		          THIS.hard_link.Obj.F_Find.Obj.F_Search_in.Obj.Do.M_Select(0);
		          THIS.hard_link.Obj.F_Find.Obj.F_Path_search_in.Obj.Do.M_Set_text(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path);
		        }
		        // Previous results and sort order are reset only while the dialog is idle.
		        THIS.hard_link.Obj.F_Find.Obj.F_Paint_found.Obj.Do.M_Clear();
		        THIS.hard_link.Obj.F_Find.Obj.write.F_Sort_by=0;
		      }
		      else if(THIS.hard_link.Obj.F_Find.Obj.F_Button_stop.Obj.Do.M_Enabled()){
		        return;
		      }
		    }
		    else{
		      // The back links are set before CONSTRUCT runs, and the dialog is sized to the
		      // form's width and a 400 height.
		      AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Find,C_Find.New().Obj);
		      AL4_object.Object_assign_weak(ref ((C_Find)THIS.hard_link.Obj.F_Find.Obj.write).F_Main_, THIS.hard_link.Obj);
		      AL4_object.Object_assign_weak(ref ((C_Find)THIS.hard_link.Obj.F_Find.Obj.write).F_Screen_,THIS.hard_link.Obj.F_Screen_.Obj);
		      THIS.hard_link.Obj.F_Find.Obj.Do.CONSTRUCT();
		      THIS.hard_link.Obj.F_Find.Obj.Do.M_Set_size(THIS.Do.M_Width(),400,0);
		    }
		    THIS.hard_link.Obj.F_Find.Obj.F_Search_in.Obj.Do.M_Select(0);
		    THIS.hard_link.Obj.F_Find.Obj.F_Path_search_in.Obj.Do.M_Set_text(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path);
		    THIS.hard_link.Obj.F_Find.Obj.Do.M_Show();
		    THIS.hard_link.Obj.F_Find.Obj.Do.M_Set_active(THIS.hard_link.Obj.F_Find.Obj.F_File_name_pattern);
		  }
		  /// <summary>
		  /// Scans F_All_preview from the last entry to the first and returns the first preview
		  /// with the same path, or the none object. An empty list skips the loop.
		  /// </summary>
		  public virtual Ref_obj M_Is_preview_in_list(string X_Path)
		  {
		    Ref_obj z_M_Is_preview_in_list= C_Preview.NoneObj_C_Preview.hard_link;
		    Ref_obj v_result= C_Preview.NoneObj_C_Preview.hard_link;
		    Ref_obj v_fs= C_File_path.St_file_detail.New();
		    Ref_obj v_mod_time= C_Date_time.St_date_time.New();
		    try{
		      int tv_end_v_i = (int) AL4_system.imin(THIS.hard_link.Obj.F_All_preview.Count-1,THIS.hard_link.Obj.F_All_preview.Count-1);
		      int tv_begin_v_i = 0;
		      for (int v_i = tv_end_v_i; v_i >= tv_begin_v_i; v_i--){
		        AL4_object.Object_assign_hard(ref v_result , THIS.hard_link.Obj.F_All_preview.get_obj((int) (v_i)).Obj);
		        if(X_Path.Equals(v_result.Obj.F_Path)){
		          // When the preview's text view has no F_From_descr, freshness is checked:
		          // modification times more than 2 seconds apart (for example, 3 seconds) return
		          // none at once, without looking at earlier entries.
		          if("".Equals(((C_Preview_text)AL4_system.As_obj(v_result, C_Preview_text.NoneObj_C_Preview_text.hard_link).Obj).F_From_descr)){
		            AL4_object.Object_assign_hard(ref v_fs,C_File_path.M_File_detail(X_Path).Obj);
		            v_fs.Ref_dec_hard();
		            AL4_object.Object_assign_hard(ref v_mod_time,C_Date_time.M_Date_time(((C_File_path.St_file_detail)v_fs.Obj).f_Modified).Obj);
		            v_mod_time.Ref_dec_hard();
		            if(C_Mathematics.M_abs(C_Date_time.M_Seconds_diff(v_result.Obj.F_Modified,v_mod_time))>2){
		              return z_M_Is_preview_in_list;
		            }
		          }
		          AL4_object.Object_assign_hard(ref z_M_Is_preview_in_list , v_result.Obj);
		          return z_M_Is_preview_in_list;
		        }
		      }
		    return z_M_Is_preview_in_list;
		    }finally{
		    v_result.Ref_dec_hard();
		    v_fs.Discard_struct();
		    v_mod_time.Discard_struct();
		    }
		  }
		  /// <summary>
		  /// Skips the reload when the same path is requested and its modification time is near the
		  /// stored one. Otherwise it clears F_descript_ion and records the path and time before
		  /// M_Load refills it.
		  /// </summary>
		  public virtual void M_load_descript_ion(string X_p_descr)
		  {
		    Ref_obj v_time= C_File_path.St_file_detail.New();
		    Ref_obj v_text_file= C_Text_file.NoneObj_C_Text_file.hard_link;
		    try{
		      AL4_object.Object_assign_hard(ref v_time,C_File_path.M_File_detail(X_p_descr).Obj);
		      v_time.Ref_dec_hard();
		      if(X_p_descr.Equals(THIS.hard_link.Obj.F_path_description) && C_Mathematics.M_Near(THIS.hard_link.Obj.F_time_descr, ((C_File_path.St_file_detail)v_time.Obj).f_Modified)){
		        return;
		      }
		      THIS.hard_link.Obj.F_descript_ion.Clear();
		      THIS.hard_link.Obj.write.F_time_descr=((C_File_path.St_file_detail)v_time.Obj).f_Modified;
		      THIS.hard_link.Obj.write.F_path_description=X_p_descr;
		      AL4_object.Object_assign_hard(ref v_text_file, C_Text_file.New().Obj);
		      v_text_file.Obj.write.F_Path=X_p_descr;
		      v_text_file.Obj.write.F_Encoding=2;
		      v_text_file.Obj.Do.M_Load(THIS.hard_link.Obj.F_descript_ion);
		    }finally{
		    v_time.Discard_struct();
		    v_text_file.Ref_dec_hard();
		    }
		  }
		  /// <summary>
		  /// Returns the index of the first description line whose leading file name matches
		  /// X_fname, or -1 when descriptions are ignored or nothing matches. Lines starting with a
		  /// space after tab replacement are continuation lines and are skipped.
		  /// </summary>
		  public virtual long M_in_descr(string X_fname)
		  {
		    long z_M_in_descr=0;
		    string v_fname_in_descr="";
		    long v_q_pos=0;
		    if(THIS.hard_link.Obj.F_Ignore_descript_ion){
		      z_M_in_descr=-1;
		      return z_M_in_descr;
		    }
		    int tv_end_v_i = THIS.hard_link.Obj.F_descript_ion.Count;
		    int tv_begin_v_i = 0;
		    for (int v_i = tv_begin_v_i; v_i < tv_end_v_i; v_i++){
		      v_fname_in_descr=THIS.hard_link.Obj.F_descript_ion.get_str((int) (v_i));
		      // Tabs become spaces so that tab-indented continuation lines are skipped like
		      // space-indented ones.
		      v_fname_in_descr=C_String_functions.M_Replace_all(v_fname_in_descr, '\t' +"", " ");
		      if(!" ".Equals(AL4_system.Single_symbol(v_fname_in_descr, 0))){
		        switch(AL4_system.Single_symbol(v_fname_in_descr, 0)){
		        // A quoted name keeps the text between the opening and closing quote, so a line
		        // starting with "my file.txt" followed by notes yields my file.txt.
		        case "\"":{
		          v_fname_in_descr=AL4_system.Substring(v_fname_in_descr, 1, v_fname_in_descr.Length-1);
		          v_fname_in_descr=AL4_system.Substring(v_fname_in_descr, 0, v_fname_in_descr.IndexOf('"'+"")-1);
		        }break;
		        case "'":{
		          v_fname_in_descr=AL4_system.Substring(v_fname_in_descr, 1, v_fname_in_descr.Length-1);
		          v_fname_in_descr=AL4_system.Substring(v_fname_in_descr, 0, v_fname_in_descr.IndexOf("'")-1);
		        }break;
		        default:{
		          // An unquoted name ends at the first space, or at the line's end when there is
		          // none; "readme.txt notes" yields readme.txt.
		          v_q_pos=v_fname_in_descr.IndexOf(" ");
		          if(v_q_pos<0){
		            v_q_pos=v_fname_in_descr.Length;
		          }
		          v_fname_in_descr=AL4_system.Substring(v_fname_in_descr, 0, (int) (v_q_pos-1));
		        }break;
		        }
		        // An exact match counts only on Linux, while like_str is tried on every platform.
		        if(THIS.Do.M_Is_linux() && X_fname.Equals(v_fname_in_descr) || AL4_system.like_str(v_fname_in_descr, X_fname)){
		          z_M_in_descr=v_i;
		          return z_M_in_descr;
		        }
		      }
		    }
		    z_M_in_descr=-1;
		    return z_M_in_descr;
		  }
		  /// <summary>
		  /// Fills X_got_d with the entry at X_from followed by its continuation lines, stopping at
		  /// the first later line that is empty or does not start with a space or tab.
		  /// </summary>
		  public virtual void M_get_descr(long X_from,ArrayStr X_got_d)
		  {
		    string v_Line="";
		    try{
		      X_got_d.Clear();
		      int tv_begin_v_i = (int) (AL4_system.imax(X_from,0));
		      int tv_end_v_i = THIS.hard_link.Obj.F_descript_ion.Count;
		      for (int v_i = tv_begin_v_i; v_i < tv_end_v_i; v_i++){
		        v_Line=THIS.hard_link.Obj.F_descript_ion.get_str((int) (v_i));
		        if(v_i>X_from){
		          if(AL4_system.Single_symbol(v_Line, 0).Length<=0 || (" " +"\t").IndexOf(AL4_system.Single_symbol(v_Line, 0))<0){
		            return;
		          }
		        }
		        // On the entry's own line, only the part starting at the first "=" is kept.
		        if(v_i==X_from && "=".Length>0 && v_Line.IndexOf("=") >=0){
		          v_Line=AL4_system.Substring(v_Line, v_Line.IndexOf("="), v_Line.Length-1);
		        }
		        X_got_d.Add(v_Line);
		      }
		    }catch(OutOfMemoryException oome){
		      AL4_system.Any_exception(oome);
		      if(AL4_system.Recursion_counter>1){
		        throw;
		      }
		    }
		  }
	}
}
