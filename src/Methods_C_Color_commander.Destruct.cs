/*
 * Tears down a Methods_C_Color_commander form by resetting its fields in one pass, then passing
 * control to the inherited teardown. Reference fields are overwritten through
 * AL4_object.Object_assign_hard with the NoneObj instance of their declared type. Collection
 * fields are emptied with Clear, and struct fields go through Discard_struct. Everything runs
 * inside the finally of the DESTRUCT override, and base.DESTRUCT is the last step, so the derived
 * fields are reset before the Methods_C_Form_common teardown runs.
 */
namespace EvviTor {
   using static AL4.AL4_;
   using System.Windows.Forms;
   public partial class Methods_C_Color_commander : Methods_C_Form_common {

      /// <summary>
      /// The try block is empty, so the finally body runs every time DESTRUCT is called. The steps
      /// run strictly in sequence. If any call throws, every later reset is skipped, and so is
      /// base.DESTRUCT.
      /// </summary>
      public override void DESTRUCT() {
         try {
         } finally {
            // Each field is passed by ref, so the helper can overwrite the field itself. After the
            // call, the field holds its type's NoneObj instance instead of null, so code that
            // reads the field later still finds an object of the declared type.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Rand, C_Random_soft.NoneObj_C_Random_soft);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Tabs, C_Paint_tabs.NoneObj_C_Paint_tabs);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Address2, C_Edit.NoneObj_C_Edit);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Editor, C_Paint_table.NoneObj_C_Paint_table);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_History_back, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Level_up, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_History_forward, C_Paint_turtle.NoneObj_C_Paint_turtle);
            // The refresh, menu, hint, invalidate and check_preview timers are reset at different
            // points in the sequence, not together. They are not stopped as a group before the
            // controls they may act on are reset.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_refresh, C_Timer.NoneObj_C_Timer);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Filters_panel, C_Paintbox.NoneObj_C_Paintbox);
            // F_Label_address is reset with C_Button's NoneObj, not an edit or paint type, because
            // the placeholder must match each field's declared type.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_address, C_Button.NoneObj_C_Button);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Sizer, C_Paintbox.NoneObj_C_Paintbox);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Paint_status, C_Paintbox.NoneObj_C_Paintbox);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_menu, C_Timer.NoneObj_C_Timer);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Language_file, C_Dialog_file.NoneObj_C_Dialog_file);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Address, C_Edit.NoneObj_C_Edit);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Tab_add_close, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_address_rlclick, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Status_rlclick, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Favorites, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_hint, C_Timer.NoneObj_C_Timer);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_invalidate, C_Timer.NoneObj_C_Timer);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Back_to_last, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_check_preview, C_Timer.NoneObj_C_Timer);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Editor_2, C_Paint_table.NoneObj_C_Paint_table);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Address_2, C_Edit.NoneObj_C_Edit);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Link_to_mon, C_Paint_turtle.NoneObj_C_Paint_turtle);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Stop_player, C_Paint_turtle.NoneObj_C_Paint_turtle);
            // Clear empties these collections but does not replace them. The same collection
            // objects stay in place, now with no entries.
            THIS.F_All.Clear();
            THIS.F_History_active.Clear();
            // The position and time fields are structs, so Discard_struct is called on the field
            // in place instead of assigning a placeholder object.
            THIS.F_down_pos.Discard_struct();
            THIS.F_Time_down_mouse.Discard_struct();
            THIS.F_Time_mouse_up.Discard_struct();
            THIS.F_List_sessions.Clear();
            THIS.F_Times_sessions.Clear();
            THIS.F_time_hint.Discard_struct();
            THIS.F_Time_fire.Discard_struct();
            THIS.F_Log_rep.Clear();
            // This dialog field has the same C_Dialog_file type as F_Language_file above, so both
            // end up holding the same NoneObj instance.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Dialog_setup_ffmpeg, C_Dialog_file.NoneObj_C_Dialog_file);
            THIS.F_closed_list.Clear();
            // F_Last_active and F_Prev_active are both reset to C_Prototype's NoneObj, so
            // afterwards neither refers to an earlier object.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Last_active, C_Prototype.NoneObj_C_Prototype);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Prev_active, C_Prototype.NoneObj_C_Prototype);
            THIS.F_favorites1.Clear();
            THIS.F_Cached_dirs.Clear();
            THIS.F_last_circle.Discard_struct();
            THIS.F_temporary.Clear();
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Make_dir, C_Make_dir.NoneObj_C_Make_dir);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Delete_progress, C_Delete.NoneObj_C_Delete);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Select_target, C_Target.NoneObj_C_Target);
            // The copy and move progress fields share the C_Copy_move type, so both receive that
            // type's single NoneObj. The same holds for the two C_Ask_overwrite fields on the
            // lines below.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Copy_progress, C_Copy_move.NoneObj_C_Copy_move);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Move_progress, C_Copy_move.NoneObj_C_Copy_move);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Ask_overwrite, C_Ask_overwrite.NoneObj_C_Ask_overwrite);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Ask_overwrite_0, C_Ask_overwrite.NoneObj_C_Ask_overwrite);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Ask_merge, C_Ask_merge.NoneObj_C_Ask_merge);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Ask_error, C_Ask_error.NoneObj_C_Ask_error);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Rename, C_Rename.NoneObj_C_Rename);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Journaller, C_Journal_writer.NoneObj_C_Journal_writer);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Run, C_Run.NoneObj_C_Run);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Main_cache_dir, C_Cached_dir.NoneObj_C_Cached_dir);
            THIS.F_Colors.Clear();
            THIS.F_File_assoc.Clear();
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Find, C_Find.NoneObj_C_Find);
            THIS.F_All_preview.Clear();
            THIS.F_descript_ion.Clear();
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Dialog_del_by_age, C_Select_age.NoneObj_C_Select_age);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Search_dupes_dlg, C_Search_dupes.NoneObj_C_Search_dupes);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Setup_zip, C_Setup_zip.NoneObj_C_Setup_zip);
            THIS.F_archiver.Clear();
            AL4.AL4_object.Object_assign_hard(ref THIS.F_catalog_to_text, C_Catalog_to_text.NoneObj_C_Catalog_to_text);
            // F_Launched_process is a struct and F_Launched_process_obj holds a C_Process object.
            // Each is reset in the way that fits its kind.
            THIS.F_Launched_process.Discard_struct();
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Launched_process_obj, C_Process.NoneObj_C_Process);
            // F_Queued_process is another struct field, so it is reset with Discard_struct rather
            // than a placeholder object.
            THIS.F_Queued_process.Discard_struct();
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Attributes, C_Attributes.NoneObj_C_Attributes);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Show_tree, C_Show_tree.NoneObj_C_Show_tree);
            THIS.F_Web_colors.Clear();
            THIS.F_Translations.Clear();
            THIS.F_Tracks_played.Clear();
            // F_Monitor_disk and F_Show_last_messages are among the last fields reset before
            // control passes to the base class.
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Monitor_disk, C_Monitor_files_changing.NoneObj_C_Monitor_files_changing);
            AL4.AL4_object.Object_assign_hard(ref THIS.F_Show_last_messages, C_Show_last_messages.NoneObj_C_Show_last_messages);
            // The base teardown runs only after every field declared in this class has been reset.
            // Any state the base class holds is still intact while the steps above run.
            base.DESTRUCT();
         }
      }
   }
}
