/*
 * Handles mouse movement over the commander form: it forwards the pointer to the current
 * prototype, then picks a localized hint for whatever control lies under it. It also paints either
 * that hint or a timed short message into the status paintbox. When the chosen text changes,
 * M_mouse_move writes F_Hint, resets F_hint_skip to -6, stamps F_time_hint and invalidates the
 * status box. M_paint_hint reads F_Hint and F_hint_skip back, trims and measures the text, and
 * sets F_hint_scroll. M_Fire sets F_Short_message with its colour and timing, and while that
 * message is non-empty M_paint_hint draws it instead of the hint. M_Fire (when F_Store_fire is
 * set), M_S_report and M_S_message append timestamped entries to F_Log_rep.
 */
using AL4;
using System;

namespace EvviTor
{ public partial class Methods_C_Color_commander : Methods_C_Form_common
  {
      /// <summary>
      /// Runs on each mouse move, guarded by the shared recursion counter. If the counter already
      /// exceeds Max_recursion_deep, the exception is thrown before the try, so this call neither
      /// counts itself nor reaches its own catch. Otherwise the counter is raised here and lowered
      /// in the finally block on every exit path.
      /// </summary>
      public override void M_mouse_move()
        { if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw (new TooDeepRecursionException()); } AL4_system.Recursion_counter++;
          // Every point and rectangle local is allocated up front, including those used only
          // inside later branches. That way the finally block can discard all of them, whichever
          // branch ran and whether or not an exception was raised.
          Ref_obj X_mouse_position = C_Geometry.St_point.New(); Ref_obj X_status = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_1 = C_Geometry.St_point.New(); Ref_obj X_mouse_position_2 = C_Geometry.St_point.New();
          Ref_obj X_inter = C_Geometry.St_rect.New(); string V_hint_new = ""; Ref_obj X_inter_1 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_3 = C_Geometry.St_point.New(); Ref_obj X_inter_2 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_4 = C_Geometry.St_point.New(); Ref_obj X_inter_3 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_5 = C_Geometry.St_point.New(); Ref_obj X_inter_4 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_6 = C_Geometry.St_point.New(); Ref_obj X_inter_5 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_7 = C_Geometry.St_point.New(); Ref_obj X_inter_6 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_8 = C_Geometry.St_point.New(); Ref_obj X_inter_7 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_9 = C_Geometry.St_point.New(); Ref_obj X_inter_8 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_10 = C_Geometry.St_point.New(); Ref_obj X_inter_9 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_11 = C_Geometry.St_point.New(); Ref_obj X_inter_10 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_12 = C_Geometry.St_point.New(); Ref_obj X_mouse_position_13 = C_Geometry.St_point.New(); Ref_obj X_inter_11 = C_Geometry.St_rect.New(); Ref_obj X_inter_12 = C_Geometry.St_rect.New();
          Ref_obj X_inter_13 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_14 = C_Geometry.St_point.New(); Ref_obj X_inter_14 = C_Geometry.St_rect.New(); Ref_obj X_inter_15 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_15 = C_Geometry.St_point.New(); Ref_obj X_inter_16 = C_Geometry.St_rect.New(); Ref_obj X_inter_17 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_16 = C_Geometry.St_point.New();
          Ref_obj X_inter_18 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_17 = C_Geometry.St_point.New(); Ref_obj X_mouse_position_18 = C_Geometry.St_point.New(); Ref_obj X_inter_19 = C_Geometry.St_rect.New();
          Ref_obj X_mouse_position_19 = C_Geometry.St_point.New(); Ref_obj X_inter_20 = C_Geometry.St_rect.New();
          // Index for the open-command scan at the end of the hint chain; the for statement
          // assigns it rather than declaring it.
          long V_I = 0L;
          Ref_obj X_inter_21 = C_Geometry.St_rect.New(); Ref_obj X_inter_22 = C_Geometry.St_rect.New(); Ref_obj X_mouse_position_20 = C_Geometry.St_point.New();
          // Each point or rectangle returned by a call is assigned with Object_assign_hard and
          // immediately followed by Ref_dec_hard on the same local. The current prototype receives
          // the pointer position before any hint work starts.
          try { AL4_object.Object_assign_hard(ref X_mouse_position, THIS.Do.M_mouse().Obj); X_mouse_position.Ref_dec_hard();
            ((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Mouse_move(X_mouse_position);
            // F_last_circle is restamped with the current time on every move that gets past the
            // recursion guard.
            AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_last_circle, C_Date_time.M_Now().Obj); ((C_Color_commander)THIS.hard_link.Obj).F_last_circle.Ref_dec_hard(); ///   Status
            // All hit rectangles and pointer copies are fetched before the decision chain, so each
            // bounds call below runs on every move even when an early test matches. The status bar
            // bounds are read three times (X_status, X_inter, X_inter_1) for the left-half test
            // and its fallback.
            AL4_object.Object_assign_hard(ref X_status, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Status_rlclick.Obj).Do.M_Bounds().Obj); X_status.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_1, THIS.Do.M_mouse().Obj); X_mouse_position_1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_2, THIS.Do.M_mouse().Obj); X_mouse_position_2.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Status_rlclick.Obj).Do.M_Bounds().Obj); X_inter.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_1, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Status_rlclick.Obj).Do.M_Bounds().Obj); X_inter_1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_3, THIS.Do.M_mouse().Obj); X_mouse_position_3.Ref_dec_hard();
            // Label address, filters panel, back-to-last, history back, history forward, level up,
            // favorites, tabs and the tab add/close button each get a plain bounds rectangle
            // paired with their own pointer copy. The chain below tests them in this same order.
            AL4_object.Object_assign_hard(ref X_inter_2, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Label_address_rlclick.Obj).Do.M_Bounds().Obj); X_inter_2.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_4, THIS.Do.M_mouse().Obj); X_mouse_position_4.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_3, ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Filters_panel.Obj).Do.M_Bounds().Obj); X_inter_3.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_5, THIS.Do.M_mouse().Obj); X_mouse_position_5.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_4, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Back_to_last.Obj).Do.M_Bounds().Obj); X_inter_4.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_6, THIS.Do.M_mouse().Obj); X_mouse_position_6.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_5, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_History_back.Obj).Do.M_Bounds().Obj); X_inter_5.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_7, THIS.Do.M_mouse().Obj); X_mouse_position_7.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_6, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_History_forward.Obj).Do.M_Bounds().Obj); X_inter_6.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_8, THIS.Do.M_mouse().Obj); X_mouse_position_8.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_7, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Level_up.Obj).Do.M_Bounds().Obj); X_inter_7.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_9, THIS.Do.M_mouse().Obj); X_mouse_position_9.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_8, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Favorites.Obj).Do.M_Bounds().Obj); X_inter_8.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_10, THIS.Do.M_mouse().Obj); X_mouse_position_10.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_9, ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Bounds().Obj); X_inter_9.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_11, THIS.Do.M_mouse().Obj); X_mouse_position_11.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_10, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Tab_add_close.Obj).Do.M_Bounds().Obj); X_inter_10.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_12, THIS.Do.M_mouse().Obj); X_mouse_position_12.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_12, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_12.Ref_dec_hard();
            // The editor bounds supply the origin for the launched process's f_Drawn rectangle.
            // M_Offset_rectangle_or_point shifts it by the editor's left and top so it can be
            // tested against the same pointer as the plain control bounds. For example, a drawn
            // rectangle at (5, 40) in an editor whose top-left is (200, 100) is tested at (205,
            // 140).
            AL4_object.Object_assign_hard(ref X_inter_13, C_Geometry.M_Offset_rectangle_or_point(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj).F_Launched_process.Obj).f_Drawn, C_Geometry.M_Left(X_inter_12), C_Geometry.M_Top(X_inter_12)).Obj); X_inter_13.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_14, THIS.Do.M_mouse().Obj); X_mouse_position_14.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_14, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_14.Ref_dec_hard();
            // The queued process's drawn rectangle is shifted by the editor's origin in the same
            // way.
            AL4_object.Object_assign_hard(ref X_inter_15, C_Geometry.M_Offset_rectangle_or_point(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj).F_Queued_process.Obj).f_Drawn, C_Geometry.M_Left(X_inter_14), C_Geometry.M_Top(X_inter_14)).Obj); X_inter_15.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_15, THIS.Do.M_mouse().Obj); X_mouse_position_15.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_16, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_16.Ref_dec_hard();
            // The possible-process rectangle is read from the current prototype viewed as a
            // C_Directory, with the none directory object as the As_obj fallback. A hit on it
            // later picks one of two hints, depending on whether the launched process's drawn
            // rectangle has a positive height.
            AL4_object.Object_assign_hard(ref X_inter_17, C_Geometry.M_Offset_rectangle_or_point(((C_Directory.St_launch_process)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Possible_process.Obj).f_Drawn,
              C_Geometry.M_Left(X_inter_16), C_Geometry.M_Top(X_inter_16)).Obj); X_inter_17.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_16, THIS.Do.M_mouse().Obj); X_mouse_position_16.Ref_dec_hard();
            // Editor bounds and two more pointer copies feed the header-row test. The pointer must
            // lie inside the editor and above its top plus one F_Line_height.
            AL4_object.Object_assign_hard(ref X_inter_18, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_18.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_17, THIS.Do.M_mouse().Obj); X_mouse_position_17.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_mouse_position_18, THIS.Do.M_mouse().Obj); X_mouse_position_18.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_inter_19, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_19.Ref_dec_hard();
            // The chain stops at the first match, so its order sets priority where controls
            // overlap. The status bar is split at half its width: with a left edge of 10 and a
            // width of 200, a pointer at x 80 gets string 57. A pointer at x 150 fails this test
            // and falls to the next one, which gives 58 for the rest of the bar. Strings are
            // indexed from the class's First_localize_item_C_Color_commander offset. History back,
            // history forward and level up each join two strings with a space.
            if (C_Geometry.M_Contains(X_status, X_mouse_position_1) && ((C_Geometry.St_point)X_mouse_position_2.Obj).f_X < C_Geometry.M_Left(X_inter) + AL4_system.Safe_div(((C_Geometry.St_rect)X_inter.Obj).f_Width,
            2d))
              V_hint_new = AL4_system.Localize_str[57 + C_Color_commander.First_localize_item_C_Color_commander];
            else if (C_Geometry.M_Contains(X_inter_1, X_mouse_position_3))
            { V_hint_new = AL4_system.Localize_str[58 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_2, X_mouse_position_4))
            { V_hint_new = AL4_system.Localize_str[59 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_3, X_mouse_position_5))
            { V_hint_new = AL4_system.Localize_str[60 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_4, X_mouse_position_6))
            { V_hint_new = AL4_system.Localize_str[61 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_5, X_mouse_position_7))
            { V_hint_new = AL4_system.Localize_str[62 + C_Color_commander.First_localize_item_C_Color_commander] + " " + AL4_system.Localize_str[63 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_6, X_mouse_position_8))
            { V_hint_new = AL4_system.Localize_str[64 + C_Color_commander.First_localize_item_C_Color_commander] + " " + AL4_system.Localize_str[65 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_7, X_mouse_position_9))
            { V_hint_new = AL4_system.Localize_str[66 + C_Color_commander.First_localize_item_C_Color_commander] + " "
            + AL4_system.Localize_str[67 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_8, X_mouse_position_10))
            { V_hint_new = AL4_system.Localize_str[68 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_9, X_mouse_position_11))
            { V_hint_new = AL4_system.Localize_str[69 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_10, X_mouse_position_12))
            {
              // The tab add/close button is split like the status bar. Pointer and bounds are
              // re-read here, and the left half gives string 70 while the right half gives 71.
              AL4_object.Object_assign_hard(ref X_mouse_position_13, THIS.Do.M_mouse().Obj); X_mouse_position_13.Ref_dec_hard();
              AL4_object.Object_assign_hard(ref X_inter_11, ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Tab_add_close.Obj).Do.M_Bounds().Obj); X_inter_11.Ref_dec_hard();
              if (((C_Geometry.St_point)X_mouse_position_13.Obj).f_X < C_Geometry.M_Left(X_inter_11) + AL4_system.Safe_div(((C_Geometry.St_rect)X_inter_11.Obj).f_Width, 2d))
              { V_hint_new = AL4_system.Localize_str[70 + C_Color_commander.First_localize_item_C_Color_commander]; }
              else { V_hint_new = AL4_system.Localize_str[71 + C_Color_commander.First_localize_item_C_Color_commander]; }
            }
            else if (C_Geometry.M_Contains(X_inter_13, X_mouse_position_14)) { V_hint_new = AL4_system.Localize_str[72 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_15, X_mouse_position_15)) { V_hint_new = AL4_system.Localize_str[73 + C_Color_commander.First_localize_item_C_Color_commander]; }
            else if (C_Geometry.M_Contains(X_inter_17, X_mouse_position_16)) { if (((C_Geometry.St_rect)((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj).F_Launched_process.Obj).f_Drawn.Obj).f_Height <= 0d)
              { V_hint_new = AL4_system.Localize_str[74 + C_Color_commander.First_localize_item_C_Color_commander]; } else { V_hint_new = AL4_system.Localize_str[75 + C_Color_commander.First_localize_item_C_Color_commander]; } }
            else if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link))
              && C_Geometry.M_Contains(X_inter_18, X_mouse_position_17) && ((C_Geometry.St_point)X_mouse_position_18.Obj).f_Y < C_Geometry.M_Top(X_inter_19) + ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Line_height)
              { AL4_object.Object_assign_hard(ref X_mouse_position_19, THIS.Do.M_mouse().Obj); X_mouse_position_19.Ref_dec_hard();
                // Reached only when the current prototype is a directory and the pointer is inside
                // the editor's first line-height band. For example, with an editor top of 50 and a
                // line height of 20, y 65 qualifies and y 75 does not. The horizontal offset from
                // the editor's left edge is then compared with M_Column_pos for index
                // F_Column.Count: left of that position gives string 76, and at or past it gives
                // 77.
                AL4_object.Object_assign_hard(ref X_inter_20, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_20.Ref_dec_hard();
                if (((C_Geometry.St_point)X_mouse_position_19.Obj).f_X - C_Geometry.M_Left(X_inter_20) < ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Column_pos(
                ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Column.Count)) { V_hint_new = AL4_system.Localize_str[76 + C_Color_commander.First_localize_item_C_Color_commander]; }
                else { V_hint_new = AL4_system.Localize_str[77 + C_Color_commander.First_localize_item_C_Color_commander]; }
              } else
            { V_hint_new = "";
              // With no earlier match, the hint starts empty and each open-with button's drawn
              // rectangle, shifted by the editor origin, is tested in list order. The first hit
              // sets string 78 and stops the scan. V_this_next is Count - 1 with an inclusive
              // bound, so an empty list runs no iterations and leaves the hint empty.
              long V_this_next = ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Open_commands.Count - 1;
              for (V_I = 0; V_I <= V_this_next; V_I++)
              {
                AL4_object.Object_assign_hard(ref X_inter_21, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Bounds().Obj); X_inter_21.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref X_inter_22, C_Geometry.M_Offset_rectangle_or_point(((C_Directory.St_open_with_button)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),
                C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Open_commands.get_obj((int)V_I).Obj).f_Drawn, C_Geometry.M_Left(X_inter_21), C_Geometry.M_Top(X_inter_21)).Obj); X_inter_22.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref X_mouse_position_20, THIS.Do.M_mouse().Obj); X_mouse_position_20.Ref_dec_hard();
                if (C_Geometry.M_Contains(X_inter_22, X_mouse_position_20))
                { V_hint_new = AL4_system.Localize_str[78 + C_Color_commander.First_localize_item_C_Color_commander]; break; }
              }
            }
            // Only a changed hint touches state, so repeated moves over one control cause no
            // repaint. A new hint resets F_hint_skip to -6, which M_paint_hint treats as no
            // trimming. It also stamps F_time_hint and invalidates the status paintbox so the new
            // text gets drawn. F_Hint is written through the C_Form_common cast but read through
            // C_Color_commander.
            if (!((C_Color_commander)THIS.hard_link.Obj).F_Hint.Equals(V_hint_new))
            { ((C_Form_common)THIS.hard_link.Obj.write).F_Hint = V_hint_new; ((C_Color_commander)THIS.hard_link.Obj.write).F_hint_skip = -6; AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_time_hint,
                C_Date_time.M_Now().Obj); ((C_Color_commander)THIS.hard_link.Obj).F_time_hint.Ref_dec_hard(); ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Invalidate_all(); }
          } catch (TooDeepRecursionException X_ex) { AL4_system.Any_exception(X_ex); if (AL4_system.Recursion_counter > 1) { throw; }return; } finally { AL4_system.Recursion_counter--;
            // The catch above logs a too-deep recursion through Any_exception. It rethrows while
            // the counter, which still includes this call, is above 1, so outer counted calls
            // unwind too; at a count of 1 it returns quietly. The counter is lowered here, after
            // the catch, and each struct local is discarded.
            X_mouse_position.Discard_struct(); X_status.Discard_struct(); X_mouse_position_1.Discard_struct(); X_mouse_position_2.Discard_struct(); X_inter.Discard_struct(); X_inter_1.Discard_struct();
            X_mouse_position_3.Discard_struct(); X_inter_2.Discard_struct(); X_mouse_position_4.Discard_struct(); X_inter_3.Discard_struct(); X_mouse_position_5.Discard_struct(); X_inter_4.Discard_struct(); X_mouse_position_6.Discard_struct();
            X_inter_5.Discard_struct(); X_mouse_position_7.Discard_struct(); X_inter_6.Discard_struct(); X_mouse_position_8.Discard_struct(); X_inter_7.Discard_struct(); X_mouse_position_9.Discard_struct(); X_inter_8.Discard_struct();
            X_mouse_position_10.Discard_struct(); X_inter_9.Discard_struct(); X_mouse_position_11.Discard_struct(); X_inter_10.Discard_struct(); X_mouse_position_12.Discard_struct(); X_mouse_position_13.Discard_struct(); X_inter_11.Discard_struct();
            X_inter_12.Discard_struct(); X_inter_13.Discard_struct(); X_mouse_position_14.Discard_struct(); X_inter_14.Discard_struct(); X_inter_15.Discard_struct(); X_mouse_position_15.Discard_struct();
            X_inter_16.Discard_struct(); X_inter_17.Discard_struct(); X_mouse_position_16.Discard_struct(); X_inter_18.Discard_struct(); X_mouse_position_17.Discard_struct(); X_mouse_position_18.Discard_struct(); X_inter_19.Discard_struct();
            X_mouse_position_19.Discard_struct(); X_inter_20.Discard_struct(); X_inter_21.Discard_struct(); X_inter_22.Discard_struct(); X_mouse_position_20.Discard_struct(); }
        }
      /// <summary>
      /// Shows X_M as the short status message in colour X_C, records the current time in
      /// F_Time_fire and stores X_T in F_Seconds_fire. It then invalidates the status paintbox so
      /// M_paint_hint draws the message in place of the hint. An OutOfMemoryException is passed to
      /// Any_exception and rethrown only while the recursion counter is above 1.
      /// </summary>
      public virtual void M_Fire(string X_M, long X_C, long X_T)
        { Ref_obj X_rep; X_rep = C_Color_commander.St_log_reports.New(); try { ((C_Color_commander)THIS.hard_link.Obj.write).F_Short_message = X_M; ((C_Color_commander)THIS.hard_link.Obj.write).F_Color_short_m = X_C;
            AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_fire, C_Date_time.M_Now().Obj); ((C_Color_commander)THIS.hard_link.Obj).F_Time_fire.Ref_dec_hard();
            ((C_Color_commander)THIS.hard_link.Obj.write).F_Seconds_fire = X_T; ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Invalidate_all();
            // When F_Store_fire is set, the message is also logged. The report is rebuilt from a
            // fresh St_log_reports before being filled, and F_Log_rep receives the result of
            // Clone() rather than X_rep itself, which the finally block discards on every exit.
            if (((C_Color_commander)THIS.hard_link.Obj).F_Store_fire)
            { AL4_object.Object_assign_hard(ref X_rep, C_Color_commander.St_log_reports.New().Obj); AL4_object.Object_assign_hard(ref ((C_Color_commander.St_log_reports)X_rep.Obj.write).f_Time, C_Date_time.M_Now().Obj); ((C_Color_commander.St_log_reports)X_rep.Obj).f_Time.Ref_dec_hard();
              ((C_Color_commander.St_log_reports)X_rep.Obj.write).f_Text = X_M; ((C_Color_commander)THIS.hard_link.Obj.write).F_Log_rep.Add(((Structure_any)X_rep.Obj).Clone()); }
          } catch (OutOfMemoryException X_ex) { AL4_system.Any_exception(X_ex); if (AL4_system.Recursion_counter > 1) { throw; }return; } finally { X_rep.Discard_struct(); }
        }
      /// <summary>
      /// Logs X_Text first and then passes it to M_message, so the log entry is already added if
      /// displaying throws.
      /// </summary>
      public virtual void M_S_message(string X_Text)
        { THIS.Do.M_S_report(X_Text); THIS.Do.M_message(X_Text); }
      /// <summary>
      /// Appends one entry stamped with the current time to F_Log_rep. Like M_Fire, it adds the
      /// Clone() result, discards the local in finally, and handles OutOfMemoryException the same
      /// way.
      /// </summary>
      public virtual void M_S_report(string X_Text)
        { Ref_obj X_rep; X_rep = C_Color_commander.St_log_reports.New(); try { AL4_object.Object_assign_hard(ref X_rep, C_Color_commander.St_log_reports.New().Obj); AL4_object.Object_assign_hard(ref
                ((C_Color_commander.St_log_reports)X_rep.Obj.write).f_Time, C_Date_time.M_Now().Obj); ((C_Color_commander.St_log_reports)X_rep.Obj).f_Time.Ref_dec_hard(); ((C_Color_commander.St_log_reports)X_rep.Obj.write).f_Text = X_Text;
                ((C_Color_commander)THIS.hard_link.Obj.write).F_Log_rep.Add(((Structure_any)X_rep.Obj).Clone());
          } catch (OutOfMemoryException X_ex) { AL4_system.Any_exception(X_ex); if (AL4_system.Recursion_counter > 1) { throw; }return; } finally { X_rep.Discard_struct(); }
        }
      /// <summary>
      /// Paints into the status paintbox's canvas from X_x onward. A non-empty F_Short_message is
      /// drawn bold and right-aligned, then the method returns at once; otherwise F_Hint is drawn
      /// italic starting at X_x. Each canvas or font change is made inside a try whose finally
      /// restores the saved value, so the early return and any exception leave the canvas as found.
      /// </summary>
      public virtual void M_paint_hint(double X_x)
        { Ref_obj X_canv; double V_text_right = 0; Ref_obj X_inter = C_Geometry.St_rect.New(); Ref_obj X_inter_1 = C_Geometry.St_rect.New(); double V_hint_skip_new = 0; Ref_obj X_inter_2 = C_Geometry.St_point.New(); string V_s = "";
          Ref_obj X_inter_3 = C_Geometry.St_rect.New(); Ref_obj X_inter_4 = C_Geometry.St_point.New();
          // The canvas comes from a field rather than a fresh call, so its reference is released
          // only in the outer finally, not straight after the assignment.
          X_canv = C_Canvas.NoneObj_C_Canvas.hard_link; try { AL4_object.Object_assign_hard(ref X_canv, ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).F_Canvas.Obj);
            AL4_object.Object_assign_hard(ref X_inter, ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Bounds().Obj); X_inter.Ref_dec_hard();
            // The right edge for text is the smaller of the paintbox width and the client width
            // minus the box's left edge and 6. For example, a box 400 wide at left 100 on a 450
            // client gives min(400, 344) = 344.
            V_text_right = C_Sorting.M_Minimum_of_two_values(((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Width(), THIS.Do.M_Client_width() - C_Geometry.M_Left(X_inter) - 6d);
            if (!"".Equals(((C_Color_commander)THIS.hard_link.Obj).F_Short_message))
            {
              long V_original_foreground = ((C_Canvas)X_canv.Obj).F_Foreground; try { ((C_Canvas)X_canv.Obj.write).F_Foreground = THIS.Do.M_Themed_fore(((C_Color_commander)THIS.hard_link.Obj).F_Color_short_m);
                bool V_original_bold = ((C_Font)((C_Canvas)X_canv.Obj).F_Font.Obj).F_Bold; try { ((C_Font)((C_Canvas)X_canv.Obj).F_Font.Obj.write).F_Bold = true;
                  // The message is measured after bold is set, so the width matches the drawn
                  // text.
                  AL4_object.Object_assign_hard(ref X_inter_1, ((C_Canvas)X_canv.Obj).Do.M_Measure(((C_Color_commander)THIS.hard_link.Obj).F_Short_message).Obj);
                  // Right-aligns the short message: with a right edge of 300 and a measured width
                  // of 120, it starts at 180. The clamp below stops it from starting left of X_x,
                  // so with X_x at 200 it starts at 200 and runs past the right edge.
                  X_inter_1.Ref_dec_hard(); V_hint_skip_new = V_text_right - ((C_Geometry.St_rect)X_inter_1.Obj).f_Width;
                  if (V_hint_skip_new < X_x) { V_hint_skip_new = X_x; }
                  AL4_object.Object_assign_hard(ref X_inter_2, C_Geometry.M_Pt(V_hint_skip_new, 0d).Obj); X_inter_2.Ref_dec_hard(); ((C_Canvas)X_canv.Obj).Do.M_Text(X_inter_2, ((C_Color_commander)THIS.hard_link.Obj).F_Short_message);
                  // Returning here skips the hint; both finally blocks still restore bold and the
                  // foreground colour.
                  return;
                }
                finally { ((C_Font)((C_Canvas)X_canv.Obj).F_Font.Obj.write).F_Bold = V_original_bold; } }
              finally { ((C_Canvas)X_canv.Obj.write).F_Foreground = V_original_foreground; }
            } long V_original_foreground_1 = ((C_Canvas)X_canv.Obj).F_Foreground; try { ((C_Canvas)X_canv.Obj.write).F_Foreground = THIS.Do.M_Themed_fore(C_Canvas.M_Mix(0xffff0000, 4278190080));
              // The hint is drawn italic in a themed colour built with C_Canvas.M_Mix. Any '|'
              // characters are removed before measuring and drawing.
              bool V_original_italic = ((C_Font)((C_Canvas)X_canv.Obj).F_Font.Obj).F_Italic; try { ((C_Font)((C_Canvas)X_canv.Obj).F_Font.Obj.write).F_Italic = true; V_s = ((C_Color_commander)THIS.hard_link.Obj).F_Hint;
                V_s = C_String_functions.M_Replace_all(V_s, "|", "");
                // Only a positive F_hint_skip trims the text, passing it as the start position to
                // AL4_system.Substring. The -6 written on a hint change, or any value up to 0,
                // draws the hint from its first character.
                if (((C_Color_commander)THIS.hard_link.Obj).F_hint_skip > 0) { V_s = AL4_system.Substring(V_s, (int)((C_Color_commander)THIS.hard_link.Obj).F_hint_skip, V_s.Length - 1); }
                AL4_object.Object_assign_hard(ref X_inter_3, ((C_Canvas)X_canv.Obj).Do.M_Measure(V_s).Obj); X_inter_3.Ref_dec_hard();
                // The hint fits when its width plus a 20 margin is below the room from X_x to the
                // right edge, or when it is empty. With 200 of room, a width of 170 fits (190) and
                // 185 does not (205). On a fit, F_hint_scroll records whether the text had been
                // trimmed and F_hint_skip goes back to -6; otherwise F_hint_scroll is set.
                if (((C_Geometry.St_rect)X_inter_3.Obj).f_Width + 20d < V_text_right - X_x || "".Equals(V_s))
                {
                  if (((C_Color_commander)THIS.hard_link.Obj).F_hint_skip <= 0)
                  { ((C_Color_commander)THIS.hard_link.Obj.write).F_hint_scroll = false; } else { ((C_Color_commander)THIS.hard_link.Obj.write).F_hint_scroll = true; } ((C_Color_commander)THIS.hard_link.Obj.write).F_hint_skip = -6;
                }
                else { ((C_Color_commander)THIS.hard_link.Obj.write).F_hint_scroll = true; }
                // The hint starts at X_x, unlike the right-aligned short message.
                AL4_object.Object_assign_hard(ref X_inter_4, C_Geometry.M_Pt(X_x, 0d).Obj); X_inter_4.Ref_dec_hard();
                ((C_Canvas)X_canv.Obj).Do.M_Text(X_inter_4, V_s);
              }
              finally { ((C_Font)((C_Canvas)X_canv.Obj).F_Font.Obj.write).F_Italic = V_original_italic; }
            }
            finally { ((C_Canvas)X_canv.Obj.write).F_Foreground = V_original_foreground_1; }
          }
          finally { X_canv.Ref_dec_hard(); X_inter.Discard_struct(); X_inter_1.Discard_struct(); X_inter_2.Discard_struct(); X_inter_3.Discard_struct(); X_inter_4.Discard_struct(); }
        }
  }
}
