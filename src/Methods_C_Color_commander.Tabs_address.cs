/*
 * Manages the tabs of the commander window, where each tab keeps a prototype in the tab control's
 * data list at the tab's index. Tabs can be added, selected or replaced, and these actions keep
 * the address box, the caption, the refresh timer and the saved session in step with the tab that
 * is now current. M_Current_proto always reads the slot at the current tab index, so selection
 * must happen before anything that reads it. Around every M_Set_address call, F_updating_addr is
 * set true and its earlier value is put back afterwards. The file also decides which controls and
 * columns are hidden, based on the sender alias, the window width and whether a split panel
 * exists.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using AL4;

namespace EvviTor {
public partial class Methods_C_Color_commander : Methods_C_Form_common {
  public virtual void M_update_caption() {
    // The caption reads "Color Cat [", then the tabs text, a space, the tab count and "] ",
    // followed by the session name.
    THIS.Do.M_Set_caption(((("Color Cat [" + C_Color_commander.M_Tabs_text())) + (((" " + AL4_system.Str((double)(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count()))) + "] "))) + (((C_Color_commander)(object)THIS.hard_link.Obj).F_Session_name));
  }
  /// <summary>
  /// Builds a computer object, links it back to this form and to the editor, constructs it and
  /// registers it in F_All. It returns a hard reference to the new object. On OutOfMemoryException
  /// the error is reported and the none object is returned, unless the call is nested
  /// (Recursion_counter above 1), in which case the exception is rethrown.
  /// </summary>
  public virtual Ref_obj M_Create_computer() {
    var X_C = C_Computer.NoneObj_C_Computer.hard_link;
    var new_computer= C_Computer.NoneObj_C_Computer.hard_link;;
    try {
      {
        AL4_object.Object_assign_hard(ref new_computer,( C_Computer.New().Obj));
        // The back-links use weak assignment, while F_All receives the hard reference at the Add
        // call.
        AL4_object.Object_assign_weak(ref ((C_Computer)(object)new_computer.Obj.write).F_Main_,THIS.hard_link.Obj);
        AL4_object.Object_assign_weak(ref ((C_Computer)(object)new_computer.Obj.write).F_Edit_,((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj);
        ((C_Computer)(object)new_computer.Obj).Do.CONSTRUCT();
        ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(new_computer);
        // X_C takes its own hard hold before the finally block releases new_computer's hold, so
        // the returned object is still held when the caller gets it.
        AL4_object.Object_assign_hard(ref X_C,( new_computer.Obj));
        return X_C;
      }
    } catch (OutOfMemoryException excp0) {
      AL4_system.Any_exception(excp0);
      if (AL4_system.Recursion_counter>1) throw;
      return C_Computer.NoneObj_C_Computer.hard_link;
    } finally {
      {
        // This runs on every exit, including the return inside the try, and drops the local hold.
        new_computer.Ref_dec_hard();
      }
    }
  }
  /// <summary>
  /// Looks up the current tab index in the tabs' F_Data_ list. If that slot does not hold a
  /// C_Prototype, As_obj falls back to the prototype none object.
  /// </summary>
  public virtual Ref_obj M_Current_proto() {
    var X_P = C_Prototype.NoneObj_C_Prototype.hard_link;
    {
      AL4_object.Object_assign_hard(ref X_P,( AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()),C_Prototype.NoneObj_C_Prototype.hard_link).Obj));
      return X_P;
    }
  }
  /// <summary>
  /// When F_updating_2 is set, X_P goes into the current directory's F_Splitted_ slot, which is the
  /// second panel, and the old split object is taken out of F_All. Otherwise the current prototype
  /// is removed from F_All, and the tab's data and label are overwritten with X_P. The guard throws
  /// before the counter is increased. Inside the try, a too-deep error is reported, then rethrown
  /// if the call is nested, or swallowed at the outermost level.
  /// </summary>
  public virtual void M_Replace_current(Ref_obj X_P) {
    if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    try {
      {
        if (((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_2) {
          ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Remove(((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
          AL4_object.Object_assign_weak(ref ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Splitted_,X_P.Obj);
        } else {
          ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Remove(THIS.Do.M_Current_proto());
          ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj.write).F_Data_.set_obj((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current(),X_P);
          ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj.write).F_Tabs.set_str((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current(),((C_Prototype)(object)X_P.Obj).Do.M_Label());
        }
        // The outer flag value is saved so that nested address updates restore it rather than
        // clearing it.
        var X_save_updating_adr = ((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr;
        try {
          ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr=true;
          // The address always gets a trailing slash here, whatever the path looks like.
          THIS.Do.M_Set_address(C_String_functions.M_Trailing_slash(((C_Prototype)(object)X_P.Obj).F_Path));
        } finally {
          ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr=X_save_updating_adr;
        }
        ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Invalidate_all();
        ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
        // The timer interval is recomputed for the new prototype before the session is saved.
        THIS.Do.M_set_interval();
        THIS.Do.M_save_session();
        ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).Do.M_Mouse_wheel(0);
      }
    } catch (TooDeepRecursionException excp1) {
      AL4_system.Any_exception(excp1);
      if (AL4_system.Recursion_counter>1) throw;
      return ;
    } finally {
      AL4_system.Recursion_counter--;
    }
  }
  /// <summary>
  /// On a platform whose lowered info contains "linux", both "" and "/" become "/". Elsewhere a
  /// lone "/" becomes "", so "/" on another platform shows an empty address box.
  /// </summary>
  public virtual void M_Set_address(string X_New_address) {
    {
      string X_An_x = "";
      X_An_x=X_New_address;
      if (AL4_system.ArrayContains(new string[]{"","/"},X_An_x) && "linux".Length>0 && ( C_System_functions.M_platform_info_lowered().IndexOf("linux")>=0 )) {
        X_An_x="/";
      } else if (( "/" ).Equals(( X_An_x ))) {
        X_An_x="";
      }
      ((C_Edit)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_text(X_An_x);
      // The second address box is written only when it is a different object from the first and is
      // not none.
      if (((( (object)(((C_Color_commander)(object)THIS.hard_link.Obj).F_Address.Obj) ) != ( (object)(((C_Color_commander)(object)THIS.hard_link.Obj).F_Address2.Obj) )))&& (!AL4_system.Is_none(((C_Color_commander)(object)THIS.hard_link.Obj).F_Address2))) {
        ((C_Edit)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Address2.Obj).Do.M_Set_text(X_An_x);
      }
      // When the text is not an existing directory, M_do_address_change is called with true.
      if (!(C_File_path.M_Directory_exists(X_An_x))) {
        THIS.Do.M_do_address_change(true);
      }
    }
  }
  public virtual void M_Add_tab(Ref_obj X_P) {
    {
      Int64 X_tab_index = 0;
      // The new tab goes directly after the current one: if the current index is 2, the tab is
      // inserted at 3.
      X_tab_index=(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()) + ((long)1);
      ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Insert_tab(X_tab_index,((C_Prototype)(object)X_P.Obj).Do.M_Label(),X_P);
      var X_save_updating_adr2 = ((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr;
      try {
        ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr=true;
        // A path that exists is shown as it is; any other path gets a trailing slash.
        if (C_File_path.M_Exists(((C_Prototype)(object)X_P.Obj).F_Path)) {
          THIS.Do.M_Set_address(((C_Prototype)(object)X_P.Obj).F_Path);
        } else {
          THIS.Do.M_Set_address(C_String_functions.M_Trailing_slash(((C_Prototype)(object)X_P.Obj).F_Path));
        }
      } finally {
        ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr=X_save_updating_adr2;
      }
      THIS.Do.M_update_caption();
      // Selection comes last, so the refresh steps in M_Select_tab run for the inserted tab.
      THIS.Do.M_Select_tab(X_tab_index);
    }
  }
  public virtual void M_Select_tab(Int64 X_Index) {
    // Selecting the tab that is already current returns at once and skips every refresh step
    // below.
    if (( ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() )==X_Index) return ;
    ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Select(X_Index);
    var X_save_updating_adr3 = ((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr;
    try {
      ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr=true;
      THIS.Do.M_Set_address(((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).F_Path);
    } finally {
      ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr=X_save_updating_adr3;
    }
    ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Last_order="";
    // The current directory's order is cleared and its F_Need_refresh is stamped with the current
    // time. The next line then calls Ref_dec_hard on that field. After this, the directory and its
    // split panel are updated, refreshed and adjusted, and both editors are repainted.
    AL4_object.Object_assign_hard(ref ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh,( C_Date_time.M_Now().Obj));
    ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
    ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).Do.M_Need_update();
    ((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
    ((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Adjust();
    ((C_Directory)(object)((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Adjust();
    ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
    ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
    THIS.Do.M_set_interval();
    THIS.Do.M_save_session();
    // M_Any_change runs after the session has been saved.
    THIS.Do.M_Any_change();
  }
  public virtual void M_set_interval() {
    // The interval is 100 while the current prototype is scanning, asks for frequent refresh, or
    // has an audio preview that is playing; otherwise it is 300.
    if (( (((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).F_Is_scanning) || ( (((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).F_Often_refresh) ) || ( (((C_Preview_audio)(object)AL4_system.As_obj(((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Last_preview_,C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj).Do.M_Is_playing()) ) )) {
      ((C_Timer)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Timer_refresh.Obj).Do.M_Set_interval(100);
    } else {
      ((C_Timer)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Timer_refresh.Obj).Do.M_Set_interval(300);
    }
  }
  /// <summary>
  /// The control is placed in F_sender_ so that M_hidden_control can read its alias. The previous
  /// sender is restored in finally, even if the check throws.
  /// </summary>
  public virtual Boolean M_is_hidden_control(Ref_obj X_control) {
    Boolean X_result = false;
    var X_save_sender = C_Control.NoneObj_C_Control.hard_link;
    AL4_object.Object_assign_hard(ref X_save_sender,( ((C_Color_commander)(object)THIS.hard_link.Obj).F_sender_.Obj));
    try {
      AL4_object.Object_assign_weak(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_sender_,X_control.Obj);
      X_result=THIS.Do.M_hidden_control();
    } finally {
      {
        AL4_object.Object_assign_weak(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_sender_,X_save_sender.Obj);
      }
    }
    return X_result;
  }
  /// <summary>
  /// Answers by sender alias, and any alias not listed here returns false. It uses the same
  /// recursion guard as M_Replace_current.
  /// </summary>
  public override Boolean M_hidden_control() {
    if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    Boolean X_result = false;
    var X_P2 = C_Preview.NoneObj_C_Preview.hard_link;
    try {
      {
        switch ( THIS.Do.M_sender_alias()) {
          case "FILTERS":
          {
            X_result=!((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Show_filters();
            break;
          }
          case "STOP_PLAYER":
          {
            {
              // Walks F_All_preview from Count-1 down to 0; both arguments of imin are the same
              // value. An empty list runs no iterations, so the result is true.
              for(Int32 X_i = (Int32)(AL4_system.imin((((C_Color_commander)(object)THIS.hard_link.Obj).F_All_preview).Count-1,(((C_Color_commander)(object)THIS.hard_link.Obj).F_All_preview).Count-1)), T_PP8 = (Int32)(0)-((Int32)(1));X_i>T_PP8;X_i--){
                AL4_object.Object_assign_hard(ref X_P2,( ((C_Color_commander)(object)THIS.hard_link.Obj).F_All_preview.get_obj(X_i).Obj));
                // As soon as any audio preview is playing, the result is false.
                if (!AL4_system.Is_none(AL4_system.As_obj(X_P2,C_Preview_audio.NoneObj_C_Preview_audio.hard_link)) && ((C_Preview_audio)(object)AL4_system.As_obj(X_P2,C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj).Do.M_Is_playing()) {
                  X_result=false;
                  return X_result;
                }
              }
            }
            X_result=true;
            break;
          }
          case "ADDRESS":
          {
            // COL_ADDRESS2 uses the same 250 threshold with >=, so at any width exactly one of the
            // two address checks reports hidden.
            X_result=THIS.Do.M_Width()<250;
            break;
          }
          case "LINK_TO_MON":
          {
            // Hidden while no monitor disk is set.
            X_result=AL4_system.Is_none(((C_Color_commander)(object)THIS.hard_link.Obj).F_Monitor_disk);
            break;
          }
        }
        return X_result;
      }
    } catch (TooDeepRecursionException excp2) {
      AL4_system.Any_exception(excp2);
      if (AL4_system.Recursion_counter>1) throw;
      return false;
    } finally {
      AL4_system.Recursion_counter--;
      // Releases the hold on the last preview looked at, on every exit including the early return
      // from the loop.
      X_P2.Ref_dec_hard();
    }
  }
  /// <summary>
  /// An alias not listed here returns false. It uses the same recursion guard as M_Replace_current.
  /// </summary>
  public override Boolean M_column_hidden(string X_Alias) {
    if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    try {
      {
        Boolean X_result = false;
        switch ( X_Alias) {
          case "COL_ADDRESS2":
          {
            X_result=THIS.Do.M_Width()>=250;
            break;
          }
          case "PANEL_2":
          {
            // PANEL_2 and SPLIT_PANELS give the same answer: they are hidden while the current
            // directory has no F_Splitted_ panel.
            X_result = AL4_system.Is_none(((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
            break;
          }
          case "SPLIT_PANELS":
          {
            X_result=AL4_system.Is_none(((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
            break;
          }
        }
        return X_result;
      }
    } catch (TooDeepRecursionException excp3) {
      AL4_system.Any_exception(excp3);
      if (AL4_system.Recursion_counter>1) throw;
      return false;
    } finally {
      AL4_system.Recursion_counter--;
    }
  }
  /// <summary>
  /// The inverse of the PANEL_2 test, true while the current directory has a split panel.
  /// </summary>
  public virtual Boolean M_splitting_2_dirs() {
    Boolean X_result = false;
    X_result = !AL4_system.Is_none(((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
    return X_result;
  }
}
}
