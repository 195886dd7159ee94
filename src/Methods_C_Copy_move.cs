/*
 * Sets up and drives the form for a running operation whose kind is given by F_Operation ("COPY"
 * or another value). CONSTRUCT lays out progress paintboxes, Pause, Continue, options, on-end and
 * Cancel buttons and two timers, then M_after_CONSTRUCT picks the caption and colors and restores
 * the saved bounds. M_click routes clicks by sender alias: it opens option menus or calls
 * M_Pause_operation, M_Continue_operation or M_cancel_op, and M_hidden_control keeps only one of
 * Pause and Continue visible. The first TIMER_START tick hands over to TIMER, whose ticks apply
 * the auto-pause schedule and then run M_handle_tick behind a re-entrancy flag. All state lives in
 * fields of the C_Copy_move object reached through THIS.hard_link, with writes going through
 * .write. The overridden entry points CONSTRUCT, M_hidden_control, M_click and M_timer share
 * AL4_system.Recursion_counter as a depth guard.
 */
using System;
using AL4;


namespace EvviTor
{

    public partial class Methods_C_Copy_move : Methods_C_Form_common
    {
        /// <summary>
        /// Falls back to C_Copy_move.NoneObj_C_Copy_move when no object is bound, so THIS never
        /// yields null; the cast throws if This_obj holds an object of another type.
        /// </summary>
        public new C_Copy_move THIS { get { return This_obj == null ? C_Copy_move.NoneObj_C_Copy_move : (C_Copy_move) This_obj; } }

        #region Methods

        /// <summary>
        /// Binds this method set to one C_Copy_move object; every member below reads and writes
        /// that object's fields through THIS.hard_link.
        /// </summary>
        public Methods_C_Copy_move(C_Copy_move obj_this) {This_obj = obj_this;}
        public Methods_C_Copy_move() : base() {;}

        /// <summary>
        /// Empty hook that CONSTRUCT calls before any control exists and before F_in_construct is
        /// raised; overriders can run setup there.
        /// </summary>
        public virtual void M_before_CONSTRUCT() { ;}


        /// <summary>
        /// Controls are created between M_new_column calls in this order: COL_PROGRESS with the
        /// timers and paintboxes, COL_2 with the four buttons, and COL_1 with the elapsed label and
        /// Cancel. The size is then set, M_after_CONSTRUCT runs, and M_Auto_height comes last.
        /// </summary>
        public override void CONSTRUCT()
        {
            // Temporary column-size structs, created inside the outer try and discarded in its
            // finally whatever they point to by then.
            Ref_obj on_col_sizes_ = null;
            Ref_obj col_sizes = null;
            Ref_obj col2_sizes = null;

            // Base construction runs before the depth check and the increment, so it is not
            // counted in Recursion_counter here.
            base.CONSTRUCT();
            // The check sits before the try, so an over-deep call throws without changing
            // Recursion_counter and without creating the temporaries.
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)  throw new TooDeepRecursionException();
            try
            {
            AL4_system.Recursion_counter++;

            on_col_sizes_ = C_Form.St_sizes_col.New();
            col_sizes = C_Form.St_sizes_col.New();
            col2_sizes = C_Form.St_sizes_col.New();


            try { 
                               THIS.Do.M_before_CONSTRUCT();
                               

                               // Saves F_in_construct so the inner finally can restore it even if
                               // construction throws. The flag stays true for every call below,
                               // including M_after_CONSTRUCT, which clears it itself; the finally
                               // then puts the saved value back.
                               Boolean old_in_construct_ = ((C_Copy_move)THIS.hard_link.Obj).F_in_construct;
                               try
                               {
                                   ((C_Copy_move)THIS.hard_link.Obj.write).F_in_construct = true;
                                   
                                   
                                   THIS.Do.M_Set_size_min(0, 40);
               



                                   AL4_object.Object_assign_hard(ref on_col_sizes_, C_Form.St_sizes_col.New().Obj);
                                   ((C_Form.St_sizes_col)on_col_sizes_.Obj.write).f_Label = 70;
                                   // Both timers are created inactive. In M_timer the first
                                   // TIMER_START tick switches itself off and TIMER on, so nothing
                                   // ticks until one of them is activated. The paintboxes that
                                   // follow each get a fixed height.
                                   THIS.Do.M_new_column("COL_PROGRESS", 0, on_col_sizes_);


                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Timer, C_Timer.M_New_timer(THIS.hard_link, "TIMER", 16).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Timer.Ref_dec_hard(); ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(false); };
                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Timer_start, C_Timer.M_New_timer(THIS.hard_link, "TIMER_START", 20).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Timer_start.Ref_dec_hard(); ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer_start.Obj).Do.M_Set_active(false); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Paintbox_up, C_Paintbox.M_New_paintbox(THIS.hard_link, "PAINTBOX_UP", "").Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Paintbox_up.Ref_dec_hard(); ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_Paintbox_up.Obj).Do.M_Set_height(4); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_P_Count, C_Paintbox.M_New_paintbox(THIS.hard_link, "P_COUNT", "").Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_P_Count.Ref_dec_hard(); ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Count.Obj).Do.M_Set_height(20); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Paintbox_space, C_Paintbox.M_New_paintbox(THIS.hard_link, "PAINTBOX_SPACE", "").Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Paintbox_space.Ref_dec_hard(); ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_Paintbox_space.Obj).Do.M_Set_height(6); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_P_Progress_s, C_Paintbox.M_New_paintbox(THIS.hard_link, "P_PROGRESS_S", "").Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Ref_dec_hard(); ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Set_height(40); };



                                   AL4_object.Object_assign_hard(ref col2_sizes, C_Form.St_sizes_col.New().Obj);
                                   ((C_Form.St_sizes_col)col2_sizes.Obj.write).f_Width = 120;
                                   // Button texts come from the localized string table at offsets
                                   // 0 to 4 from First_localize_item_C_Copy_move; the rest of this
                                   // file uses offsets 5 to 24 of the same block. Continue and
                                   // Pause are both added to F_can_hide and both made default,
                                   // while M_hidden_control hides one of them depending on
                                   // F_Paused.
                                   THIS.Do.M_new_column("COL_2", 2, col2_sizes);



                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Button_continue, C_Button.M_New_button(THIS.hard_link, "CONTINUE", AL4_system.Localize_str[0+C_Copy_move.First_localize_item_C_Copy_move]).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_can_hide.Add(((C_Copy_move)THIS.hard_link.Obj).F_Button_continue);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Button_continue.Ref_dec_hard(); ((C_Button)((C_Copy_move)THIS.hard_link.Obj).F_Button_continue.Obj).Do.M_Make_default(); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Button_pause, C_Button.M_New_button(THIS.hard_link, "PAUSE", AL4_system.Localize_str[1+C_Copy_move.First_localize_item_C_Copy_move]).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_can_hide.Add(((C_Copy_move)THIS.hard_link.Obj).F_Button_pause);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Button_pause.Ref_dec_hard(); ((C_Button)((C_Copy_move)THIS.hard_link.Obj).F_Button_pause.Obj).Do.M_Make_default(); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Button_options, C_Button.M_New_button(THIS.hard_link, "BUTTON_OPTIONS", AL4_system.Localize_str[2+C_Copy_move.First_localize_item_C_Copy_move]).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Button_options.Ref_dec_hard(); };

                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Button_on_end, C_Button.M_New_button(THIS.hard_link, "BUTTON_ON_END", AL4_system.Localize_str[3+C_Copy_move.First_localize_item_C_Copy_move]).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Button_on_end.Ref_dec_hard(); };




                                   // COL_1 takes its sizes from M_DEFAULT_SIZES instead of a fresh
                                   // struct, and unlike the other two columns the struct gets
                                   // Ref_dec_hard right after assignment.
                                   AL4_object.Object_assign_hard(ref col_sizes, C_Form.M_DEFAULT_SIZES().Obj);
                                   col_sizes.Ref_dec_hard();
                                   THIS.Do.M_new_column("COL_1", 4, col_sizes);
                                   THIS.Do.M_Set_column_height(24);
                                   THIS.Do.M_Set_column_controls_layout(4);


                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Label_elapsed, C_Paintbox.M_New_paintbox(THIS.hard_link, "LABEL_ELAPSED", "").Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Label_elapsed.Ref_dec_hard(); ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_Label_elapsed.Obj).Do.M_Set_anchor_bottom(true); };



                               { AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[4+C_Copy_move.First_localize_item_C_Copy_move]).Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard(); ((C_Button)((C_Copy_move)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel(); };


                                   // The initial 400 by 140 size is set before M_after_CONSTRUCT
                                   // calls M_Restore_bounds, and M_Auto_height adjusts the height
                                   // after both.
                                   THIS.Do.M_Set_size(400, 140, 0);

                                   THIS.Do.M_after_CONSTRUCT();
                                   THIS.Do.M_Auto_height();
                               }
                               finally { ((C_Copy_move)THIS.hard_link.Obj.write).F_in_construct = old_in_construct_; };
            }
            catch (System.OutOfMemoryException e_system_)
            {
                // Out-of-memory and too-deep errors are reported through Any_exception. They are
                // rethrown only when Recursion_counter is above 1, meaning this CONSTRUCT runs
                // nested in another counted call; at the outermost level they are swallowed. Other
                // exceptions propagate after the finally.
                AL4_system.Any_exception(e_system_);
                if(AL4_system.Recursion_counter > 1)  throw;
            }
            catch (TooDeepRecursionException e_system_too_deep)
            {
                AL4_system.Any_exception(e_system_too_deep);
                if(AL4_system.Recursion_counter > 1)  throw;
            }
            }
            finally
            {
                // Runs on every exit after the increment, which keeps Recursion_counter balanced,
                // and frees the three size structs.
                AL4_system.Recursion_counter--;

                on_col_sizes_.Discard_struct();
                col_sizes.Discard_struct();
                col2_sizes.Discard_struct();
            }
        }
        /// <summary>
        /// Called from CONSTRUCT while F_in_construct is true. F_Operation exactly equal to "COPY"
        /// gets caption offset 5 and session colors from 0xFFFFFFFF. Any other value, null
        /// included, gets offset 6 and the M_Mix of 0xFFFFFFFF and 0xFFFF0000. The method ends by
        /// clearing F_in_construct.
        /// </summary>
        public virtual void M_after_CONSTRUCT() {
            if("COPY".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation)) {
                ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(THIS.hard_link, 0xFFFFFFFF); 
                THIS.Do.M_Set_caption(AL4_system.Localize_str[5+C_Copy_move.First_localize_item_C_Copy_move]);
            }
            else
            {
                THIS.Do.M_Set_caption(AL4_system.Localize_str[6+C_Copy_move.First_localize_item_C_Copy_move]);
                ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(THIS.hard_link, C_Canvas.M_Mix(0xFFFFFFFF, 0xFFFF0000));
            }
            THIS.Do.M_Show_application_button(true);

            // Saved bounds are keyed by F_Session_ID + "\\" + F_Operation in the main form's app,
            // so each session and operation kind has its own entry; for example, session 3 copying
            // uses the key 3\COPY.
            THIS.Do.M_Restore_bounds(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(), ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + "\\" + ((C_Copy_move)THIS.hard_link.Obj).F_Operation, "*");

            ((C_Copy_move)THIS.hard_link.Obj.write).F_in_construct = false;
        }


        /// <summary>
        /// Answers whether the control named by M_sender_alias is hidden. SKIP_DIRS is always
        /// hidden. Pause is hidden while F_Paused is set and Continue while it is not, so exactly
        /// one of the two shows. Any other alias stays visible.
        /// </summary>
        public override Boolean M_hidden_control() {
                                                      string sender_alias_;

            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)  throw new TooDeepRecursionException();
            try
            {
            AL4_system.Recursion_counter++;


            sender_alias_ = THIS.Do.M_sender_alias();

            switch(sender_alias_)
            {
                              case "SKIP_DIRS": return true;
                              case "PAUSE": return ((C_Copy_move)THIS.hard_link.Obj).F_Paused;
                              case "CONTINUE": return ! ((C_Copy_move)THIS.hard_link.Obj).F_Paused;
                              default: return false;
            }
            }
            catch (TooDeepRecursionException e_system_too_deep)
            {
                AL4_system.Any_exception(e_system_too_deep);
                if(AL4_system.Recursion_counter > 1)  throw;
                // A too-deep error at the outermost level is reported and the control is treated
                // as visible.
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;

            }
        }


        /// <summary>
        /// Dispatches a click by sender alias. Options and on-end open popup menus, and the ids
        /// chosen from them (SKIP_TEMP, 5+5, SHUTDOWN and so on) are not handled in this method.
        /// Pause and Continue return at once because those methods manage TIMER themselves.
        /// </summary>
        public override void M_click() {
                                         string sender_alias_;

            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)  throw new TooDeepRecursionException();
            try
            {
            AL4_system.Recursion_counter++;
            try
            {

            sender_alias_ = THIS.Do.M_sender_alias();

            switch(sender_alias_)
            {
                                   // The auto-pause ids listed here are the F_Auto_pause values
                                   // that M_timer parses: the "+" forms, the "-" forms, and an
                                   // empty value for no pause.
                                   case "BUTTON_OPTIONS":
                                                      // Check marks mirror current state.
                                                      // F_Skip_temp_files, F_Shorten_long and
                                                      // F_Silent_total drive the three toggles. Between
                                                      // M_Begin and M_End comes the auto-pause group,
                                                      // where the item whose id equals F_Auto_pause is
                                                      // checked, and NO_PAUSE is checked when F_Auto_pause
                                                      // is empty.
                                                      THIS.Do.M_popup_menu(
                                                                  C_Menu.M_Checked(C_Menu.M_Item("SKIP_TEMP", AL4_system.Localize_str[7+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_Skip_temp_files) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("SHORTEN_LONG", AL4_system.Localize_str[8+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_Shorten_long) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("SILENT", AL4_system.Localize_str[9+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_Silent_total) +
                                                                  C_Menu.M_Separator() + 
                                                                  C_Menu.M_Item("STOP_BUT_CURRENT", AL4_system.Localize_str[10+C_Copy_move.First_localize_item_C_Copy_move]) +
                                                                  C_Menu.M_Item("DETAILS", AL4_system.Localize_str[11+C_Copy_move.First_localize_item_C_Copy_move]) +
                                                                  C_Menu.M_Separator() +
                                                                  C_Menu.M_Item("", AL4_system.Localize_str[12+C_Copy_move.First_localize_item_C_Copy_move]) +
                                                                  C_Menu.M_Begin() +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("5+5", AL4_system.Localize_str[13+C_Copy_move.First_localize_item_C_Copy_move]), "5+5".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("10+5", AL4_system.Localize_str[14+C_Copy_move.First_localize_item_C_Copy_move]), "10+5".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("20+5", AL4_system.Localize_str[15+C_Copy_move.First_localize_item_C_Copy_move]), "20+5".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("30+5", AL4_system.Localize_str[16+C_Copy_move.First_localize_item_C_Copy_move]), "30+5".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Separator() +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("5-10", AL4_system.Localize_str[17+C_Copy_move.First_localize_item_C_Copy_move]), "5-10".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("5-20", AL4_system.Localize_str[18+C_Copy_move.First_localize_item_C_Copy_move]), "5-20".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("5-30", AL4_system.Localize_str[19+C_Copy_move.First_localize_item_C_Copy_move]), "5-30".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_Separator() +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("NO_PAUSE", AL4_system.Localize_str[20+C_Copy_move.First_localize_item_C_Copy_move]), "".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause)) +
                                                                  C_Menu.M_End());
                                                      break;
            
                                   case "BUTTON_ON_END":
                                                      // SHUTDOWN is checked when F_on_end's first entry is
                                                      // "shutdown.exe", and BELL_SOUND when its last entry
                                                      // is "BELL". RUN_APP is checked when there is more
                                                      // than one entry and the second is empty, and
                                                      // RESET_ONEND when the list is empty.
                                                      THIS.Do.M_popup_menu(
                                                                  C_Menu.M_Checked(C_Menu.M_Item("SHUTDOWN", AL4_system.Localize_str[21+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_on_end.get_str(0).Equals("shutdown.exe")) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("BELL_SOUND", AL4_system.Localize_str[22+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_on_end.get_str(((C_Copy_move)THIS.hard_link.Obj).F_on_end.Count - 1).Equals("BELL")) +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("RUN_APP", AL4_system.Localize_str[23+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_on_end.Count > 1 && "".Equals(((C_Copy_move)THIS.hard_link.Obj).F_on_end.get_str(1))) +
                                                                  C_Menu.M_Separator() +
                                                                  C_Menu.M_Checked(C_Menu.M_Item("RESET_ONEND", AL4_system.Localize_str[24+C_Copy_move.First_localize_item_C_Copy_move]), ((C_Copy_move)THIS.hard_link.Obj).F_on_end.Count == 0));
                                                      break;
                                   case "PAUSE":
                                                      THIS.Do.M_Pause_operation();
                                                      return;
                                   case "CONTINUE":
                                                      THIS.Do.M_Continue_operation();
                                                      return;
                                   // Cancel falls through to the code after the switch, as do the
                                   // two menu cases and any unknown alias.
                                   case "CANCEL":
                                                  THIS.Do.M_cancel_op();
                                                  break;
            }

            // Every case that reaches here switches TIMER back on unless F_copying_via_stream is
            // set, even right after M_cancel_op has switched it off.
            if( ! ((C_Copy_move)THIS.hard_link.Obj).F_copying_via_stream) ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(true);

            }
            catch (TooDeepRecursionException e_system_too_deep)
            {
                // Outermost too-deep errors are reported and swallowed; nested ones are rethrown.
                AL4_system.Any_exception(e_system_too_deep);
                if(AL4_system.Recursion_counter > 1)  throw;
                return;
            }
            }
            finally
            {
                AL4_system.Recursion_counter--;

            }
        }

        /// <summary>
        /// Sets both pause flags and stamps F_start_pause for M_Continue_operation to measure
        /// against. It stops TIMER and clears F_times and F_sizes, so samples from before the pause
        /// are dropped. Callers in M_timer turn TIMER back on themselves.
        /// </summary>
        public virtual void M_Pause_operation() {
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Start_paused = true;
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Paused = true;
            AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_start_pause, C_Date_time.M_Now().Obj);
            ((C_Copy_move)THIS.hard_link.Obj).F_start_pause.Ref_dec_hard();

            ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(false);

            ((C_Copy_move)THIS.hard_link.Obj).F_times.Clear();
            ((C_Copy_move)THIS.hard_link.Obj).F_sizes.Clear();

            // Notifies the form only after all pause state is in place.
            THIS.Do.M_Any_change();
        }

        /// <summary>
        /// Resumes by clearing both pause flags and adding the milliseconds between now and
        /// F_start_pause to F_paused_time. For example, a pause stamped at 12:00:00.000 and resumed
        /// at 12:00:07.250 adds 7250. It relies on F_start_pause having been stamped by
        /// M_Pause_operation.
        /// </summary>
        public virtual void M_Continue_operation() {
            Ref_obj  now_ = C_Date_time.St_date_time.New();
            try
            {
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Paused = false;
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Start_paused = false;
            // now_ starts as an empty struct, is replaced by the current time, and is freed in the
            // finally.
            AL4_object.Object_assign_hard(ref now_, C_Date_time.M_Now().Obj);
            now_.Ref_dec_hard();
            ((C_Copy_move)THIS.hard_link.Obj.write).F_paused_time = ((C_Copy_move)THIS.hard_link.Obj).F_paused_time + C_Date_time.M_Milliseconds_diff(now_, ((C_Copy_move)THIS.hard_link.Obj).F_start_pause);

            THIS.Do.M_Any_change();

            // TIMER restarts unless F_copying_via_stream is set, so auto-pause checks and tick
            // handling resume.
            if( ! ((C_Copy_move)THIS.hard_link.Obj).F_copying_via_stream) ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(true);
            }
            finally { now_.Discard_struct(); }
        }

        /// <summary>
        /// A set F_ignore_cancel swallows exactly one cancel request and is cleared by it, leaving
        /// the operation untouched. Otherwise the operation is marked cancelled, TIMER stops and
        /// the form is notified before anything is cleaned up.
        /// </summary>
        public virtual void M_cancel_op()
        {

            if (((C_Copy_move)THIS.hard_link.Obj).F_ignore_cancel)
            {
                ((C_Copy_move)THIS.hard_link.Obj.write).F_ignore_cancel = false;
                return;
            }

            ((C_Copy_move)THIS.hard_link.Obj.write).F_Cancelled = true;

            ((C_Copy_move)THIS.hard_link.Obj.write).F_Start_paused = false;

            ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(false);
            
            THIS.Do.M_Any_change();

            // Each of the main form's three question dialogs is hidden only if its F_Called_by_
            // points at this form, so a dialog opened by another operation stays up.
            if(((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj) .F_Called_by_.Obj == THIS.hard_link.Obj)
               ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj) .Do.M_Hide();
            if(((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj) .F_Called_by_.Obj == THIS.hard_link.Obj)
               ((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj) .Do.M_Hide();
            if(((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj) .F_Called_by_.Obj == THIS.hard_link.Obj)
               ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj) .Do.M_Hide();

            ((C_Copy_move)THIS.hard_link.Obj.write).F_total_progress_prev = 0;
            ((C_Copy_move)THIS.hard_link.Obj.write).F_total_progress = 0;
            ((C_Copy_move)THIS.hard_link.Obj).F_Queue.Clear();
            ((C_Copy_move)THIS.hard_link.Obj).F_Task.Clear();
            ((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.Clear();
            ((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.Clear();
            ((C_Copy_move)THIS.hard_link.Obj).F_Error.Clear();

            // Runs last, after the progress counters are zeroed and the queue, task and problem
            // lists are emptied.
            THIS.Do.M_clean_collected();
        }
        /// <summary>
        /// Handles ticks from three kinds of source: TIMER_START, TIMER, and any other timer, which
        /// goes to base.M_timer. For TIMER, the auto-pause schedule is applied first, and then
        /// M_handle_tick runs unless an earlier tick is still inside it.
        /// </summary>
        public override void M_timer()
        {
             // Four date-time temporaries, each set to M_Now when the auto-pause check runs and
             // discarded in the finally on every path, early returns included.
             Ref_obj now_ = null;
             Ref_obj start_pause_ = null;
             Ref_obj start_pause_2_ = null;
             Ref_obj start_pause_3_ = null;
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            try
            {
                AL4_system.Recursion_counter++;
                now_ = C_Date_time.St_date_time.New();
                start_pause_ = C_Date_time.St_date_time.New();
                start_pause_2_ = C_Date_time.St_date_time.New();
                start_pause_3_ = C_Date_time.St_date_time.New();
                try
                {
                    // The first TIMER_START tick hands over to TIMER and sets F_made_visible;
                    // TIMER_START does not fire again unless it is reactivated.
                    if(THIS.Do.M_sender().Obj == ((C_Copy_move)THIS.hard_link.Obj).F_Timer_start.Obj)
                    {
                       ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer_start.Obj).Do.M_Set_active(false);
                       ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(true);
                       ((C_Copy_move)THIS.hard_link.Obj.write).F_made_visible = true;
                       return;
                    }

                    if (THIS.Do.M_sender().Obj == ((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj)
                    {
                        // F_Auto_pause is empty for no auto-pause. A value containing "-" means
                        // run 5 s, then pause for the number after "-". Otherwise the whole value
                        // goes to AL4_system.Int as the run length and each pause lasts 5 s.
                        // F_last_auto_pause marks the last switch in either direction.
                        if ( !"".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause))
                        {
                           AL4_object.Object_assign_hard(ref now_, C_Date_time.M_Now().Obj);
                           now_.Ref_dec_hard();
                           AL4_object.Object_assign_hard(ref start_pause_, C_Date_time.M_Now().Obj);
                           start_pause_.Ref_dec_hard();
                           AL4_object.Object_assign_hard(ref start_pause_2_, C_Date_time.M_Now().Obj);
                           start_pause_2_.Ref_dec_hard();
                           AL4_object.Object_assign_hard(ref start_pause_3_, C_Date_time.M_Now().Obj);
                           start_pause_3_.Ref_dec_hard();
                           // Dash form while running: once 5 s have passed since the last switch,
                           // pause and restamp F_last_auto_pause. TIMER is switched on again
                           // because M_Pause_operation stops it, and without ticks the pause would
                           // never end. The next branch resumes once the paused seconds reach the
                           // number after "-"; for example, "5-20" gives 5 s running and 20 s
                           // paused.
                           if(!((C_Copy_move)THIS.hard_link.Obj).F_Paused && "-".Length > 0 && ((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause.IndexOf("-") >= 0 &&
                              C_Date_time.M_Seconds_diff(now_, ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause) >= 5)
                           {
                              AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_auto_pause, C_Date_time.M_Now().Obj);
                              ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause.Ref_dec_hard();
                              THIS.Do.M_Pause_operation();
                              ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(true);
                           }
                           else if(((C_Copy_move)THIS.hard_link.Obj).F_Paused && "-".Length > 0 && (((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause).IndexOf("-") >= 0 &&
                                   C_Date_time.M_Seconds_diff(start_pause_, ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause) >= AL4_system.Int(C_String_functions.M_After(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause, "-")))
                           {
                              AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_auto_pause, C_Date_time.M_Now().Obj);
                              ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause.Ref_dec_hard();
                              THIS.Do.M_Continue_operation();
                           }
                           else if("-".Length <= 0 || (((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause).IndexOf("-") < 0)
                           {
                              // Plus form, mirroring the dash branches: a pause ends after 5 s,
                              // and running pauses again once the seconds since the last switch
                              // reach AL4_system.Int of the whole F_Auto_pause string. TIMER is
                              // restarted after pausing, as above.
                              if(((C_Copy_move)THIS.hard_link.Obj).F_Paused && C_Date_time.M_Seconds_diff(start_pause_2_, ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause) >= 5)
                              {
                                 AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_auto_pause, C_Date_time.M_Now().Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause.Ref_dec_hard();
                                 THIS.Do.M_Continue_operation();
                              }
                              else if(! ((C_Copy_move)THIS.hard_link.Obj).F_Paused && C_Date_time.M_Seconds_diff(start_pause_3_, ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause) >= AL4_system.Int(((C_Copy_move)THIS.hard_link.Obj).F_Auto_pause))
                              {
                                 AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_auto_pause, C_Date_time.M_Now().Obj);
                                 ((C_Copy_move)THIS.hard_link.Obj).F_last_auto_pause.Ref_dec_hard();
                                 THIS.Do.M_Pause_operation();
                                 ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(true);
                              }
                           }
                        }

                        // The auto-pause checks above run on every TIMER tick, but a tick that
                        // arrives while F_handling_tick is set stops here, so M_handle_tick is
                        // never re-entered.
                        if (((C_Copy_move)THIS.hard_link.Obj).F_handling_tick)
                            return;
                        {
                            // The saved flag is restored in the finally, so an exception from
                            // M_handle_tick cannot leave ticks blocked.
                            Boolean old_handling_tick_ = ((C_Copy_move)THIS.hard_link.Obj).F_handling_tick;
                            try
                            {
                                ((C_Copy_move)THIS.hard_link.Obj.write).F_handling_tick = true;
                                THIS.Do.M_handle_tick();
                            }
                            finally { ((C_Copy_move)THIS.hard_link.Obj.write).F_handling_tick = old_handling_tick_; }
                        }
                    }
                    else
                    {
                      // Ticks from any other timer go to the base form's handler.
                      base.M_timer();
                    }
                }
                catch (TooDeepRecursionException e_system_too_deep)
                {
                    // Too-deep errors are swallowed at the outermost level and rethrown from
                    // nested calls after the finally has run.
                    AL4_system.Any_exception(e_system_too_deep);
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                now_.Discard_struct();
                start_pause_.Discard_struct();
                start_pause_2_.Discard_struct();
                start_pause_3_.Discard_struct();
            }
        }

        #endregion
    }
}
