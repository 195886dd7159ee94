/*
 * Watches file-system changes, files each one under a named area, draws a per-second activity
 * graph for every area and lists the selected area's changes in a table. Watcher threads queue
 * changes through M_Changed. Each TIMER_UPDATE tick drains the queue through M_Handle_change, then
 * rolls every area's f_Last_time forward in whole seconds, appending the counts that M_draw_graph
 * draws as bars. Mouse handlers turn graph clicks into F_selected_area and a time window, which
 * both the log and the bars read. Alert rules come from Alerts.txt, and matches become fired
 * records that M_do_flashes turns into flashes, beeps and sounds.
 */
using System;
using AL4;

namespace EvviTor
{
public class Methods_C_Monitor_files_changing: Methods_C_Form_common
 {
/// <summary>
/// Gives the methods a typed view of the form they act on. With no form attached it returns the
/// shared NoneObj_C_Monitor_files_changing placeholder rather than null, so the long
/// THIS.hard_link.Obj chains below still start from an object.
/// </summary>
public C_Monitor_files_changing THIS
 { get
   { if(This_obj == null) return C_Monitor_files_changing.NoneObj_C_Monitor_files_changing;
     return (C_Monitor_files_changing) This_obj; 
   }
 }
/// <summary>
/// Ties this method set to one form. Every method below reaches that form's fields through
/// THIS.hard_link.Obj, reading through .Obj and assigning through .Obj.write, and calls sibling
/// methods through THIS.Do rather than directly.
/// </summary>
public Methods_C_Monitor_files_changing( C_Monitor_files_changing obj_this )
  { This_obj = obj_this;
  }
/// <summary>
/// Sets no form of its own; until This_obj is assigned elsewhere, THIS returns the placeholder.
/// </summary>
public Methods_C_Monitor_files_changing(){}

/// <summary>
/// Empty overridable hook. CONSTRUCT calls it before it creates any column or control and before it
/// saves and raises F_in_construct.
/// </summary>
public virtual void M_before_CONSTRUCT(  ) {
 } 

/// <summary>
/// Builds the form top to bottom as four stacked columns. The unnamed first column holds the PBOX
/// graph and the TIMER_UPDATE timer, COL_BOTTOM (height 22) holds the settings button, filter
/// button and hint box, COL_LOG (height 150) holds the log table, and COL_SEP (height 10) holds a
/// separator. Each M_Set_column_* call and each new control follows the M_new_column it belongs
/// with. The alias strings given here are what M_timer, M_paint and M_click switch on.
/// </summary>
public override void CONSTRUCT(  )
 { base.CONSTRUCT(  );
   // Recursion guard shared by every event handler in this file: past Max_recursion_deep it throws
   // before touching anything. Because the counter is raised before the try, the catch below sees
   // 1 only in the outermost call, which reports the exception and returns. Deeper calls rethrow
   // so the whole nested chain unwinds, and the finally lowers the counter on every exit path.
   if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   // The four sizes records are created up front, outside the try, so the finally can discard all
   // of them whichever step fails.
   Ref_obj sizes_main = C_Form.St_sizes_col.New();
   Ref_obj sizes_bottom = C_Form.St_sizes_col.New();
   Ref_obj sizes_log = C_Form.St_sizes_col.New();
   Ref_obj sizes_sep = C_Form.St_sizes_col.New();
try
{
   THIS.Do.M_before_CONSTRUCT();
   // The previous F_in_construct is kept and restored in the inner finally rather than reset to
   // false, so a construction nested inside another keeps the outer one's flag. While the flag is
   // true, M_save_log_height returns at once. This stops column heights that change during
   // construction from being written over the saved Log_height and Width_1_pulse.
   bool old_in_construct = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_in_construct;
try
{
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_in_construct = true;
   // Each column gets a fresh copy of the default sizes. Every Object_assign_hard of a newly made
   // object in this file is followed by a Ref_dec_hard on the same target; keep such pairs
   // together when moving or removing either line.
   AL4_object.Object_assign_hard( ref sizes_main, C_Form.M_DEFAULT_SIZES().Obj );
   sizes_main.Ref_dec_hard();
   // The first column has an empty alias and holds the PBOX graph and the timer. No later column
   // call addresses it by name.
   THIS.Do.M_new_column(  
    "", 0 , sizes_main  
    );
   // PBOX is the activity graph. M_paint draws it when it is the sender, M_draw_graph paints one
   // row per area into its canvas, and the mouse handlers convert positions inside its bounds into
   // an area and a time.
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_PBox, C_Paintbox.M_New_paintbox( THIS.hard_link, 
      "PBOX" // Alias  
      , ""  // Param  
      ).Obj ); 
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Ref_dec_hard();
   ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Set_anchor_bottom( true  );
   // The update timer is created switched off and is switched on only as the last step of
   // M_after_CONSTRUCT, after every area, alert rule and watcher exists. This keeps M_timer from
   // draining queued changes into a half-built area list.
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Timer_update, C_Timer.M_New_timer( THIS.hard_link, 
      "TIMER_UPDATE" // Alias  
      , 300 // Time  
      ).Obj ); 
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Timer_update.Ref_dec_hard();
   ((C_Timer) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Timer_update.Obj).Do.M_Set_active( false  );
   AL4_object.Object_assign_hard( ref sizes_bottom, C_Form.M_DEFAULT_SIZES().Obj );
   sizes_bottom.Ref_dec_hard();
   // COL_BOTTOM is a strip of fixed height 22 for the small settings button, the filter button and
   // the hint box.
   THIS.Do.M_new_column(  
    "COL_BOTTOM", 4 , sizes_bottom  
    );
   THIS.Do.M_Set_column_height( 22 );
   // SETTINGS also serves as the alert indicator. M_click and M_Handle_change set its background,
   // and M_do_flashes reads that background back to tell which flash phase it is in, so any other
   // code that recolours it changes the flashing.
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Settings, C_Paint_turtle.M_New_paint_turtle_button( THIS.hard_link, 
      "SETTINGS" // Alias  
      , "20L20D20R10R30L20BL80BL20L30R10" // Param  
      ).Obj ); 
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Ref_dec_hard();
   ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_width( 18 );
   ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_height( 18 );
   // The filter button's initial text is replaced by M_update_log, which shows the localized all
   // or none text or the raw filter letters.
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Button_filter, C_Button.M_New_button( THIS.hard_link, 
      "BUTTON_FILTER" // Alias  
      , "all" // Param  
      ).Obj ); 
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Button_filter.Ref_dec_hard();
   // P_HINTS is where F_Hint is shown. M_paint hands it to the base painter, and M_mouse_move
   // invalidates it whenever it changes the hint.
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_P_Hints, C_Paintbox.M_New_paintbox( THIS.hard_link, 
      "P_HINTS" // Alias  
      , ""  // Param  
      ).Obj ); 
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_P_Hints.Ref_dec_hard();
   ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Set_anchor_bottom( true  );
   AL4_object.Object_assign_hard( ref sizes_log, C_Form.M_DEFAULT_SIZES().Obj );
   sizes_log.Ref_dec_hard();
   // COL_LOG starts at height 150. M_after_CONSTRUCT replaces that with the stored Log_height when
   // one exists, and M_save_log_height writes the current height back.
   THIS.Do.M_new_column(  
    "COL_LOG", 4 , sizes_log  
    );
   THIS.Do.M_Set_column_height( 150 );
   THIS.Do.M_Set_column_controls_layout( 5 );
   // LOG_AREA is the change table. Its four columns, in this order, must match the four cells that
   // M_Get_info and M_mouse_move add to F_Current_row, and the column indices 0 to 3 that
   // M_mouse_move walks. M_after_CONSTRUCT replaces these headers with localized ones.
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Log_area, C_Paint_table.M_New_paint_table( THIS.hard_link, 
      "LOG_AREA" // Alias  
      , "VHF" // Param  
      ).Obj ); 
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Ref_dec_hard();
   ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_anchor_bottom( true  );
   ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_columns_from_text(
     "Time" + "\r\n"
     + "Op" + "\r\n"
     + "File" + "\r\n"
     + "Path" 
     );
   AL4_object.Object_assign_hard( ref sizes_sep, C_Form.M_DEFAULT_SIZES().Obj );
   sizes_sep.Ref_dec_hard();
   // COL_SEP is a borderless strip of height 10 without column margins, holding only the separator
   // built next.
   THIS.Do.M_new_column(  
    "COL_SEP", 4 , sizes_sep  
    );
   THIS.Do.M_Set_no_borders( true  );
   THIS.Do.M_Set_column_margins(  
    "COL_SEP", false );
   THIS.Do.M_Set_column_height( 10 );
   // The separator is built by hand rather than through a factory: its weak form link, direction
   // and alias are set before its CONSTRUCT runs. After that, whichever control is last in F_Child
   // is anchored to the bottom.
   Ref_obj separator = C_Separator.New();
   AL4_object.Object_assign_weak( ref ((C_Separator) separator.Obj.write).F_Form_, THIS.hard_link.Obj );
   ((C_Separator) separator.Obj.write).F_Direction = 0;
   ((C_Separator) separator.Obj.write).F_Alias = "SEPARATOR_COL_SEP";
   ((C_Separator) separator.Obj).Do.CONSTRUCT();
   ((C_Control) ((C_Form) THIS.hard_link.Obj).F_Child.get_obj(((C_Form) THIS.hard_link.Obj).F_Child.Count - 1).Obj).Do.M_Set_anchor_bottom( true  );
   // Localized strings sit at fixed offsets from First_localize_item_C_Monitor_files_changing.
   // This one is the caption, +1 to +4 are the log headers, +5 to +9 the drive type labels, +10
   // the alerts area name, +15 and +16 hints, +24 to +31 menu items, and +32 and +33 the filter
   // button texts.
   THIS.Do.M_Set_caption( AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing] );
   // M_after_CONSTRUCT still runs with F_in_construct true, so the column height it restores is
   // not written back to config during construction.
   THIS.Do.M_after_CONSTRUCT();
}
finally
 { ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_in_construct = old_in_construct; }

}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   sizes_main.Discard_struct();
   sizes_bottom.Discard_struct();
   sizes_log.Discard_struct();
   sizes_sep.Discard_struct();
}
 }

/// <summary>
/// Loads per-session settings, builds the area list and one watcher per usable drive, then starts
/// the timer. The F_All_areas order fixed here matters in three ways: an area's index is its graph
/// row and its F_selected_area value, M_Handle_change files a change under the first matching area,
/// and M_fire_alert writes to the last area. The method has no recursion guard of its own; its
/// exception handler tests the counter raised by the calling CONSTRUCT.
/// </summary>
public virtual void M_after_CONSTRUCT(  ) {
   Ref_obj config = C_Config.NoneObj_C_Config.hard_link;
   Ref_obj area_system = C_Monitor_files_changing.St_area_monitor.New();
   Ref_obj area_programs = C_Monitor_files_changing.St_area_monitor.New();
   Ref_obj area_documents = C_Monitor_files_changing.St_area_monitor.New();
   Ref_obj area_temp = C_Monitor_files_changing.St_area_monitor.New();
   string drives = "";
   long drive_index = 0;
   string drive_letter = "";
   Ref_obj disk = C_Computer.St_disk.New();
   Ref_obj area_disk = C_Monitor_files_changing.St_area_monitor.New();
   Ref_obj watcher = C_Watch_dir.NoneObj_C_Watch_dir.hard_link;
   Ref_obj area_alerts = C_Monitor_files_changing.St_area_monitor.New();
try
{
   ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_virtual( true  );
   // Bounds are restored under the fixed app key plus the main form's session id and Monitor_disk.
   // M_moved and M_resize save under the same key, so each session keeps its own window position.
   THIS.Do.M_Restore_bounds( "ColorCommander", ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + "\\Monitor_disk", 
   "*");
   // Config is read from the same app and section that M_save_log_height and M_click write, so
   // Log_height, Width_1_pulse and Alerts_on persist between runs.
   AL4_object.Object_assign_hard( ref config, C_Config.M_New_read_config(
     ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(), 
    0
    , ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + "\\Monitor_disk").Obj ); 
   config.Ref_dec_hard();
   // Without a stored Log_height, the log column keeps the 150 set in CONSTRUCT.
   if( ((C_Config) config.Obj).Do.M_Present( "Log_height" )) 
     { THIS.Do.M_Set_column_height_by_alias( 
     "COL_LOG", ((C_Config) config.Obj).Do.M_Real( "Log_height" ) );
    }
   // The stored bar width is clamped to 1..10, so 0 is read as 1 and 25 as 10. Without the key,
   // F_Width_1 keeps the value it already had.
   if( ((C_Config) config.Obj).Do.M_Present( "Width_1_pulse" ))
     { ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Width_1 = C_Sorting.M_Min1(
     C_Sorting.M_Max1( ((C_Config) config.Obj).Do.M_Int( "Width_1_pulse" ), 1  ), 10  );
    }
   ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_columns_from_text(
    AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 1] + ":90"
    + "\r\n"
    + AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 2] 
    + "\r\n"
    + AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 3] + ":100"
    + "\r\n"
    + AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 4] + ":500"
    );
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Alerts_on = ((C_Config) config.Obj).Do.M_Bool( "Alerts_on" );
   // Each area is filled in a local record, and a clone is appended to F_All_areas. The local can
   // then be reassigned and is discarded in the finally without touching the stored area. Special
   // folders are fetched by number, and the order of roots within an area does not affect
   // matching.
   AL4_object.Object_assign_hard( ref area_system, C_Monitor_files_changing.St_area_monitor.New().Obj );
   ((C_Monitor_files_changing.St_area_monitor) area_system.Obj.write).f_Area_name = "System";
   ((C_Monitor_files_changing.St_area_monitor) area_system.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     36 ));
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_All_areas.Add(((Structure_any) area_system.Obj).Clone()
   );
   // Programs is listed before Temp, and both add the same special folder. Under first-match
   // filing in M_Handle_change, changes under that shared root are counted for Programs and never
   // reach Temp's row.
   AL4_object.Object_assign_hard( ref area_programs, C_Monitor_files_changing.St_area_monitor.New().Obj );
   ((C_Monitor_files_changing.St_area_monitor) area_programs.Obj.write).f_Area_name = "Programs";
   ((C_Monitor_files_changing.St_area_monitor) area_programs.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     2 ));
   ((C_Monitor_files_changing.St_area_monitor) area_programs.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     32 ));
   ((C_Monitor_files_changing.St_area_monitor) area_programs.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     26 ));
   ((C_Monitor_files_changing.St_area_monitor) area_programs.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     35 ));
   ((C_Monitor_files_changing.St_area_monitor) area_programs.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     28 ));
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_All_areas.Add(((Structure_any) area_programs.Obj).Clone()
   );
   // Documents gathers four special folders. Because System and Programs are searched first, a
   // document folder lying inside one of their roots is counted there instead.
   AL4_object.Object_assign_hard( ref area_documents, C_Monitor_files_changing.St_area_monitor.New().Obj );
   ((C_Monitor_files_changing.St_area_monitor) area_documents.Obj.write).f_Area_name = "Documents";
   ((C_Monitor_files_changing.St_area_monitor) area_documents.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     5 ));
   ((C_Monitor_files_changing.St_area_monitor) area_documents.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     46 ));
   ((C_Monitor_files_changing.St_area_monitor) area_documents.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     16 ));
   ((C_Monitor_files_changing.St_area_monitor) area_documents.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     34 ));
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_All_areas.Add(((Structure_any) area_documents.Obj).Clone()
   );
   // Temp's first root is the temporary directory. M_draw_graph appends root 0 to the caption of
   // an area named Temp, so this order decides what the caption shows.
   AL4_object.Object_assign_hard( ref area_temp, C_Monitor_files_changing.St_area_monitor.New().Obj );
   ((C_Monitor_files_changing.St_area_monitor) area_temp.Obj.write).f_Area_name = "Temp";
   ((C_Monitor_files_changing.St_area_monitor) area_temp.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_temp_dir()
   );
   ((C_Monitor_files_changing.St_area_monitor) area_temp.Obj.write).f_Root_dir.Add(C_System_functions.M_Get_special_dir(
     32 ));
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_All_areas.Add(((Structure_any) area_temp.Obj).Clone()
   );
   // Alert rules are loaded before any watcher is created, so F_Alerts is complete when the first
   // change is handled.
   THIS.Do.M_load_alerts();
   // M_Get_drives gives one character per drive letter. On a system without drive letters it is
   // empty, the loop below does nothing, and the Linux branch further down may run instead.
   drives = C_Hardware.M_Get_drives();
   drive_index = 0;
   // The end bound is built as Length-1 and then raised by one, the form every counting loop in
   // this file uses. The loop therefore visits indices 0 to Length-1 and runs zero times for an
   // empty string.
   long drive_end = (long)(drives.Length-1);
   drive_end++;
for( ; drive_index < drive_end; drive_index++)
     { drive_letter = AL4_system.Single_symbol( drives, (int) drive_index ); 
      AL4_object.Object_assign_hard( ref disk, C_Computer.St_disk.New().Obj );
      ((C_Computer.St_disk) disk.Obj.write).f_Path = drive_letter + ":";
      ((C_Computer.St_disk) disk.Obj.write).f_Type = C_Hardware.M_Get_drive_type( drive_letter );
       // Drive types 5 and 4 are excluded outright. Traced through both tests, every drive that is
       // kept has passed M_Path_is_dir. For types other than 2 that test alone sets use_disk; type
       // 2 passes the first test by its type but then needs M_Path_is_dir in the inner condition.
       bool[] use_disk;
       if( AL4_system.ArrayContains( new byte[] { 5 }, ((C_Computer.St_disk) disk.Obj).f_Type) ) 
         use_disk = new bool[] { false };
       else if( AL4_system.ArrayContains( new byte[] { 4 }, ((C_Computer.St_disk) disk.Obj).f_Type) ) 
         use_disk = new bool[] { false };
       else use_disk = new bool[] {
         AL4_system.ArrayContains( new byte[] { 4, 2 }, ((C_Computer.St_disk) disk.Obj).f_Type) 
         ||  C_Path_is_dir.M_Path_is_dir( ((C_Computer.St_disk) disk.Obj).f_Path )
         };
       if( use_disk[0] )
          { if( ((C_Computer.St_disk) disk.Obj).f_Type != 2  
        ||  C_Path_is_dir.M_Path_is_dir( ((C_Computer.St_disk) disk.Obj).f_Path ) 
          )
 { ((C_Computer.St_disk) disk.Obj.write).f_Label =  
 C_Hardware.M_Get_drive_volume_label( AL4_system.Single_symbol( ((C_Computer.St_disk) disk.Obj).f_Path, 0 ) + ":"); 
    // With no volume label, types 0 and 1 are skipped entirely through continue, so they get no
    // area and no watcher. Other listed types get a localized type label, and unlisted types keep
    // the empty label.
    if( "".Equals(((C_Computer.St_disk) disk.Obj).f_Label) ) 
      switch( ((C_Computer.St_disk) disk.Obj).f_Type) 
        { case 0 :
           continue;
          case 1 :
           continue;
          case 4 :
          ((C_Computer.St_disk) disk.Obj.write).f_Label = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 5];
           break;
          case 5 :
          ((C_Computer.St_disk) disk.Obj.write).f_Label = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 6];
           break;
          case 2 :
          ((C_Computer.St_disk) disk.Obj.write).f_Label = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 7];
           break;
          case 3 :
          ((C_Computer.St_disk) disk.Obj.write).f_Label = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 8];
           break;
          case 6 :
          ((C_Computer.St_disk) disk.Obj.write).f_Label = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 9];
           break;
          default:
           break;
        }
    // The area name is the drive path, a space, and what M_if returns when given the bracketed
    // label and the test that the label is not empty. The area is appended before the watcher is
    // tried, so a drive whose watcher fails still has a graph row.
    AL4_object.Object_assign_hard( ref area_disk, C_Monitor_files_changing.St_area_monitor.New().Obj );
    ((C_Monitor_files_changing.St_area_monitor) area_disk.Obj.write).f_Area_name = ((C_Computer.St_disk) disk.Obj).f_Path + (
      " " + C_String_functions.M_if(!"".Equals(((C_Computer.St_disk) disk.Obj).f_Label), 
      "[" + ((C_Computer.St_disk) disk.Obj).f_Label + "]" ));
    ((C_Monitor_files_changing.St_area_monitor) area_disk.Obj.write).f_Root_dir.Add(((C_Computer.St_disk) disk.Obj).f_Path
    );
    ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_All_areas.Add(((Structure_any) area_disk.Obj).Clone()
    );
    // Each watcher gets a weak link back to this form and a top path ending in a separator through
    // M_Trailing_slash. It is added to F_Watchers before its handle is checked.
    AL4_object.Object_assign_hard( ref watcher, C_Watch_dir.New().Obj );
    AL4_object.Object_assign_weak( ref ((C_Watch_dir) watcher.Obj.write).F_Monitor_, THIS.hard_link.Obj );
    ((C_Watch_dir) watcher.Obj.write).F_Path_top = C_String_functions.M_Trailing_slash( 
      ((C_Computer.St_disk) disk.Obj).f_Path );
    ((C_Watch_files_change) watcher.Obj).Do.CONSTRUCT();
    ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Watchers.Add(watcher  
    );
    // A negative F_Watch_handle after CONSTRUCT marks a watcher that did not start. The watcher
    // just appended is removed again, while its area stays in F_All_areas with no source of
    // changes.
    if( ((C_Watch_dir) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Watchers.get_obj(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Watchers.Count - 1).Obj).F_Watch_handle < 0 )
      { ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Watchers.Delete(
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Watchers.Count - 1 );
       }
    }
   }
}
   // Linux has no drive letters, so the existing root folders of the areas above are watched
   // instead; a root inside another root is left to the outer one's watcher.
   if( "".Equals( drives ) && THIS.Do.M_is_linux() )
     { DynAStr linux_roots = new DynAStr();
      // Collects every root of every area built so far that exists as a directory, with a trailing
      // separator. Because of that separator, the prefix test below compares whole folder names:
      // /home/user/ does not start with /home/u/.
      for( int a = 0; a < ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count; a++ )
        for( int r = 0; r < ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj(a).Obj).f_Root_dir.Count; r++ )
          { string root_dir = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj(a).Obj).f_Root_dir.get_str(r);
           if( C_File_path.M_Directory_exists( root_dir ) )
             linux_roots.Add( C_String_functions.M_Trailing_slash( root_dir ) );
          }
      // A root is skipped when another root is its prefix and is either shorter or, for an equal
      // copy, earlier in the list. For example, /home/u/ and /home/u/Documents/ give one watcher
      // on /home/u/. With two copies of /tmp/ at positions 3 and 7, only position 3 is kept:
      // position 7 finds the earlier copy at 3, while position 3 finds only a later one.
      for( int r = 0; r < linux_roots.Count; r++ )
        { bool inner = false;
         for( int o = 0; o < linux_roots.Count; o++ )
           if( o != r && C_String_functions.M_Starting( linux_roots.get_str(r), linux_roots.get_str(o) ) 
             && ( linux_roots.get_str(r).Length > linux_roots.get_str(o).Length || o < r ) )
             inner = true;
         if( inner ) continue;
         AL4_object.Object_assign_hard( ref watcher, C_Watch_dir.New().Obj );
         AL4_object.Object_assign_weak( ref ((C_Watch_dir) watcher.Obj.write).F_Monitor_, THIS.hard_link.Obj );
         ((C_Watch_dir) watcher.Obj.write).F_Path_top = linux_roots.get_str(r);
         ((C_Watch_files_change) watcher.Obj).Do.CONSTRUCT();
         // Only watchers whose handle started are kept. These watchers get no area of their own;
         // their changes are filed against the areas above.
         if( ((C_Watch_dir) watcher.Obj).F_Watch_handle >= 0 )
           ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Watchers.Add( watcher );
        }
     }
   // The alerts area is appended last and has no roots, so M_Handle_change never files a watched
   // change under it and never trims its log. Only M_fire_alert writes to it. The timer is
   // switched on right after this.
   AL4_object.Object_assign_hard( ref area_alerts, C_Monitor_files_changing.St_area_monitor.New().Obj );
   ((C_Monitor_files_changing.St_area_monitor) area_alerts.Obj.write).f_Area_name = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 10];
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_All_areas.Add(((Structure_any) area_alerts.Obj).Clone()
   );
   ((C_Timer) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Timer_update.Obj).Do.M_Set_active( true  );
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   // The counter tested here belongs to the calling CONSTRUCT. When CONSTRUCT is the outermost
   // call the counter is 1, and the exception is reported and dropped.
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { config.Ref_dec_hard();
   area_system.Discard_struct();
   area_programs.Discard_struct();
   area_documents.Discard_struct();
   area_temp.Discard_struct();
   disk.Discard_struct();
   area_disk.Discard_struct();
   watcher.Ref_dec_hard();
   area_alerts.Discard_struct();
}
 } // M_after_CONSTRUCT() 

/// <summary>
/// Decides once per form whether the lowered platform string contains linux and caches the answer
/// in F_stored_is_linux: 0 means not yet checked, +1 Linux, -1 anything else. M_Handle_change calls
/// this for every change and every root, so the cache avoids querying the platform each time.
/// </summary>
public virtual bool M_is_linux(  )
 {
   bool R_res = false;
   if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_stored_is_linux == 0 ) 
     { if( "linux".Length > 0 
       &&  C_System_functions.M_platform_info_lowered().IndexOf("linux") >= 0 )
        ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_stored_is_linux = +1;
       else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_stored_is_linux = -1;
    }
   R_res =  ((C_Monitor_files_changing) THIS.hard_link.Obj).F_stored_is_linux > 0 ;
  return R_res;}

/// <summary>
/// Only queues the change: a record holding the op and path is cloned into F_watch_queue. Nothing
/// else on the form is touched here, so areas, logs and controls change only on the timer path in
/// M_timer.
/// </summary>
public virtual void M_Changed( byte X_Op, string X_Path ) {
   Ref_obj change = C_Monitor_files_changing.St_watch_change.New();
try
{
   AL4_object.Object_assign_hard( ref change, C_Monitor_files_changing.St_watch_change.New().Obj );
   ((C_Monitor_files_changing.St_watch_change) change.Obj.write).f_Op = X_Op;
   ((C_Monitor_files_changing.St_watch_change) change.Obj.write).f_Path = X_Path;
   // The watcher calls this on its own thread, while TIMER_UPDATE drains the queue on the form's.
   lock( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_watch_queue )
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_watch_queue.Add(((Structure_any) change.Obj).Clone()
   );
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 {  change.Discard_struct();
}
 } // M_Changed( X_Op, X_Path )

/// <summary>
/// Files one change. It finds the area, appends a timestamped log line, trims that area's log, and
/// keeps the table selection stable when the change landed in the selected area. It then either
/// runs the alert rules or marks the settings button. M_timer calls it for queued changes in
/// arrival order, with the queue lock held.
/// </summary>
public virtual void M_Handle_change( byte X_Op, string X_Path ) {
   string dir = "";
   long area_found = 0;
   long area_index = 0;
   string root = "";
   Ref_obj now_time = C_Date_time.St_date_time.New();
   long log_index = 0;
   Ref_obj form_bounds = C_Geometry.St_rect.New();
   Ref_obj mouse_pos = C_Geometry.St_point.New();
   Ref_obj now_check = C_Date_time.St_date_time.New();
   long deleted_count = 0;
   long selected_row = 0;
   string log_line = "";
   string alert_dir = "";
   string alert_file = "";
try
{
   dir = C_File_path.M_Extract_path( X_Path );
   if( !THIS.Do.M_is_linux() ) 
    dir = C_String_functions.M_Lower( dir );
   // A value of -1 means no area yet. The inner break only leaves the root loop, and the test
   // after it leaves the area loop.
   area_found = -1;
   area_index = 0;
   long area_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count - 1;
   area_end++;
for( ; area_index < area_end; area_index++)
   {  for( int root_count = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Root_dir.Count, root_index = 0; root_index < root_count; root_index++)
        { root = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Root_dir.get_str(
             root_index);
         if( !THIS.Do.M_is_linux() ) 
          root = C_String_functions.M_Lower( root );
        // The first area whose root is a prefix of the directory wins, so the area order set up in
        // M_after_CONSTRUCT decides which graph counts a change.
        // A special folder the system does not have gives an empty root, which holds nothing.
        if( !"".Equals( root ) && C_String_functions.M_Starting( dir, root ) ) 
           { area_found = area_index;
            break;
          }
      }
     if( area_found >= 0 ) 
       break;
  }
 // A change under no area root is dropped entirely: it is not logged, not counted and not checked
 // against alert rules.
 if( area_found < 0 ) 
      return  ;
   // From here on, dir holds the full changed path, which is what the log line shows after the op
   // name.
   dir = X_Path;
   // f_Log_time and f_Log_ch are appended as a pair, so the same index gives a change's time and
   // its text. M_Get_info, M_update_log and the trimming below all rely on that alignment. The op
   // name in the text has its apostrophes stripped.
   AL4_object.Object_assign_hard( ref now_time, C_Date_time.M_Now().Obj );
   now_time.Ref_dec_hard();
   ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj.write).f_Log_time.Add(((Structure_any) now_time.Obj).Clone()
   );
   ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj.write).f_Log_ch.Add(
     C_String_functions.M_Replace_all( C_Watch_dir.Names_E_change_op[(int) X_Op] , "'", "") +  (
      " " + dir ));
   // The trimming loop runs at most once per entry present when it starts. It stops when 100 or
   // fewer lines remain, or on the first pass if the mouse is over the form; otherwise it removes
   // the oldest line whenever that line is more than 600 seconds old. Example: 105 lines whose
   // first 10 are too old lose 5 and stop at 100; if only 3 were too old, 3 go and 102 stay.
   log_index = 0;
   long log_end = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_Log_time.Count - 1;
   log_end++;
for( ; log_index < log_end; log_index++)
   { AL4_object.Object_assign_hard( ref form_bounds, THIS.Do.M_Bounds().Obj );
    form_bounds.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref mouse_pos, C_Form.M_Mouse_cur().Obj );
    mouse_pos.Ref_dec_hard();
    // Because && binds tighter than ||, the test reads: count at most 100, or (first pass and
    // mouse inside the form bounds).
    if( ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_Log_ch.Count <= 100 
     || log_index == 0 
     && C_Geometry.M_Contains( form_bounds, mouse_pos )) 
      break ;
    AL4_object.Object_assign_hard( ref now_check, C_Date_time.M_Now().Obj );
    now_check.Ref_dec_hard();
    // Age is measured from now back to the oldest time at index 0. Deleting index 0 from both
    // lists keeps them aligned, and deleted_count records how far the rows moved up.
    if(  C_Date_time.M_Seconds_diff( now_check,
      ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_Log_time.get_obj(0) ) 
       > 600 )  
      { ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_Log_time.Del_struc(0);
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_Log_ch.Delete(0);
       deleted_count++;
      }
   }
   // When the change hit the area being shown, the table is refreshed while trying to keep the
   // same row selected. The first selected row, or -1 for none, is noted before M_update_log
   // changes the row count.
   if( area_found == ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area  ) 
       { if( ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Selection.Count > 0 ) 
       selected_row = ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Selection.get_int(0);
        else selected_row = -1;
     THIS.Do.M_update_log();
       // With the full log shown, rows move up by exactly deleted_count, so the old row minus that
       // count is the same entry. A selection on row 50 with 3 lines deleted becomes row 47.
       if( selected_row >= 0 
         &&  "ACDRT".Equals( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op)) 
          ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Select(
            selected_row - deleted_count , true   );
       else if( selected_row >= 0 ) 
           { for( int  row=(int)(((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_FLog_ch.Count - 
                1 );  row >= 0 ;  row-- )
              {  log_line = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_found).Obj).f_FLog_ch.get_str(
                    row);
                  if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_ch.Equals(log_line)) 
                   { ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Select(
                    row , true   );
                    break;
                   }
               }
           }
      }
   // Alert rules see the raw path split in two. A path ending in the separator is a folder and
   // leaves alert_file empty; otherwise the last part becomes alert_file and the rest alert_dir.
   if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts_on )
     { alert_dir = X_Path;
      if( !C_String_functions.M_Path_sep().
        Equals( AL4_system.Single_symbol( alert_dir, alert_dir.Length - 1)))
         { alert_file = C_File_path.M_Extract_file_name( alert_dir );
          alert_dir = C_File_path.M_Extract_path( alert_dir );
         }
      // The op letter passed on is the character at index 1 of the raw Names_E_change_op entry,
      // taken without the apostrophe stripping used for the log line. Rule f_Op strings are
      // searched for that letter.
      THIS.Do.M_do_alerts( AL4_system.Single_symbol
       ( C_Watch_dir.Names_E_change_op[(int) X_Op], 1 ),
           alert_dir, alert_file );
     }
   else ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_background(
     4278190335  );
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   // The counter tested here is M_timer's, which is 1 when the timer event is outermost. The
   // exception is then reported, only this change is abandoned, and the queue keeps draining.
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 {  now_time.Discard_struct();
   form_bounds.Discard_struct();
   mouse_pos.Discard_struct();
   now_check.Discard_struct();
}
 } // M_Handle_change( X_Op, X_Path )

 /// <summary>
 /// On closing, the main form's F_Monitor_disk is pointed at the placeholder object, dropping the
 /// main form's reference to this monitor. The 0 in R_res is returned unchanged.
 /// </summary>
 public override byte M_closing(  ) {
   if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   byte R_res = 0;
try
{
   AL4_object.Object_assign_hard( ref ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj.write).F_Monitor_disk, C_Monitor_files_changing.NoneObj_C_Monitor_files_changing.hard_link.Obj );
   return R_res ;
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return 0;
 }
finally
 { AL4_system.Recursion_counter--; }
 } // M_closing()

 /// <summary>
 /// Timer handler. For TIMER_UPDATE it drains the queue, runs flashes when alerts are on, and rolls
 /// each area's graph forward to now in whole seconds. Any other timer goes to the base handler.
 /// </summary>
 public override void M_timer(  ) {
   if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   long queue_index = 0;
   long area_index = 0;
   long seconds = 0;
   Ref_obj now_time = C_Date_time.St_date_time.New();
   Ref_obj now_limit = C_Date_time.St_date_time.New();
   long second_index = 0;
   Ref_obj next_time = C_Date_time.St_date_time.New();
   bool changed = false;
try
{
   // Aliases are dispatched in two steps, the pattern every handler here uses. First comes a
   // switch on the first character, where the appended \0 makes index 0 valid even for an empty
   // alias; then an exact comparison picks the case number.
   string sender_alias = THIS.Do.M_sender_alias();
   int  alias_index = -1;
   switch( (sender_alias + "\0")[0] ) 
     { case 'T':
     if( "TIMER_UPDATE".Equals( sender_alias)) alias_index = 0; break ;
       default:  break ;
     }
   switch(  alias_index )
     { case 0: // TIMER_UPDATE
    lock( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_watch_queue ) {
    // The lock is held across the whole drain and the Clear, so M_Changed on a watcher thread
    // waits until both are done. Releasing it between handling and Clear would let a change queued
    // in that gap be cleared without being handled.
    queue_index = 0;
    long queue_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_watch_queue.Count - 1;
    queue_end++;
for( ; queue_index < queue_end; queue_index++)
        THIS.Do.M_Handle_change( ((C_Monitor_files_changing.St_watch_change) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_watch_queue.get_obj((int)queue_index).Obj).f_Op, ((C_Monitor_files_changing.St_watch_change) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_watch_queue.get_obj((int)queue_index).Obj).f_Path 
      );
    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_watch_queue.Clear(  );
    }
    // Flashes, beeps and queued sounds advance only while alerts are on. With alerts off, fired
    // records and wanted sounds wait untouched.
    if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts_on ) 
      THIS.Do.M_do_flashes(  );
    // Counters are rolled forward for every area, including the alerts area, whose f_Log_time is
    // passed to M_count_events like any other area's.
    area_index = 0;
    long area_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count - 1;
    area_end++;
for( ; area_index < area_end; area_index++)
 { AL4_object.Object_assign_hard( ref now_time, C_Date_time.M_Now().Obj );
    now_time.Ref_dec_hard();
    // Counts whole seconds since f_Last_time. The fraction stays behind because f_Last_time moves
    // only in one-second steps: 2.7 seconds elapsed gives 2 new counters, and the remaining 0.7
    // counts toward the next tick.
    seconds = (long) Math.Truncate(
        C_Date_time.M_Seconds_diff(  now_time,
        ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time) );
    // After a gap of more than 600 seconds, only the last 600 are counted. f_Last_time jumps to
    // now minus 600, so at most 600 counters are appended per area in one tick.
    if( seconds > 600 ) 
       { seconds = 600;
         AL4_object.Object_assign_hard( ref now_limit, C_Date_time.M_Now(  
          ).Obj );
         now_limit.Ref_dec_hard();
         AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj.write).f_Last_time,
            C_Date_time.M_Add_seconds(
          now_limit,  -600
           ).Obj ); 
         ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time.Ref_dec_hard();
        }
    second_index = 0;
    long second_end = seconds - 1;
    second_end++;
// Each pass appends what M_count_events returns for the window from f_Last_time to one second
// later, given the area's f_Log_time, then moves f_Last_time one second on. The last counter
// therefore always covers the second that ends at f_Last_time.
for( ; second_index < second_end; second_index++)
   {  AL4_object.Object_assign_hard( ref next_time,
          C_Date_time.M_Add_seconds(
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time,  1  
        ).Obj ); 
      next_time.Ref_dec_hard();
      ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj.write).f_Event_counters
        .Add(C_Monitor_files_changing.
      M_count_events(
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time, 
       next_time,
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time
       ));
      changed = true;
       AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj.write).f_Last_time,
       C_Date_time.M_Add_seconds(
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time,  1  
        ).Obj ); 
      ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time.Ref_dec_hard();
      }
    second_index = 0;
    // The oldest counters are dropped from the front. The bound is Count-600 plus one, so the loop
    // runs Count-599 times when that is positive: 600 counters become 599, 605 become 599, and at
    // most 599 remain.
    long excess_end = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Event_counters.Count - 600;
    excess_end++;
for( ; second_index < excess_end; second_index++)
   { ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Event_counters.Delete(
        0
          );
     changed = true;
   }
  }
   // The log and graph are refreshed only when a counter was added or removed. That happens on
   // every tick in which a whole second passed for some area.
   if( changed ) 
      { THIS.Do.M_update_log(  );
        ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();
      }
       break ;
      default:  base.M_timer();
      break ; 
     }
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   now_time.Discard_struct();
   now_limit.Discard_struct();
   next_time.Discard_struct();
}
 } // M_timer()

 /// <summary>
 /// Paint handler. P_HINTS and unknown senders use the base painter. PBOX is cleared to black and
 /// each area row is drawn with one scale shared by all rows, so bar heights compare across areas.
 /// </summary>
 public override void M_paint(  ) {
   if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
   long max_count = 0;
   long area_index = 0;
   long count = 0;
   long graph_area = 0;
try
{
   string sender_alias = THIS.Do.M_sender_alias();
   int  alias_index = -1;
   switch( (sender_alias + "\0")[0] ) 
     { case 'P':
     if( "P_HINTS".Equals( sender_alias)) alias_index = 0; else if( "PBOX".Equals( sender_alias)) alias_index
      = 1; break ;
       default:  break ;
     }
   switch(  alias_index )
     { case 0: // P_HINTS
      base.M_paint();
       break ;
        case 1: // PBOX
       AL4_object.Object_assign_hard( ref canvas,
        ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).F_Canvas.Obj ); 
       ((C_Canvas) canvas.Obj.write).F_Background = 4278190080 /*Black*/;  
       ((C_Canvas) canvas.Obj).Do.M_Erase();
       // The scale starts from a count of 9 and rises to the largest counter of any area. X_m is
       // the truncated square root plus one, so it is at least 4: a largest count of 5 gives 4, 50
       // gives 8, and 1000 gives 32.
       max_count = 9;
       area_index = 0;
       long area_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count - 1;
       area_end++;
for( ; area_index < area_end; area_index++)
   {  for( int  counter_count=(int)
           ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Event_counters.Count, counter_index = 0 
                ;  counter_index < counter_count ;  counter_index++ )
       {  count = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Event_counters.get_int(
            counter_index );
          max_count = C_Sorting.M_Max1(max_count, count);
        }
       }
    area_index = 0;
    long graph_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count - 1;
    graph_end++;
for( ; area_index < graph_end; area_index++)
   { graph_area = area_index ;
      THIS.Do.M_draw_graph(graph_area, (long) Math.Truncate(C_Mathematics.M_sqrt(max_count)) + 1   );
      }
 break ;
      default:  base.M_paint();
      break ; 
     }
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   canvas.Ref_dec_hard();
}
 } // M_paint()

/// <summary>
/// Draws area X_i as one horizontal band: a separator line above all but the first band, one bar
/// per counter from the right edge leftward, a selection block behind chosen bars, and the area
/// caption with a black shadow. X_m is the shared scale from M_paint. Every canvas colour and the
/// font's bold flag are restored by try/finally, so each row starts from the same state.
/// </summary>
public virtual void M_draw_graph( long X_i, long X_m ) {
   double row_height = 0;
   Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
   Ref_obj row_rect = C_Geometry.St_rect.New();
   Ref_obj line_end = C_Geometry.St_point.New();
   double x_pos = 0;
   Ref_obj bar_time = C_Date_time.St_date_time.New();
   long count = 0;
   double bar_height = 0;
   Ref_obj selection_rect = C_Geometry.St_rect.New();
   Ref_obj bar_rect = C_Geometry.St_rect.New();
   string caption = "";
   Ref_obj shadow_pos = C_Geometry.St_point.New();
   Ref_obj caption_pos = C_Geometry.St_point.New();
try
{
   // Rows share the box height equally: with 4 areas and a 200-high box, each row is 50 high.
   // M_mouse_down and M_mouse_move repeat the same division, so all three must agree for clicks to
   // land on the drawn row.
   row_height = AL4_system.Safe_div( 
    ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(), 
     ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count );
   AL4_object.Object_assign_hard( ref canvas,
    ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).F_Canvas.Obj ); 
   AL4_object.Object_assign_hard( ref row_rect, C_Geometry.St_rect.New().Obj );
       AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) row_rect.Obj.write).f_Loc, C_Geometry.M_Pt( 0.0
           , X_i * row_height ).Obj ); 
    ((C_Geometry.St_rect) row_rect.Obj).f_Loc.Ref_dec_hard();
      ((C_Geometry.St_rect) row_rect.Obj.write).f_Width = ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width()
      ;
    ((C_Geometry.St_rect) row_rect.Obj.write).f_Height = row_height;
    // No line is drawn above the first row, so the top edge of the box stays plain.
    if( X_i > 0 ) 
      { ((C_Canvas) canvas.Obj.write).F_Foreground = 4290822336 /*Silver*/;  
       AL4_object.Object_assign_hard( ref line_end,
        C_Geometry.M_Offset(
         ((C_Geometry.St_rect) row_rect.Obj).f_Loc,
         ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(),  0.0
           ).Obj ); 
       line_end.Ref_dec_hard();
       ((C_Canvas) canvas.Obj).Do.M_Line(
         ((C_Geometry.St_rect) row_rect.Obj).f_Loc,
        line_end ); 
     }
    x_pos = ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width()
      ;
    // bar_time starts half a second after f_Last_time and drops one second before each bar. The
    // newest bar is therefore stamped 0.5 seconds before f_Last_time, the middle of the second its
    // counter covers, and that midpoint is what the selection window is compared with.
    AL4_object.Object_assign_hard( ref bar_time,
     C_Date_time.M_Add_millisec( 
     ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Last_time,  500  
      ).Obj ); 
    bar_time.Ref_dec_hard();
    ((C_Canvas) canvas.Obj.write).F_Foreground = 4278255360 /*Green*/;  
   for( int  counter_index=(int)
     ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Event_counters.Count - 
     1 ;  counter_index >= 0 ;  counter_index-- )
   { count =  ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Event_counters.get_int(
        counter_index );
     // Bars are F_Width_1 wide and run right to left, from newest to oldest.
     x_pos = x_pos - ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1;
    AL4_object.Object_assign_hard( ref bar_time,
     C_Date_time.M_Add_seconds( 
     bar_time,  -1  
      ).Obj ); 
    bar_time.Ref_dec_hard();
     // Counters that no longer fit are not drawn: a 600-wide box with F_Width_1 = 3 shows the
     // newest 200 seconds.
     if( x_pos < 0 )
       break ;
    // Seconds with no events leave a gap. The colour state is saved only for non-zero counts.
    if( count != 0 ) 
     { 
      long old_fore = ((C_Canvas) canvas.Obj).F_Foreground ;
       try
        { 
         long old_back = ((C_Canvas) canvas.Obj).F_Background ;
       // Colour bands: 1 to 3 is white, and 4 to 9 keeps the green set before the loop. Four more
       // constants cover 10 or more, 100 or more, 1000 or more and 10000 or more; they are tested
       // from the top down, so the highest band reached wins.
       try
        { if( count <= 3 )
           { ((C_Canvas) canvas.Obj.write).F_Foreground = 4294967295 /*White*/;  }
        else if( count >= 10000 ) 
           { ((C_Canvas) canvas.Obj.write).F_Foreground = 4281571839  ; }
        else if( count >= 1000 ) 
           { ((C_Canvas) canvas.Obj.write).F_Foreground = 4286578816  ; }
        else if( count >= 100 ) 
           { ((C_Canvas) canvas.Obj.write).F_Foreground = 4278255615  ; }
        else if( count >= 10 ) 
           { ((C_Canvas) canvas.Obj.write).F_Foreground = 4294967040  ; }
        // Height grows with the square root of the count relative to the scale, with a minimum of
        // 1. In a 50-high row with X_m 4, a count of 16 gives sqrt(50*16/4) = sqrt(200), about
        // 14.1, and a count of 1 gives about 3.5.
        bar_height = C_Sorting.M_Maximum_of_two_values(
         C_Mathematics.M_sqrt(  AL4_system.Safe_div( row_height * count, X_m )
         ),
         1 );
        ((C_Canvas) canvas.Obj.write).F_Background = ((C_Canvas) canvas.Obj).F_Foreground ; 
        // The selection block is drawn before the bar so the bar stays on top. It spans the full
        // row height and F_Width_1, and appears only for non-zero bars of the selected area whose
        // midpoint time lies inside F_selected_from..F_selected_to.
        if( X_i == ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area 
          &&  C_Date_time.M_Compare( bar_time, 
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_from ) >= 0 
          &&  C_Date_time.M_Compare( bar_time, 
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_to ) <= 0 
          ) 
          { 
           long old_selection_back = ((C_Canvas) canvas.Obj).F_Background ;
       try
        { ((C_Canvas) canvas.Obj.write).F_Background = 4290822336 /*Silver*/;  
           long old_selection_fore = ((C_Canvas) canvas.Obj).F_Foreground ;
       try
        { ((C_Canvas) canvas.Obj.write).F_Foreground = 4290822336 /*Silver*/;  
           AL4_object.Object_assign_hard( ref selection_rect, C_Geometry.St_rect.New().Obj );
           AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) selection_rect.Obj.write).f_Loc, C_Geometry.M_Pt( x_pos,
               C_Geometry.M_Top( 
           row_rect )).Obj ); 
           ((C_Geometry.St_rect) selection_rect.Obj).f_Loc.Ref_dec_hard();
           ((C_Geometry.St_rect) selection_rect.Obj.write).f_Width = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1;
           ((C_Geometry.St_rect) selection_rect.Obj.write).f_Height = ((C_Geometry.St_rect) row_rect.Obj).f_Height;
           ((C_Canvas) canvas.Obj).Do.M_Rect(selection_rect  );
          }
       finally
        { ((C_Canvas) canvas.Obj.write).F_Foreground = old_selection_fore; }
}
       finally
        { ((C_Canvas) canvas.Obj.write).F_Background = old_selection_back; }
        }
        // The bar is centred vertically in the row and made one pixel, converted to points,
        // narrower than F_Width_1, which leaves a gap between neighbouring bars.
        AL4_object.Object_assign_hard( ref bar_rect, C_Geometry.St_rect.New().Obj );
           AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) bar_rect.Obj.write).f_Loc, C_Geometry.M_Pt( x_pos, 
            C_Geometry.M_Top( 
           row_rect ) + AL4_system.Safe_div(  row_height , ( 2 ) ) - AL4_system.Safe_div(
           bar_height  , ( 2 ) ) ).Obj ); 
        ((C_Geometry.St_rect) bar_rect.Obj).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect) bar_rect.Obj.write).f_Width = 
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1 -
          C_Canvas.M_Pixels_to_points( 1 )  ;
        ((C_Geometry.St_rect) bar_rect.Obj.write).f_Height = bar_height;
        ((C_Canvas) canvas.Obj).Do.M_Rect(bar_rect  );
       }
       finally
        { ((C_Canvas) canvas.Obj.write).F_Background = old_back; }
}
       finally
        { ((C_Canvas) canvas.Obj.write).F_Foreground = old_fore; }
      }
   }
   // The caption is silver and not bold by default, white and bold for the selected area. The text
   // is drawn twice: first in black, offset by 2, as a shadow, then in that colour offset by 1.
   long old_text_fore = ((C_Canvas) canvas.Obj).F_Foreground ; 
   try
    {  ((C_Canvas) canvas.Obj.write).F_Foreground = 4290822336 /*Silver*/;  bool old_bold = 
      ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj).F_Bold ;
       try
        { ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj.write).F_Bold = false;  
    if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area == X_i ) 
       { ((C_Canvas) canvas.Obj.write).F_Foreground = 4294967295 /*White*/;  
        ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj.write).F_Bold = true;
       }
    long old_shadow_fore = ((C_Canvas) canvas.Obj).F_Foreground ; 
    try
    { ((C_Canvas) canvas.Obj.write).F_Foreground = 4278190080 /*Black*/;  
     caption = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Area_name;
     // The Temp row's caption also shows its first root, the temporary directory.
     if( "Temp".Equals(caption) ) 
        caption = caption + " " + ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Root_dir.get_str(
         0
          );
     AL4_object.Object_assign_hard( ref shadow_pos,
      C_Geometry.M_Pt( 2,
      C_Geometry.M_Top( 
       row_rect  )
        + 2
      ).Obj ); 
        shadow_pos.Ref_dec_hard();
     ((C_Canvas) canvas.Obj).Do.M_Text(
     shadow_pos, 
     caption );
    }
    finally
     { ((C_Canvas) canvas.Obj.write).F_Foreground = old_shadow_fore; }
    caption = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Area_name;
    if( "Temp".Equals(caption) ) 
     caption = caption + " " + ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)X_i).Obj).f_Root_dir.get_str(
         0
          );
    AL4_object.Object_assign_hard( ref caption_pos,
      C_Geometry.M_Pt( 1,
      C_Geometry.M_Top( 
       row_rect  )
        + 1
      ).Obj ); 
        caption_pos.Ref_dec_hard();
    ((C_Canvas) canvas.Obj).Do.M_Text(
     caption_pos, 
     caption );
   }
       finally
        { ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj.write).F_Bold = old_bold; }
   }
       finally
        { ((C_Canvas) canvas.Obj.write).F_Foreground = old_text_fore; }
}
finally
 {  canvas.Ref_dec_hard();
   row_rect.Discard_struct();
   line_end.Discard_struct();
   bar_time.Discard_struct();
   selection_rect.Discard_struct();
   bar_rect.Discard_struct();
   shadow_pos.Discard_struct();
   caption_pos.Discard_struct();
}
 } // M_draw_graph( X_i, X_m )

/// <summary>
/// Saves the position under the same key M_after_CONSTRUCT restores from.
/// </summary>
public override void M_moved(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
try
{
   THIS.Do.M_Save_bounds( "ColorCommander", 
   ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + 
    "\\Monitor_disk"  , "*" );
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally { AL4_system.Recursion_counter--; }
 } // M_moved()

/// <summary>
/// A resize saves the bounds and also the log height and bar width; during construction,
/// M_save_log_height returns early.
/// </summary>
public override void M_resize(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
try
{
   THIS.Do.M_Save_bounds( "ColorCommander", 
   ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + 
    "\\Monitor_disk"  , "*" );
   THIS.Do.M_save_log_height(  );
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally { AL4_system.Recursion_counter--; }
 } // M_resize()

/// <summary>
/// Writes F_Width_1 as Width_1_pulse and the current COL_LOG height as Log_height to the session's
/// config. M_resize, M_mouse_up, M_key_down and M_change_widht_1 all call it.
/// </summary>
public virtual void M_save_log_height(  ) {
   Ref_obj config = C_Config.NoneObj_C_Config.hard_link;
try
{
   if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_in_construct ) 
      return  ;
   AL4_object.Object_assign_hard( ref config, C_Config.M_New_write_config(
     ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(), 0
      , ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + "\\Monitor_disk").Obj ); 
   config.Ref_dec_hard();
            ((C_Config) config.Obj).Do.M_Set_i( "Width_1_pulse", 
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
       );
   ((C_Config) config.Obj).Do.M_Set_r( "Log_height", 
     THIS.Do.M_Column_height( "COL_LOG" )
       );
}
finally
 { config.Ref_dec_hard();
}
 } // M_save_log_height()

 /// <summary>
 /// Every mouse release stores the current log height and bar width through M_save_log_height.
 /// </summary>
 public override void M_mouse_up(  ) {
   if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
try
{
   THIS.Do.M_save_log_height(  );
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally { AL4_system.Recursion_counter--; }
 } // M_mouse_up()

 /// <summary>
 /// A left click on the graph chooses an area row and a two-second window around the clicked time.
 /// It then scrolls the log to the first entry in that window or, failing that, to the next later
 /// entry, moving the window onto it. Button 2 inside the graph changes the bar width instead.
 /// </summary>
 public override void M_mouse_down(  ) {
   if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   Ref_obj pbox_bounds_wheel = C_Geometry.St_rect.New();
   Ref_obj mouse_wheel = C_Geometry.St_point.New();
   Ref_obj mouse_width = C_Geometry.St_point.New();
   Ref_obj mouse_pos = C_Geometry.St_point.New();
   Ref_obj pbox_bounds = C_Geometry.St_rect.New();
   double row_height = 0;
   Ref_obj mouse_row = C_Geometry.St_point.New();
   Ref_obj bounds_row = C_Geometry.St_rect.New();
   double seconds_back = 0;
   Ref_obj bounds_time = C_Geometry.St_rect.New();
   Ref_obj mouse_time = C_Geometry.St_point.New();
   long area_index = 0;
   Ref_obj clicked_time = C_Date_time.St_date_time.New();
   long log_index = 0;
try
{
   // Button 2 never selects. Inside the graph it widens bars when clicked right of centre and
   // narrows them otherwise; outside the graph it does nothing. Both paths return.
   if(  THIS.Do.M_mouse_button() == 2) 
      { AL4_object.Object_assign_hard( ref pbox_bounds_wheel,
       ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       pbox_bounds_wheel.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref mouse_wheel, THIS.Do.M_mouse().Obj );
       mouse_wheel.Ref_dec_hard();
       if( C_Geometry.M_Contains( pbox_bounds_wheel, mouse_wheel ))
        { AL4_object.Object_assign_hard( ref mouse_width,
          THIS.Do.M_mouse().Obj ); 
         mouse_width.Ref_dec_hard();
         THIS.Do.M_change_widht_1( 
          ((C_Geometry.St_point) mouse_width.Obj).f_X
          > AL4_system.Safe_div(
          ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(),
            2  )
              );
        }
       return  ;
      }
    AL4_object.Object_assign_hard( ref mouse_pos, THIS.Do.M_mouse().Obj );
    mouse_pos.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref pbox_bounds,
     ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       pbox_bounds.Ref_dec_hard();
    // Clicks below the graph's bottom edge are ignored.
    if( C_Geometry.M_Bottom( 
      pbox_bounds ) < ((C_Geometry.St_point) mouse_pos.Obj).f_Y )
           return  ;
    row_height = AL4_system.Safe_div(
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(),
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count );
    // The row is the offset from the graph's top divided by the row height, truncated: with
    // 50-high rows, a click 120 below the top selects area 2.
    AL4_object.Object_assign_hard( ref mouse_row, THIS.Do.M_mouse().Obj );
    mouse_row.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref bounds_row,
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       bounds_row.Ref_dec_hard();
    ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_area = 
     (long) Math.Truncate(
       AL4_system.Safe_div(
        ((C_Geometry.St_point) mouse_row.Obj).f_Y
        - C_Geometry.M_Top( 
       bounds_row ) ,
     row_height  ));
    ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();
    AL4_object.Object_assign_hard( ref bounds_time,
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       bounds_time.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref mouse_time, THIS.Do.M_mouse().Obj );
    mouse_time.Ref_dec_hard();
    // The distance from the right edge, measured in bar widths, as a fraction. With F_Width_1 = 3,
    // a click 10 left of the edge gives 3.33, which is truncated below to -3 seconds.
    seconds_back = AL4_system.Safe_div(
      C_Geometry.M_Right( 
       bounds_time ) 
        - ((C_Geometry.St_point) mouse_time.Obj).f_X
        , ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
       );
    // This loop runs once, for F_selected_area only. It serves as a scoped block, and the returns
    // inside it leave the method.
    area_index = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
    long area_end =  ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
    area_end++;
for( ; area_index < area_end; area_index++)
   {  AL4_object.Object_assign_hard( ref clicked_time,
      C_Date_time.M_Add_seconds( 
      ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Last_time,     (long) Math.Truncate(-seconds_back     ) 
       ).Obj ); 
     clicked_time.Ref_dec_hard();
     // clicked_time is f_Last_time minus the whole seconds back, and the window reaches one second
     // either side. With f_Last_time at 12:00:10 and 3 seconds back, the window runs from 12:00:06
     // to 12:00:08.
     AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_from,
     C_Date_time.M_Add_seconds( 
      clicked_time, 
      -1  
       ).Obj ); 
    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_from.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_to,
     C_Date_time.M_Add_seconds( 
      clicked_time, 
      1  
       ).Obj ); 
    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_to.Ref_dec_hard();
    // The log is rebuilt for the new area before scrolling, because the clamp below reads that
    // table's M_Count and M_Lines_visible.
    THIS.Do.M_update_log(  );
    // Scrolls to the first logged time inside the window. The top line is clamped to
    // 0..Count-Lines_visible, so an entry near the end scrolls only as far as a full view allows.
    // The index counted is the one in f_Log_time, the full log.
    log_index = 0;
    long log_end = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.Count - 1;
    log_end++;
for( ; log_index < log_end; log_index++)
   { if( C_Date_time.M_Compare( 
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
        log_index ),
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_from ) >= 0 
      &&  C_Date_time.M_Compare( 
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
        log_index ),
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_to ) <= 0 
      ) 
 { ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_top_line(  
        C_Sorting.M_Max1(C_Sorting.M_Min1( log_index, 
            ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Count() -
               ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Lines_visible()
            ),
           0
          )
       ) ;
         return  ;
    }
      }
    // With no entry in the window, the first entry later than F_selected_to becomes the new
    // centre: the window moves to one second either side of it and the log scrolls there. With no
    // later entry, nothing scrolls.
    log_index = 0;
    long next_end = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.Count - 1;
    next_end++;
for( ; log_index < next_end; log_index++)
   { if( C_Date_time.M_Compare( 
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
        log_index ),
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_to ) > 0 ) 
       { AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_from, 
         C_Date_time.M_Add_seconds( 
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
           log_index ),
          -1  
           ).Obj ); 
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_from.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_to, 
         C_Date_time.M_Add_seconds( 
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
           log_index ),
          1  
           ).Obj ); 
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_to.Ref_dec_hard();
     ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_top_line(  
        C_Sorting.M_Max1(C_Sorting.M_Min1( log_index, 
            ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Count() -
               ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Lines_visible()
            ),
           0
          )
       ) ;
      return  ;
      }
  }
   }
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   pbox_bounds_wheel.Discard_struct();
   mouse_wheel.Discard_struct();
   mouse_width.Discard_struct();
   mouse_pos.Discard_struct();
   pbox_bounds.Discard_struct();
   mouse_row.Discard_struct();
   bounds_row.Discard_struct();
   bounds_time.Discard_struct();
   mouse_time.Discard_struct();
   clicked_time.Discard_struct();
}
 } // M_mouse_down()

/// <summary>
/// Fills the virtual table's current row: the time as HH:mm:ss.nnn, the op through M_only_op, and
/// the file name and folder taken from the text after the first space. Row colours come from the
/// folder (background) and the extension (foreground) and are lightened and mixed for the selected
/// row. Rows whose time falls in the selected window are bold.
/// </summary>
public override void M_Get_info(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   long row = 0;
   long area_index = 0;
   string entry = "";
   Ref_obj entry_time = C_Date_time.St_date_time.New();
try
{
   base.M_Get_info();
   // f_Item is the row being drawn. A negative value is the header, which is drawn in themed black
   // on silver.
   row =  ((C_Paint_table.St_drawing_item) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Drawing.Obj).f_Item;
   ((C_Font) ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = false;
   if( row < 0 ) 
     { ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(
        4278190080  /*Black*/
          );
      ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(
        4290822336  /*Silver*/
          );
      return  ;
    }
   ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(
     4294967295  /*White*/
       );
   ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(
      4278190080  /*Black*/
       );
    // A single pass over the selected area only, used as a block.
    area_index = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
    long area_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
    area_end++;
for( ; area_index < area_end; area_index++)
   {
    // The source must be the same list M_update_log counted: the full f_Log_ch and f_Log_time when
    // the filter is exactly ACDRT, otherwise the filtered f_FLog_ch and f_FLog_time. Reading the
    // other list would make rows point at the wrong entries.
    if( "ACDRT".Equals(
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op ))
      {  entry = C_String_functions.M_After(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch
           .get_str( (int)row),   " " );
      // A clone of the row's time is kept for the bold test at the end.
      AL4_object.Object_assign_hard( ref entry_time,
       ((Structure_any) ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)row).Obj).Clone().Obj ); 
       entry_time.Ref_dec_hard();
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Date_time.M_Format(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
           row )
        , "HH:mm:ss.nnn"));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Monitor_files_changing.M_only_op( 
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch.get_str((int)
           row )
        ));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_file_name(entry)  
       );
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_path(entry)  
       );
    }
    else {  
       entry = C_String_functions.M_After(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch
           .get_str( (int)row),   " " );
      AL4_object.Object_assign_hard( ref entry_time,
       ((Structure_any) ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_time.get_obj((int)row).Obj).Clone().Obj ); 
       entry_time.Ref_dec_hard();
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Date_time.M_Format(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_time.get_obj((int)
           row )
        , "HH:mm:ss.nnn"));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Monitor_files_changing.M_only_op( 
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch.get_str((int)
           row )
        ));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_file_name(entry)  
       );
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_path(entry)  
       );
     }
    // The first selected row's path text is remembered in F_selected_ch, which M_Handle_change
    // uses to find the row again after a filtered refresh.
    if( ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Selection.get_int(
         0
          ) == row ) 
         ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_ch = entry;
    ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Unique_color(
     C_File_path.M_Extract_path(entry) );
    ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Color_by_ext(
      C_String_functions.M_Lower(
       C_String_functions.M_Remove_starting( C_File_path.M_Ext(entry),
      "." )));
     // For the selected row, both colours are lightened, then the text colour is mixed with black
     // in the dark theme and with white otherwise.
     if( ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Selection.get_int(
         0
          ) == row ) 
      { ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Background = 
         C_Paintbox.M_Lighten_color( 
           ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj).F_Background );
       ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Foreground = 
          C_Paintbox.M_Lighten_color( 
           ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj).F_Foreground ); 
       if(((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Dark)
            ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Foreground = C_Canvas.M_Mix(
              ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj).F_Foreground,
             4278190080 /*Black*/ );
        else
            ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj.write).F_Foreground = C_Canvas.M_Mix(
              ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj).F_Foreground,
             4294967295 /*White*/ );
        }
    // Bold marks entries inside F_selected_from..F_selected_to, the same window that highlights
    // graph bars.
    if( C_Date_time.M_Compare( 
       entry_time ,
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_from
           ) 
         >= 0 
          &&  C_Date_time.M_Compare( 
       entry_time ,
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_to
           ) 
         <= 0 
          ) 
          ((C_Font) ((C_Canvas) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = true;
   }
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   entry_time.Discard_struct();
}
 } // M_Get_info()

 /// <summary>
 /// Applies scaling once the form is shown.
 /// </summary>
 public override void M_shown(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
try
{
   THIS.Do.M_apply_scale();
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally { AL4_system.Recursion_counter--; }
 } // M_shown()

/// <summary>
/// Font and line height follow the main form's F_Scale: a scale of 1.5 gives font 16.5 and line
/// height 18. M_mouse_move and M_mouse_double_click divide by F_Line_height, so row hit-testing
/// follows this setting too.
/// </summary>
public virtual void M_apply_scale(  ) {
   ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_font_size(
    11 * ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Scale  );
   ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_line_height(
    12 * ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Scale  );
 } // M_apply_scale()

/// <summary>
/// Sets the hint from what is under the pointer, checking in order the graph, the filter button,
/// the settings button and the log table; the first hit returns. Over the graph, the hint is the
/// event count of the second under the pointer; over the log, it is the text of the cell under the
/// pointer.
/// </summary>
public override void M_mouse_move(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   Ref_obj pbox_bounds = C_Geometry.St_rect.New();
   Ref_obj mouse_pbox = C_Geometry.St_point.New();
   double row_height = 0;
   long row = 0;
   Ref_obj mouse_row = C_Geometry.St_point.New();
   Ref_obj bounds_row = C_Geometry.St_rect.New();
   double offset = 0;
   Ref_obj bounds_col = C_Geometry.St_rect.New();
   Ref_obj mouse_col = C_Geometry.St_point.New();
   long area_index = 0;
   long event_count = 0;
   string old_hint = "";
   Ref_obj button_bounds = C_Geometry.St_rect.New();
   Ref_obj mouse_button = C_Geometry.St_point.New();
   Ref_obj settings_bounds = C_Geometry.St_rect.New();
   Ref_obj mouse_settings = C_Geometry.St_point.New();
   Ref_obj mouse_log = C_Geometry.St_point.New();
   Ref_obj log_bounds = C_Geometry.St_rect.New();
   Ref_obj mouse_log_bottom = C_Geometry.St_point.New();
   Ref_obj log_bounds_bottom = C_Geometry.St_rect.New();
   Ref_obj visible_area = C_Geometry.St_rect.New();
   long column_found = 0;
   long column_index = 0;
   Ref_obj mouse_column = C_Geometry.St_point.New();
   Ref_obj log_bounds_column = C_Geometry.St_rect.New();
   string entry = "";
   Ref_obj entry_time = C_Date_time.St_date_time.New();
try
{
   base.M_mouse_move(  );
    AL4_object.Object_assign_hard( ref pbox_bounds,
     ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       pbox_bounds.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref mouse_pbox, THIS.Do.M_mouse().Obj );
    mouse_pbox.Ref_dec_hard();
    if( C_Geometry.M_Contains( pbox_bounds, mouse_pbox ))
      { row_height = AL4_system.Safe_div(
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height(),
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count );
       AL4_object.Object_assign_hard( ref mouse_row, THIS.Do.M_mouse().Obj );
       mouse_row.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref bounds_row,
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       bounds_row.Ref_dec_hard();
       row = (long) Math.Truncate(
        AL4_system.Safe_div(
        ((C_Geometry.St_point) mouse_row.Obj).f_Y
        - C_Geometry.M_Top( 
       bounds_row ) ,
        row_height  ));
       AL4_object.Object_assign_hard( ref bounds_col,
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       bounds_col.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref mouse_col, THIS.Do.M_mouse().Obj );
       mouse_col.Ref_dec_hard();
        // Seconds back from the right edge, as in M_mouse_down. The counter index is Count-1 minus
        // the whole part, so anything from 0 to just under one bar width from the edge reads the
        // newest counter.
        offset = AL4_system.Safe_div(
       C_Geometry.M_Right( 
        bounds_col ) 
        - ((C_Geometry.St_point) mouse_col.Obj).f_X
        , ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
        )  ;
     // Runs once, for the row under the pointer, as a block.
     area_index =  row ;
    long row_end = row ;
    row_end++;
     for( ; area_index < row_end ; area_index++ )
      { old_hint = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Hint ;
        event_count = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Event_counters.get_int((int)(            
        ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Event_counters.Count - 
        1 - (long) Math.Truncate(offset)))  ;
        // An empty second leaves the previous hint in place.
        if( event_count == 0 )
          return  ;
        ((C_Form_common) THIS.hard_link.Obj.write).F_Hint = AL4_system.Str( event_count );
        // The hint box repaints only when the text actually changed, so moving within one bar does
        // not repaint it.
        if( !((C_Monitor_files_changing) THIS.hard_link.Obj).F_Hint.Equals(old_hint))
           ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
        return  ;
    }
      }
   AL4_object.Object_assign_hard( ref button_bounds,
     ((C_Button) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Button_filter.Obj).Do.M_Bounds().Obj ); 
       button_bounds.Ref_dec_hard();
   AL4_object.Object_assign_hard( ref mouse_button, THIS.Do.M_mouse().Obj );
   mouse_button.Ref_dec_hard();
   // The filter button's hint joins a localized label with M_represent_in_hint of the current
   // filter letters.
   if( C_Geometry.M_Contains( button_bounds, mouse_button ))
     { ((C_Form_common) THIS.hard_link.Obj.write).F_Hint = 
        AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 15] +  (
         ": " + C_Monitor_files_changing.M_represent_in_hint( 
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op ));
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
      return  ;
    }
   AL4_object.Object_assign_hard( ref settings_bounds,
     ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Bounds().Obj ); 
       settings_bounds.Ref_dec_hard();
   AL4_object.Object_assign_hard( ref mouse_settings, THIS.Do.M_mouse().Obj );
   mouse_settings.Ref_dec_hard();
   if( C_Geometry.M_Contains( settings_bounds, mouse_settings ))
     { ((C_Form_common) THIS.hard_link.Obj.write).F_Hint = AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 16];
      ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
      return  ;
    }
   AL4_object.Object_assign_hard( ref mouse_log, THIS.Do.M_mouse().Obj );
   mouse_log.Ref_dec_hard();
   AL4_object.Object_assign_hard( ref log_bounds,
     ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Bounds().Obj ); 
       log_bounds.Ref_dec_hard();
     row = (long) Math.Truncate(
     AL4_system.Safe_div(
     ((C_Geometry.St_point) mouse_log.Obj).f_Y
     - C_Geometry.M_Top( 
       log_bounds ) ,
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Line_height
     ) );
   row = row - 1;
  AL4_object.Object_assign_hard( ref mouse_log_bottom, THIS.Do.M_mouse().Obj );
    mouse_log_bottom.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref log_bounds_bottom,
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Bounds().Obj ); 
       log_bounds_bottom.Ref_dec_hard();
   // The header line, the area below the table and rows past the last entry all leave the hint as
   // it is.
   if( row < 0 || C_Geometry.M_Bottom( 
       log_bounds_bottom ) 
     < ((C_Geometry.St_point) mouse_log_bottom.Obj).f_Y ) 
     return  ;
    row = row + ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Top_line();
    if( row >= ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Count())
       return  ;
     AL4_object.Object_assign_hard( ref visible_area,
       ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Visible_area().Obj ); 
       visible_area.Ref_dec_hard();
   // Finds the column under the pointer. Starting from minus the visible area's left edge, to
   // allow for horizontal scrolling, column widths are added until the running right edge passes
   // the pointer. With widths 90, 60, 100 and 500, no scroll and the pointer 120 into the table,
   // 90 is not past 120 but 150 is, so column 1, Op, is chosen.
   offset = -C_Geometry.M_Left(visible_area);
   column_found = -1;
     column_index = 0;
    long column_end = 3;
    column_end++;
     for( ; column_index < column_end ; column_index++ )
      { offset = offset + ((C_Paint_table.St_column) ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Column.get_obj((int)column_index).Obj).f_Width;
      AL4_object.Object_assign_hard( ref mouse_column, THIS.Do.M_mouse().Obj );
        mouse_column.Ref_dec_hard();
        AL4_object.Object_assign_hard( ref log_bounds_column,
         ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Bounds().Obj ); 
       log_bounds_column.Ref_dec_hard();
        if( ((C_Geometry.St_point) mouse_column.Obj).f_X
        - C_Geometry.M_Left( 
       log_bounds_column ) < offset )
         { column_found = column_index ;
          break;
         }
        }
 // Past the fourth column there is no cell, so no hint is set.
 if( column_found < 0 )
      return  ;
    ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Current_row.Clear();
    area_index = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area ;
    long selected_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area ;
    selected_end++;
     for( ; area_index < selected_end ; area_index++ )
    {
    if( "ACDRT".Equals(
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op ))
      {  entry = C_String_functions.M_After(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch
           .get_str( (int)row),   " " );
      AL4_object.Object_assign_hard( ref entry_time,
       ((Structure_any) ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)row).Obj).Clone().Obj ); 
      entry_time.Ref_dec_hard();
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Date_time.M_Format(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj((int)
           row )
        , "HH:mm:ss.nnn"));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Monitor_files_changing.M_only_op( 
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch.get_str((int)
           row )
        ));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_file_name(entry)  
       );
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_path(entry)  
       );
    }
    else {  
       entry = C_String_functions.M_After(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch
           .get_str( (int)row),   " " );
      AL4_object.Object_assign_hard( ref entry_time,
       ((Structure_any) ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_time.get_obj((int)row).Obj).Clone().Obj ); 
      entry_time.Ref_dec_hard();
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Date_time.M_Format(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_time.get_obj((int)
           row )
        , "HH:mm:ss.nnn"));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(
           C_Monitor_files_changing.M_only_op( 
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch.get_str((int)
           row )
        ));
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_file_name(entry)  
       );
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj.write).F_Current_row.Add(C_File_path.M_Extract_path(entry)  
       );
     }
    // As in M_Get_info, the selected row's text is remembered in F_selected_ch. The hint becomes
    // the cell built for the column that was found.
    if( ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Selection.get_int(
         0
          ) == row ) 
     { ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_selected_ch = entry;
      }
    ((C_Form_common) THIS.hard_link.Obj.write).F_Hint = 
       ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Current_row.get_str(
      (int)column_found  ) 
       ;
    ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
   }
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   pbox_bounds.Discard_struct();
   mouse_pbox.Discard_struct();
   mouse_row.Discard_struct();
   bounds_row.Discard_struct();
   bounds_col.Discard_struct();
   mouse_col.Discard_struct();
   button_bounds.Discard_struct();
   mouse_button.Discard_struct();
   settings_bounds.Discard_struct();
   mouse_settings.Discard_struct();
   mouse_log.Discard_struct();
   log_bounds.Discard_struct();
   mouse_log_bottom.Discard_struct();
   log_bounds_bottom.Discard_struct();
   visible_area.Discard_struct();
   mouse_column.Discard_struct();
   log_bounds_column.Discard_struct();
   entry_time.Discard_struct();
}
 } // M_mouse_move()

/// <summary>
/// Double-clicking a log row opens that entry's folder in the main form and asks its current view
/// to select the file. It then brings the main form forward, activating it explicitly only on
/// Windows, before showing it.
/// </summary>
public override void M_mouse_double_click(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   long row = 0;
   Ref_obj mouse_top = C_Geometry.St_point.New();
   Ref_obj bounds_top = C_Geometry.St_rect.New();
   Ref_obj mouse_bottom = C_Geometry.St_point.New();
   Ref_obj bounds_bottom = C_Geometry.St_rect.New();
   long area_index = 0;
   string entry = "";
   string dir = "";
try
{
   AL4_object.Object_assign_hard( ref mouse_top, THIS.Do.M_mouse().Obj );
   mouse_top.Ref_dec_hard();
   AL4_object.Object_assign_hard( ref bounds_top,
     ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Bounds().Obj ); 
       bounds_top.Ref_dec_hard();
   row = (long) Math.Truncate(
     AL4_system.Safe_div(
     ((C_Geometry.St_point) mouse_top.Obj).f_Y
     - C_Geometry.M_Top( 
       bounds_top ) ,
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).F_Line_height
     ) );
   // The same row calculation as M_mouse_move: the header line is subtracted and the scrolled top
   // line added.
   row = row - 1;
      AL4_object.Object_assign_hard( ref mouse_bottom, THIS.Do.M_mouse().Obj );
    mouse_bottom.Ref_dec_hard();
    AL4_object.Object_assign_hard( ref bounds_bottom,
      ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Bounds().Obj ); 
       bounds_bottom.Ref_dec_hard();
   if( row < 0 || C_Geometry.M_Bottom(
      bounds_bottom )
       < ((C_Geometry.St_point) mouse_bottom.Obj).f_Y )
      return  ;
   row = row + ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Top_line();
   if( row >= ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Count())
       return  ;
   area_index = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
   long area_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
   area_end++;
   for( ; area_index < area_end; area_index++)
      {
     // The entry text comes from the same list the table shows, full or filtered, so the row index
     // points at the line the user sees.
     if( "ACDRT".Equals(
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op ))
      {  entry = C_String_functions.M_After(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch
           .get_str( (int)row),   " " );
      }
    else {  
       entry = C_String_functions.M_After(
          ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch
           .get_str( (int)row),   " " );
     }
    dir = C_File_path.M_Extract_path(entry);
    ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Open_dir(
      dir, true  );
    ((C_Directory) AL4_system.As_obj(((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Current_proto(
      ), C_Directory.NoneObj_C_Directory.hard_link).Obj).Do.M_Want_select(
      C_File_path.M_Extract_file_name(entry )
      );
    if( ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows() )
           ((C_Screen) ((C_Form) THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Activate_form(
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_  );
    ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Show(  );
    }
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   mouse_top.Discard_struct();
   bounds_top.Discard_struct();
   mouse_bottom.Discard_struct();
   bounds_bottom.Discard_struct();
}
 } // M_mouse_double_click()

/// <summary>
/// Keys + and = widen the graph bars by one, up to 5; - and _ narrow them, down to 1. Every key,
/// matched or not, then saves the settings and repaints the graph, and 0 is returned.
/// </summary>
public override byte M_key_down(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   byte R_res = 0;
   int key_index = 0;
   string key_char = "";
try
{
   key_index = -1;
   key_char = ((C_Form.St_key_info) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Key.Obj).f_Char;
  switch( (key_char + "\0")[0] ) 
     { case '+':
     if( "+".Equals( key_char)) key_index = 0; break ;
       case '=':
     if( "=".Equals( key_char)) key_index = 0; break ;
       case '-':
     if( "-".Equals( key_char)) key_index = 1; break ;
       case '_':
     if( "_".Equals( key_char)) key_index = 1; break ;
       case ',':
       break;
       default:  break ;
     }
   switch(  key_index )
     {   case 0:
    ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Width_1 = C_Sorting.M_Min1(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
       + 1, 5);
    break;
    case 1:
     ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Width_1 = C_Sorting.M_Max1(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
         - 1, 1);
    break;
     }
   THIS.Do.M_save_log_height();
   ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();
    return R_res ;
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return 0;
 }
finally
 { AL4_system.Recursion_counter--; }
 } // M_key_down()

/// <summary>
/// The same width rule as the keys: an increase caps at 5 and a decrease stops at 1. A width of 8
/// loaded from config, where up to 10 is allowed, becomes 5 on increase but 7 on decrease.
/// </summary>
public virtual void M_change_widht_1( bool X_increase )
 { if( X_increase ) 
    ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Width_1 = C_Sorting.M_Min1(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
       + 1, 5);
   else
     ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Width_1 = C_Sorting.M_Max1(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Width_1
         - 1, 1);
   THIS.Do.M_save_log_height();
   ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Invalidate_all();
 } // M_change_widht_1( X_increase )

/// <summary>
/// Inside the graph, the wheel changes the bar width, with a negative vertical value widening the
/// bars. Elsewhere the base handler runs and its result is returned.
/// </summary>
public override bool M_mouse_wheel(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   bool R_res = false;
   Ref_obj pbox_bounds = C_Geometry.St_rect.New();
   Ref_obj mouse_pos = C_Geometry.St_point.New();
try
{
   AL4_object.Object_assign_hard( ref pbox_bounds,
     ((C_Paintbox) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_PBox.Obj).Do.M_Bounds().Obj ); 
       pbox_bounds.Ref_dec_hard();
   AL4_object.Object_assign_hard( ref mouse_pos, THIS.Do.M_mouse().Obj );
   mouse_pos.Ref_dec_hard();
   if( C_Geometry.M_Contains( pbox_bounds, mouse_pos )
      )
     {  THIS.Do.M_change_widht_1(
         THIS.Do.M_vertical_wheel() < 0
          ); 
      // Inside the graph, this returns false, the initial R_res.
      return R_res;
      }
   else R_res = base.M_mouse_wheel();

    return R_res ;
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return false;
 }
finally
 { AL4_system.Recursion_counter--; 
   pbox_bounds.Discard_struct();
   mouse_pos.Discard_struct();
}
 } // M_mouse_wheel()

/// <summary>
/// Click handler for two buttons. The filter button pops up the filter menu; the settings button
/// shows the alert settings dialog and then saves the results.
/// </summary>
public override void M_click(  )
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   Ref_obj config = C_Config.NoneObj_C_Config.hard_link;
try
{
   // The menu item aliases ALL, NONE, ADD, CHG, DEL, REN and TOO are handled by M_menu_item, and
   // each of the five op items is shown checked when F_Filter_op contains its letter A, C, D, R or
   // T. NON matches no case there, so choosing it only re-normalises the filter and refreshes.
   string sender_alias = THIS.Do.M_sender_alias();
   int  alias_index = -1;
   switch( (sender_alias + "\0")[0] ) 
     { case 'B':
     if( "BUTTON_FILTER".Equals( sender_alias)) alias_index = 0; break ;
       case 'S':
     if( "SETTINGS".Equals( sender_alias)) alias_index = 1; break ;
       default:  break ;
     }
   switch(  alias_index )
     { case 0: // BUTTON_FILTER
      THIS.Do.M_popup_menu("" + 
        C_Menu.M_Hotkey( 
        C_Menu.M_Item( "ALL", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 24]
           ), "")
        + 
         C_Menu.M_Hotkey( 
        C_Menu.M_Item( "NONE", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 25]
           ), "")
        + 
         C_Menu.M_Separator()
        + 
         C_Menu.M_Hotkey( 
         C_Menu.M_Checked( 
        C_Menu.M_Item( "ADD", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 26]
           ) , "A".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "A" ) 
         >= 0)
        , "")
        + 
         C_Menu.M_Hotkey( 
         C_Menu.M_Checked( 
        C_Menu.M_Item( "CHG", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 27]
           ) , "C".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "C" ) 
         >= 0)
        , "")
        + 
         C_Menu.M_Hotkey( 
         C_Menu.M_Checked( 
        C_Menu.M_Item( "DEL", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 28]
           ) , "D".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "D" ) 
         >= 0)
        , "")
        + 
         C_Menu.M_Hotkey( 
         C_Menu.M_Checked( 
        C_Menu.M_Item( "REN", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 29]
           ) , "R".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "R" ) 
         >= 0)
        , "")
        + 
         C_Menu.M_Hotkey( 
         C_Menu.M_Checked( 
        C_Menu.M_Item( "TOO", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 30]
           ) , "T".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "T" ) 
         >= 0)
        , "")
        + 
         C_Menu.M_Separator()
        + 
         C_Menu.M_Hotkey( 
        C_Menu.M_Item( "NON", 
          AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 31]
           ), "")
         );   
       break ;
        case 1: // SETTINGS
       // The settings dialog is made once and reused. Before its CONSTRUCT it gets weak links to
       // the screen and to this monitor.
       if( AL4_system.Is_none(  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Dialog_settings ) )  
          { AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Dialog_settings, C_Settings_monitor.New().Obj ); 
           AL4_object.Object_assign_weak( ref ((C_Settings_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Dialog_settings.Obj.write).F_Screen_,
             ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Screen_.Obj );
           AL4_object.Object_assign_weak( ref ((C_Settings_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Dialog_settings.Obj.write).F_Monitor_,
             THIS.hard_link.Obj );
           ((C_Settings_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Dialog_settings.Obj).Do.CONSTRUCT(  );
            }
         ((C_Settings_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Dialog_settings.Obj).
           Do.M_Show_modal(THIS.hard_link);
        // After the modal dialog returns, the alert rules are written to Alerts.txt and Alerts_on
        // to config. The settings button then shows the system colour when alerts are on, or
        // otherwise the off colour also used by M_Handle_change. M_do_flashes starts a flash only
        // from the system colour.
        THIS.Do.M_save_alerts();    
        AL4_object.Object_assign_hard( ref config, C_Config.M_New_write_config(
          ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(), 0
           , ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + "\\Monitor_disk").Obj ); 
        config.Ref_dec_hard();
            ((C_Config) config.Obj).Do.M_Set_b( "Alerts_on", 
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts_on
       );
        if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts_on )
               ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_background(
            C_Canvas.M_System_color(
             4
            ));
         else ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_background(
            4278190335  );
       break ;
     }
}
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; 
   config.Ref_dec_hard();
}
 } // M_click()

/// <summary>
/// Writes F_Alerts to Alerts.txt in a fixed-name folder under a special folder, creating that
/// folder when it is missing and returning quietly if it still does not exist. Each rule kept
/// becomes an [Alert=name] header followed by eight key=value lines, the format M_load_alerts
/// reads.
/// </summary>
public virtual void M_save_alerts(  ) {
   string file_path = "";
   long alert_index = 0;
   DynAStr lines = new DynAStr();
try
{
   file_path = C_String_functions.M_Trailing_slash(  C_System_functions.M_Get_special_dir(
     26 ));
   file_path = file_path +
          "ColorCommander" ;
   if( !C_File_path.M_Directory_exists(file_path) )
      C_File_path.M_Create_dir(file_path);
   if( !C_File_path.M_Directory_exists(file_path) ) 
      return  ;
   file_path = file_path + C_String_functions.M_Path_sep() +
         "Alerts.txt";
   alert_index = 0;
   long alert_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.Count - 1;
   alert_end++;
    // A rule with every text empty, zero count and wait, and zero RGB is not written at all, so
    // blank rows from the dialog do not reach the file. f_On alone does not keep a rule.
    for( ; alert_index < alert_end; alert_index++)
      {  if( !"".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Name_alert) 
       ||  !"".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Path_mask) 
       ||  !"".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_File_mask) 
       ||  !"".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Op) 
       ||  !"".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Sound) 
       ||  ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Count != 0 
       ||  ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Wait != 0 
       ||  (((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Color
         & 0xFFFFFF) != 0
       )  {
     lines.Add(
      "[Alert=" + 
         ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Name_alert 
        + "]"
       );
      lines.Add(
        "Path_mask=" + ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Path_mask
       );
      lines.Add(
        "File_mask=" + ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_File_mask
       );
      lines.Add(
        "Op=" + ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Op
       );
      lines.Add(
        "Sound=" + ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Sound
       );
      lines.Add(
        "Count=" + AL4_system.Str( 
        ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Count)
        );
      lines.Add(
        "Wait=" + AL4_system.Str( 
        ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Wait)
        );
      // Only the low 24 bits are written, as six hex digits; M_load_alerts rebuilds the higher
      // bits.
      lines.Add(
        "Color=" + 
        C_String_functions.
         M_Hex( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Color
        & 0xFFFFFF , 6 )
       );
      lines.Add(
        "On=" + AL4_system.Str( 
        ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_On)
       );
     } 
      }
     C_Text_file.M_Text_save( 
   file_path  ,
   lines        );
   THIS.Do.M_update_log();
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { lines.Clear();
}
 } // M_save_alerts()

/// <summary>
/// Replaces F_Alerts with the rules in Alerts.txt. When the folder or the file is missing, the
/// current rules are left untouched.
/// </summary>
public virtual void M_load_alerts(  ) {
   string file_path = "";
   DynAStr lines = new DynAStr();
   Ref_obj alert = C_Settings_monitor.St_alert_cond.New();
   string line = "";
   string key = "";
   string value = "";
try
{
   file_path = C_String_functions.M_Trailing_slash(  C_System_functions.M_Get_special_dir(
     26 ));
   file_path = file_path +
          "ColorCommander" ;
   if( !C_File_path.M_Directory_exists(file_path) ) 
       return  ;
   file_path = file_path + C_String_functions.M_Path_sep() +
         "Alerts.txt";
   if( !C_File_path.M_Exists(file_path) ) 
     return  ;
   ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.Clear();
   // Empties the line list before loading into it.
   lines.Delete_range( /*from*/ 0 , /*num*/ 2147483647  );
   C_Text_file.M_Load_text(
   lines,  file_path );
   AL4_object.Object_assign_hard( ref alert, C_Settings_monitor.St_alert_cond.New().Obj );
   // Lines are read from last to first. The key lines that follow a header in the file are met
   // before it and fill the pending record; the header then names and stores that record. Rules
   // therefore land in F_Alerts in reverse file order: a file listing A then B loads as B, A, and
   // M_save_alerts writes them back in that order. Key lines above the first header fill a record
   // that is never stored.
   for( int  line_index=(int)( Math.Min(lines.Count - 1, lines.Count - 1) )
                ;  line_index >= 0 ;  line_index-- )
     {  line = lines.get_str(line_index);
      if( !"[".Equals(
        AL4_system.Single_symbol( line, 0)
        ))
         {   key = AL4_system.Substring( line, 0, line.IndexOf("=") - 1);
          value = C_String_functions.M_After( 
          line,  "=" );
         // Unknown keys are ignored. On and Op, and Count and Color, share a first letter and are
         // told apart by the exact comparison.
         int key_index = -1;
         switch( (key + "\0")[0] ) 
           { case 'P':
           if( "Path_mask".Equals(key)) key_index = 0; break ;
             case 'F':
           if( "File_mask".Equals(key)) key_index = 1; break ;
             case 'O':
           if( "Op".Equals(key)) key_index = 2; else if( "On".Equals(key)) key_index
            = 7; break ;
             case 'S':
           if( "Sound".Equals(key)) key_index = 3; break ;
             case 'C':
           if( "Count".Equals(key)) key_index = 4; else if( "Color".Equals(key)) key_index
            = 6; break ;
             case 'W':
           if( "Wait".Equals(key)) key_index = 5; break ;
             default:  break ;
           }
         switch(  key_index )
           { case 0: //  Path_mask
            ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Path_mask = value;
            break ;
            case 1: //  File_mask
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_File_mask = value;
            break ;
            case 2: //  Op
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Op = value;
            break ;
            case 3: //  Sound
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Sound = value;
            break ;
            case 4: //  Count
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Count = AL4_system.Int( value );
            break ;
            case 5: //  Wait
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Wait = AL4_system.Int( value );
            break ;
            // Only the low 24 bits of the hex value are kept, and the OR with -16777216L sets
            // every bit from 24 upward, so a stored 000000 still loads as a non-zero colour.
            case 6: //  Color
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Color = 
               C_String_functions.
             M_From_hex( value) & 0xFFFFFF
                |
               -16777216L
                  ;
            break ;
            // On is true when the value matches TRUE through like_str.
            case 7: //  On
             ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_On = AL4_system.like_str(
              value, "TRUE" );
            break ;
            default:  break ;
             }
         }
        else {
       ((C_Settings_monitor.St_alert_cond) alert.Obj.write).f_Name_alert = 
         C_String_functions.M_Remove_ending( 
         C_String_functions.M_After( 
           line,  "=" ),
          "]");
      ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Alerts.Add(((Structure_any)((Structure_any) alert.Obj).Clone().Obj).Clone()
       );
      // A fresh record is started for the header above, so fields never carry over from one rule
      // to the next.
      AL4_object.Object_assign_hard( ref alert, C_Settings_monitor.St_alert_cond.New().Obj );
      }
    }
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { lines.Clear();
   alert.Discard_struct();
 }
 } // M_load_alerts()

/// <summary>
/// Fires every switched-on rule whose f_Op contains X_Op and whose masks fit. With &amp;&amp;
/// binding before ||, the test is: both masks empty; or only a file mask, a non-empty file name and
/// a matching file mask; or a matching path mask with the file mask empty or matching a non-empty
/// file name. Folder events arrive with an empty X_File, so they fire only rules with an empty file
/// mask, and an empty X_Op fires nothing.
/// </summary>
public virtual void M_do_alerts( string X_Op, string X_Dir, string X_File ) {
   long alert_index = 0;
   long alert_end = 0;
    alert_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.Count - 1;
    alert_end++;
for( ; alert_index < alert_end; alert_index++)
   { if( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_On 
         && X_Op.Length > 0 &&  
          ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Op.IndexOf( X_Op ) 
         >= 0) 
       { if(   ( 
        "".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Path_mask)
          )
         &&  ("".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_File_mask))
        || (  "".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Path_mask)
              && !"".Equals( X_File) 
              && C_Monitor_files_changing.M_satisfy_masks( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_File_mask,
               X_File) 
        )
         ||     
         C_Monitor_files_changing.M_satisfy_masks( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_Path_mask,
            X_Dir) 
             &&
                (  "".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_File_mask)
                || ( !"".Equals( X_File) 
              &&  C_Monitor_files_changing.M_satisfy_masks( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)alert_index).Obj).f_File_mask,
               X_File) )
                )
        ) 
         THIS.Do.M_fire_alert(alert_index, X_Op, X_Dir + X_File );
      } 
    }
 } // M_do_alerts( X_Op, X_Dir, X_File )

/// <summary>
/// Stops each playing sound, asks M_Play_audiofile in mode 4 for its state, stops it once more when
/// that value is below 100, and drops it from F_Playing_sounds. Walking backwards keeps each Delete
/// from shifting entries not yet visited.
/// </summary>
public virtual void M_Stop_all_sounds(  ) {
   string sound = "";
   double play_state = 0;
   for( int sound_index=(int)( Math.Min(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Playing_sounds.Count - 1,
                    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Playing_sounds.Count - 1)  )
                ;  sound_index >= 0 ;  sound_index-- 
     )
   {  sound = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Playing_sounds.get_str(sound_index);
    C_Sound.M_Stop_sound( 
   sound  
   );
   play_state =  C_System_functions.M_Play_audiofile(
   sound  ,
    4  ,
   0  );
    if( play_state < 100 ) 
       C_Sound.M_Stop_sound( 
   sound  
   );
    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Playing_sounds.Delete(sound_index);
  }
 } // M_Stop_all_sounds()

/// <summary>
/// Records a fired alert for the flash cycle, logs it in the alerts area and queues its sound. X_A
/// indexes F_Alerts, X_Op is the op letter, and X_File_path is the folder and file joined.
/// </summary>
public virtual void M_fire_alert( long X_A, string X_Op, string X_File_path ) {
   Ref_obj fired = C_Monitor_files_changing.St_fired_alert.New();
   string op_name = "";
   Ref_obj now_time = C_Date_time.St_date_time.New();
try
{
   AL4_object.Object_assign_hard( ref fired, C_Monitor_files_changing.St_fired_alert.New().Obj );
   AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_Time_start, C_Date_time.M_Now().Obj );
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj).f_Time_start.Ref_dec_hard();
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_Alert_name = ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Name_alert
      ;
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_File_path = X_File_path;
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_Op = X_Op;
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_Count_beeps = ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Count
      ;
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_Wait_sec = ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Wait
      ;
   ((C_Monitor_files_changing.St_fired_alert) fired.Obj.write).f_Color = ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Color
      ;
   ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Fired_alerts.Add(((Structure_any) fired.Obj).Clone()
   );
   // The op letter becomes a word for the log: C gives CHANGED, A gives ADDED, D DELETED, R
   // RENAMED and T TOO_MANY; anything else is logged as given. These words start with the filter
   // letters, so M_update_log filters alert lines the same way as watched ones.
   int op_index = -1;
  switch( (X_Op + "\0")[0] ) 
     { case 'C':
     if( "C".Equals( X_Op)) op_index = 0; break ;
       case 'A':
     if( "A".Equals( X_Op)) op_index = 1; break ;
       case 'D':
     if( "D".Equals( X_Op)) op_index = 2; break ;
       case 'R':
     if( "R".Equals( X_Op)) op_index = 3; break ;
       case 'T':
     if( "T".Equals( X_Op)) op_index = 4; break ;
       case 'B':
       break;
       case 'S':
       break;
       default:  break ;
     }
   switch(  op_index )
    {
     case 0:     op_name = "CHANGED";
      break ;
     case 1:     op_name = "ADDED";
      break ;
     case 2:     op_name = "DELETED";
      break ;
     case 3:     op_name = "RENAMED";
      break ;
     case 4:     op_name = "TOO_MANY";
      break ;
     default: op_name = X_Op;
      break ; }
   ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj(((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count - 1).Obj.write).f_Log_ch.Add(op_name + " " + X_File_path
    );
   // Text and time go to the last area, the alerts area. The two appends keep f_Log_ch and
   // f_Log_time aligned for M_Get_info and M_update_log.
   AL4_object.Object_assign_hard( ref now_time, C_Date_time.M_Now().Obj );
   now_time.Ref_dec_hard();
   ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj(((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.Count - 1).Obj.write).f_Log_time.Add(
     ((Structure_any) now_time.Obj).Clone() );
   // A sound is queued only if its file exists, and only once in F_want_play however many alerts
   // fire before that list is next cleared. Only in this case is f_Last_flash of the record just
   // added set to now; without a sound it keeps the value it was created with.
   if( !"".Equals( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Sound) 
      && C_File_path.M_Exists(  
       ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Sound ) )
    { if(   
      ((C_Monitor_files_changing) THIS.hard_link.Obj).F_want_play.IndexOf( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Sound )
       < 0 )
      ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_want_play.Add(((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)X_A).Obj).f_Sound);
     AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Count - 1).Obj.write).f_Last_flash, C_Date_time.M_Now().Obj );
      ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Count - 1).Obj).f_Last_flash.Ref_dec_hard();
    }
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 {  fired.Discard_struct();
   now_time.Discard_struct();
}
 } // M_fire_alert( X_A, X_Op, X_File_path )

/// <summary>
/// Works in two passes each tick. First, sounds started earlier are checked once 100 ms have passed
/// since the last start: a state of 0 or below counts as a failure and is retried until that sound
/// has failed three times, while any other state puts the sound in F_Playing_sounds. Second, every
/// wanted sound is stopped if already playing, then started, given the main form's volume, and
/// queued for the next check.
/// </summary>
public virtual void M_handle_wanted_sounds(  ) {
   string sound = "";
   Ref_obj now_time = C_Date_time.St_date_time.New();
   bool still_waiting = false;
   double play_state = 0;
   long fail_count = 0;
   string failed_sound = "";
   string wanted_sound = "";
try
{
   for( int check_count = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_sounds_to_check.Count, check_index = 0; check_index < check_count; check_index++)
   {  sound =  ((C_Monitor_files_changing) THIS.hard_link.Obj).F_sounds_to_check.get_str(
     check_index);
    AL4_object.Object_assign_hard( ref now_time, C_Date_time.M_Now().Obj );
    now_time.Ref_dec_hard();
     // Too soon after a start to judge. The whole check list stays for the next tick, including
     // entries this pass already handled.
     if( C_Date_time.M_Milliseconds_diff( now_time,
     ((C_Monitor_files_changing) THIS.hard_link.Obj).F_time_start_play ) < 100   )  
       { still_waiting = true;
        break ;
       }
     play_state =  C_System_functions.M_Play_audiofile(
     sound  ,
      4  ,
     -1  );
    if( play_state <= 0 
     ) 
     { ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_could_not_play.Add(sound);
      fail_count = 0;
      for( int fail_total = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_could_not_play.Count, fail_index = 0; fail_index < fail_total; fail_index++)
          {  failed_sound =  ((C_Monitor_files_changing) THIS.hard_link.Obj).F_could_not_play.get_str(
            fail_index);
          if( sound.Equals(failed_sound) )
              fail_count = fail_count + 1;
         }
      // Failures are counted over F_could_not_play. A sound failing its first or second check is
      // queued again; on the third failure all its failure records are removed and it is not
      // retried.
      if( fail_count < 3 ) 
          ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_want_play.Add(sound);
         else 
           { for( int remove_index=(int)( Math.Min(((C_Monitor_files_changing) THIS.hard_link.Obj).F_could_not_play.Count - 1,
                    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_could_not_play.Count - 1)  )
                ;  remove_index >= 0 ;  remove_index-- 
              )
            {  failed_sound =  ((C_Monitor_files_changing) THIS.hard_link.Obj).F_could_not_play.get_str(
                remove_index );
              if( sound.Equals(failed_sound) )
                 ((C_Monitor_files_changing) THIS.hard_link.Obj).F_could_not_play.Delete(remove_index);
             }
          }
       } 
    else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Playing_sounds.Add(sound);
   }
   if( !still_waiting ) 
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_sounds_to_check.Clear(  );
 // want_count is read after the check pass, so retries queued there are started in this same call.
 for( int want_count = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_want_play.Count, want_index = 0; want_index < want_count; want_index++
 )
      { wanted_sound =  ((C_Monitor_files_changing) THIS.hard_link.Obj).F_want_play.get_str(
        want_index);
      play_state =   C_System_functions.M_Play_audiofile(
      wanted_sound  ,
       4  ,
      -1  );
      // A wanted sound that is already playing is stopped and checked again. If it still reports a
      // positive state, it is skipped this round and then dropped along with the rest of
      // F_want_play.
      if( play_state > 0 ) 
 { C_Sound.M_Stop_sound( 
    wanted_sound  
    );
     play_state =  C_System_functions.M_Play_audiofile(
      wanted_sound  ,
       4  ,
      -1  );
      if( play_state > 0 ) 
 continue ;
  }
 C_Sound.M_Play_sound( 
    wanted_sound  
    );
// Mode 6 with the main form's F_Current_volume follows every start. F_time_start_play is reset on
// each start, so the 100 ms check delay counts from the last sound started.
C_System_functions.M_Play_audiofile(
      wanted_sound  ,
       6  ,
      ((C_Color_commander) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Main_.Obj).F_Current_volume  
    );
      ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_sounds_to_check.Add(wanted_sound  );
      AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_time_start_play, C_Date_time.M_Now(
        ).Obj ); ((C_Monitor_files_changing) THIS.hard_link.Obj).F_time_start_play.Ref_dec_hard();
}
    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_want_play.Clear();
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 {  now_time.Discard_struct();
}
 } // M_handle_wanted_sounds()

/// <summary>
/// Drives the alert indicator from the oldest fired record, at index 0. Each time its wait has
/// passed since f_Last_flash, the settings button toggles between the record's colour and the
/// system colour, and while beeps remain each toggle beeps once and decrements the count. With no
/// beeps left, f_Last_flash is set 900 ms back, so the next toggle comes 900 ms sooner than the
/// wait. Once the button is back on the system colour, the record is removed.
/// </summary>
public virtual void M_do_flashes(  ) {
   Ref_obj now_time = C_Date_time.St_date_time.New();
   Ref_obj now_base = C_Date_time.St_date_time.New();
   long fired_index = 0;
   bool alert_active = false;
   long alert_index = 0;
try
{
   THIS.Do.M_handle_wanted_sounds();
   if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Count == 0 ) 
      return  ;
   AL4_object.Object_assign_hard( ref now_time, C_Date_time.M_Now().Obj );
   now_time.Ref_dec_hard();
   // The wait is f_Wait_sec in milliseconds with a floor of 1000, so 0 or 1 both mean one second
   // and 3 means three seconds.
   if( 
    C_Date_time.M_Milliseconds_diff( 
        now_time ,
  ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Last_flash
        )
      >=  C_Sorting.M_Max1( 
       ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
        0 ).Obj).f_Wait_sec*1000
        ,  1000) )
      {
      // From the system colour, with alerts on, the button takes the record's f_Color; from any
      // other colour it returns to the system colour.
      if( 
        ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).F_Background 
        ==
          C_Canvas.M_System_color(
             4
            )  
        &&
        ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts_on 
        )
         ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_background(
          ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Color  
          );
      else
        ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).Do.M_Set_background(
            C_Canvas.M_System_color(
             4
            )  
          );
       AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj.write).f_Last_flash, C_Date_time.M_Now(
        ).Obj ); 
      ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Last_flash.Ref_dec_hard();
      // Each toggle while f_Count_beeps is positive plays a tone and returns. A count of 3
      // therefore beeps on three successive toggles before the record can end.
      if( 
      ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Count_beeps 
        > 0 
       )
        { 
         ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj.write).f_Count_beeps =
      ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Count_beeps - 1
          ;
          C_Sound.M_Tone( 
    1000 ,
   100
    );
        return  ;
          }
      AL4_object.Object_assign_hard( ref now_base, C_Date_time.M_Now().Obj );
      now_base.Ref_dec_hard();
        AL4_object.Object_assign_hard( ref ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj.write).f_Last_flash, 
         C_Date_time.M_Add_millisec( 
       now_base,  -900
       ).Obj ); 
      ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Last_flash.Ref_dec_hard();
      // The record ends only after a toggle back to the system colour, never while its own colour
      // is showing.
      if( ((C_Paint_turtle) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Settings.Obj).F_Background != 
            C_Canvas.M_System_color(
             4
            )
       ) 
          return  ;
      // Later records are walked from the end down to index 1. With && binding before ||, a record
      // is removed when alerts are on, or when its op and path equal the first record's; M_timer
      // calls this method only while F_Alerts_on is true, so there every later record is removed.
      // The first record is removed after the walk.
      fired_index = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Count - 1;
      long fired_stop = 1;
      fired_stop = fired_stop - 1;
     for( ; fired_index > fired_stop ; fired_index-- )
       { if( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts_on 
           || ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_Op.Equals(
            ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj((int)
       fired_index ).Obj).f_Op )
           && ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj(
       0 ).Obj).f_File_path.Equals(
            ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj((int)
       fired_index ).Obj).f_File_path ) )
           { ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Del_struc((int)
                  fired_index  );
            }
         else
           { alert_active = false;
             // This branch is reached only with alerts off: a record survives only while some
             // switched-on rule still carries its alert name.
             alert_index = 0;
             long alert_end = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.Count - 1;
             alert_end++;
     for( ; alert_index < alert_end ; alert_index++ )
         { if( ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)
       alert_index ).Obj).f_On 
           &&  
           ((C_Monitor_files_changing.St_fired_alert) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.get_obj((int)
       fired_index ).Obj).f_Alert_name.Equals(
            ((C_Settings_monitor.St_alert_cond) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Alerts.get_obj((int)
       alert_index ).Obj).f_Name_alert ) 
        ) 
           { alert_active = true;
            break;
           }
         }
       if( !alert_active ) 
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Del_struc((int)
          fired_index);
           }
       }
    ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Fired_alerts.Del_struc(
       0
          );
   }
 }
finally
 {  now_time.Discard_struct();
   now_base.Discard_struct();
}
 } // M_do_flashes()

/// <summary>
/// Applies a filter menu choice. NONE clears the filter, ALL sets ACDRT, and each op item toggles
/// its letter.
/// </summary>
public override void M_menu_item()
 { if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   string new_filter = "";
try
{
   string menu_alias = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_menu_alias;
   int  menu_index = -1;
   switch( (menu_alias + "\0")[0] ) 
     { case 'N':
     if( "NONE".Equals( menu_alias)) menu_index = 0; break ;
       case 'A':
     if( "ALL".Equals( menu_alias)) menu_index = 1; else if( "ADD".Equals( menu_alias)) menu_index
      = 2; break ;
       case 'C':
     if( "CHG".Equals( menu_alias)) menu_index = 3; break ;
       case 'D':
     if( "DEL".Equals( menu_alias)) menu_index = 4; break ;
       case 'R':
     if( "REN".Equals( menu_alias)) menu_index = 5; break ;
       case 'T':
     if( "TOO".Equals( menu_alias)) menu_index = 6; break ;
       case 'B':
       break;
       case 'S':
       break;
       default:  break ;
     }
   switch(  menu_index )
     {
         case 0:
        // NONE
        ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = "";
        break; 
         case 1:
        // ALL
        ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = "ACDRT";
        break; 
         case 2:
        // ADD
     if( "A".Length > 0 
       &&  
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "A" ) 
         >= 0)
       ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = C_String_functions.
             M_Replace( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op,  "A",  "");
       else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op + "A";
            break; 
         case 3:
        // CHG
     if( "C".Length > 0 
       &&  
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "C" ) 
         >= 0)
       ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = C_String_functions.
             M_Replace( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op,  "C",  "");
       else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op + "C";
            break; 
         case 4:
        // DEL
     if( "D".Length > 0 
       &&  
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "D" ) 
         >= 0)
       ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = C_String_functions.
             M_Replace( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op,  "D",  "");
       else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op + "D";
            break; 
         case 5:
        // REN
     if( "R".Length > 0 
       &&  
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "R" ) 
         >= 0)
       ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = C_String_functions.
             M_Replace( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op,  "R",  "");
       else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op + "R";
            break; 
         case 6:
        // TOO
     if( "T".Length > 0 
       &&  
       ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "T" ) 
         >= 0)
       ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = C_String_functions.
             M_Replace( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op,  "T",  "");
       else ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op + "T";
            break; 
     }
   // The letters are rebuilt in the fixed order A, C, D, R, T, because other methods detect the
   // full filter by comparing with the exact string ACDRT. Turning A off and on again turns ACDRT
   // into CDRTA, which this step restores to ACDRT.
   new_filter = "";
  if( "A".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "A" ) 
         >= 0) 
       new_filter = new_filter + "A";
if( "C".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "C" ) 
         >= 0) 
       new_filter = new_filter + "C";
if( "D".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "D" ) 
         >= 0) 
       new_filter = new_filter + "D";
if( "R".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "R" ) 
         >= 0) 
       new_filter = new_filter + "R";
if( "T".Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( "T" ) 
         >= 0) 
       new_filter = new_filter + "T";
    ((C_Monitor_files_changing) THIS.hard_link.Obj.write).F_Filter_op = new_filter;

    THIS.Do.M_update_log();
 }
catch( TooDeepRecursionException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
finally
 { AL4_system.Recursion_counter--; }
 } // M_menu_item()

/// <summary>
/// Sets the filter button text and the row count for the selected area's log. With the full filter,
/// the table reads f_Log_ch directly; otherwise f_FLog_ch and f_FLog_time are rebuilt from scratch
/// as the matching lines and their times. The count is set only when it differs.
/// </summary>
public virtual void M_update_log(  ) {
      long area_index = 0;
   string log_line = "";
   string op_char = "";
try
{
    ((C_Button) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Button_filter.Obj).Do.M_Set_text(C_String_functions.
        M_if_else("ACDRT".Equals(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op)
          , AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 32]
       , C_String_functions.M_if_else(
          "".Equals(((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op)
        , AL4_system.Localize_str[C_Monitor_files_changing.First_localize_item_C_Monitor_files_changing + 33]
           ,((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op
           )));
    area_index = ((C_Monitor_files_changing) THIS.hard_link.Obj).F_selected_area;
    // With no area selected, the table is emptied and the area lists are left alone.
    if( area_index < 0 )
      { ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_count(
          0);
        return  ;
      }
   if( "ACDRT".Equals( ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op )
         )  
    { if( 
       ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Count()
       != ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch.Count )
       {((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_count(
        ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch.Count  );}
       return  ;
     }
   ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch.Clear(  
     );
   ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_time.Clear(  
     );
  for( int log_count = ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch.Count, log_index = 0; log_index < log_count;log_index++
)
      { log_line =  ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_ch.get_str(
        log_index);
      op_char =  AL4_system.Single_symbol( 
      log_line , 0);
      // A line is filtered by its first character, except that a line starting with C followed by
      // R counts as A. A CHANGED line therefore counts as C, and a line beginning CR counts as A.
      if( "C".Equals(op_char) &&  "R".Equals( 
       AL4_system.Single_symbol( 
      log_line , 1))) 
       op_char = "A";
     if( op_char.Length > 0 &&  
          ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Filter_op.IndexOf( op_char ) 
         >= 0) 
      { ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj.write).f_FLog_ch.Add(
        log_line  );
       ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj.write).f_FLog_time.Add(((Structure_any)((Structure_any) ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_Log_time.get_obj(
         log_index ).Obj).Clone().Obj).Clone()
        );
      }
  }
  if( 
       ((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Count()
       != ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch.Count )
       {((C_Paint_table) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_Log_area.Obj).Do.M_Set_count(
        ((C_Monitor_files_changing.St_area_monitor) ((C_Monitor_files_changing) THIS.hard_link.Obj).F_All_areas.get_obj((int)area_index).Obj).f_FLog_ch.Count  );}
}
catch( OutOfMemoryException exc )
 { AL4_system.Any_exception(exc);
   if( AL4_system.Recursion_counter > 1 ) throw;
   return ;
 }
 } // M_update_log()

/// <summary>
/// Releases the controls to their placeholders and the main-form link through a weak assignment,
/// clears every list and time record, and runs the base DESTRUCT last.
/// </summary>
public override void DESTRUCT( )
 { try
 { 
 } finally
   {  AL4_object.Object_assign_hard( ref THIS.F_PBox, C_Paintbox.NoneObj_C_Paintbox );
   AL4_object.Object_assign_hard( ref THIS.F_Log_area, C_Paint_table.NoneObj_C_Paint_table );
   AL4_object.Object_assign_hard( ref THIS.F_Timer_update, C_Timer.NoneObj_C_Timer );
   AL4_object.Object_assign_hard( ref THIS.F_P_Hints, C_Paintbox.NoneObj_C_Paintbox );
   AL4_object.Object_assign_hard( ref THIS.F_Settings, C_Paint_turtle.NoneObj_C_Paint_turtle );
   AL4_object.Object_assign_hard( ref THIS.F_Button_filter, C_Button.NoneObj_C_Button );
   AL4_object.Object_assign_weak( ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander );
    THIS.F_All_areas.Clear(); THIS.F_Watchers.Clear(); THIS.F_watch_queue.Clear(); THIS.F_selected_from.Discard_struct();
    THIS.F_selected_to.Discard_struct();
   AL4_object.Object_assign_hard( ref THIS.F_Dialog_settings, C_Settings_monitor.NoneObj_C_Settings_monitor );
    THIS.F_Alerts.Clear(); THIS.F_want_play.Clear();
    THIS.F_Fired_alerts.Clear(); THIS.F_Playing_sounds.Clear();
    THIS.F_sounds_to_check.Clear(); THIS.F_could_not_play.Clear();
    THIS.F_time_start_play.Discard_struct();
    base.DESTRUCT( );
     }
 }
 } // Methods_C_Monitor_files_changing
} // EvviTor
