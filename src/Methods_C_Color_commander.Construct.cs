/*
 * Builds the layout and child controls of a Color_commander form, then restores a session and
 * makes sure a tab is open. CONSTRUCT runs base construction and then, inside a block that counts
 * nesting depth and sets F_in_construct, adds named columns one after another and creates the
 * controls that follow each column call. It ends by sizing the form and calling M_after_CONSTRUCT,
 * so that method runs while F_in_construct is still true. M_after_CONSTRUCT looks for a session in
 * the command-line parameters. If that leaves no tabs it loads the last closed session, and if
 * there are still none it adds a computer tab; it then syncs the address and starts a file-change
 * monitor when the configuration asks for one.
 */
using System;
namespace EvviTor
{
    using AL4;
    #region CONSTRUCT Methods

    public partial class Methods_C_Color_commander : Methods_C_Form_common
    {
        /// <summary>
        /// Builds the form in a fixed order: columns first, then the controls that belong under
        /// each one. Because the column height and layout setters take no column name, each call
        /// must stay right after the M_new_column it is meant to configure.
        /// </summary>
        public override void CONSTRUCT()
        {
            // base.CONSTRUCT runs before the depth check and outside the try. An exception it
            // raises is therefore neither counted nor caught by the handlers below.
            base.CONSTRUCT();
            // Guard against runaway nested construction: the shared counter is checked before it
            // is incremented and before the try starts, so this throw leaves the counter as it was
            // and no finally runs for it.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            // All seven size records are created before the try, so the outer finally can discard
            // each of them even when construction stops partway through.
            Ref_obj local_St_sizes_col_1 = C_Form.St_sizes_col.New(); Ref_obj local_St_sizes_col_2 = C_Form.St_sizes_col.New(); Ref_obj local_St_sizes_col_3 = C_Form.St_sizes_col.New(); Ref_obj local_St_sizes_col_4 = C_Form.St_sizes_col.New(); Ref_obj local_St_sizes_col_5 = C_Form.St_sizes_col.New(); Ref_obj local_St_sizes_col_6 = C_Form.St_sizes_col.New(); Ref_obj local_St_sizes_col_7 = C_Form.St_sizes_col.New();
            try
            {
                // The hook runs inside the counted try, so an out-of-memory or too-deep error it
                // raises is handled by the catches below.
                THIS.Do.M_before_CONSTRUCT();
                // The previous flag value is kept and restored in the inner finally rather than
                // reset to false. A nested construction started from within another one therefore
                // leaves the outer construction still flagged.
                bool local_save_in_construct = THIS.hard_link.Obj.F_in_construct;
                try
                {
                    THIS.hard_link.Obj.write.F_in_construct = true;
                    // Each column starts from C_Form's default sizes, assigned hard to its own
                    // local record and then released once. The outer finally discards the record.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_1, C_Form.M_DEFAULT_SIZES().Obj); local_St_sizes_col_1.Ref_dec_hard();
                    // First column, "COL_TABS". Its height (24) and layout (4) are set by the next
                    // two calls, which work on the column just created.
                    THIS.Do.M_new_column("COL_TABS", 3, local_St_sizes_col_1);
                    THIS.Do.M_Set_column_height(24);
                    THIS.Do.M_Set_column_controls_layout(4);
                    // Buttons are created through the turtle-button factory with an alias and a
                    // command string. The string is passed through unchanged and only the factory
                    // interprets it.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Back_to_last, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "BACK_TO_LAST", "10L35BL5DF35LL35BR20FRR20FRR20BR35LL35BR20RR20NRR20 UB20F30LL40").Obj);
                    // Back_to_last joins F_grayable before its extra reference is dropped, so the
                    // list entry and the field both point to the same button.
                    THIS.hard_link.Obj.F_grayable.Add(THIS.hard_link.Obj.F_Back_to_last); THIS.hard_link.Obj.F_Back_to_last.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Back_to_last.Obj).Do.M_Set_width(26);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Back_to_last.Obj).Do.M_Set_height(18);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Back_to_last.Obj).Do.M_Set_fill(0xFFFF0000);
                    // The file-open dialog accepts only files with the lng extension by its filter
                    // and uses it as the default extension.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Language_file, C_Dialog_file.M_New_dialog_open(THIS.hard_link, "LANGUAGE_FILE").Obj); THIS.hard_link.Obj.F_Language_file.Ref_dec_hard();
                    ((C_Dialog_file)THIS.hard_link.Obj.F_Language_file.Obj.write).F_Filter = "Language files|*.lng";
                    ((C_Dialog_file)THIS.hard_link.Obj.F_Language_file.Obj.write).F_Default_ext = "lng";
                    // The menu timer is created and then switched off straight away. Whatever
                    // activates it later has to call M_Set_active(true).
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Timer_menu, C_Timer.M_New_timer(THIS.hard_link, "TIMER_MENU", 10).Obj); THIS.hard_link.Obj.F_Timer_menu.Ref_dec_hard();
                    ((C_Timer)THIS.hard_link.Obj.F_Timer_menu.Obj).Do.M_Set_active(false);
                    // The tab strip is anchored to the bottom. M_after_CONSTRUCT later tests its
                    // M_Count to decide whether to load a session or add a default tab.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Tabs, C_Paint_tabs.M_New_paint_tabs(THIS.hard_link, "TABS").Obj); THIS.hard_link.Obj.F_Tabs.Ref_dec_hard();
                    ((C_Paint_tabs)THIS.hard_link.Obj.F_Tabs.Obj).Do.M_Set_anchor_bottom(true);
                    // This button is given two names through M_Set_multi_button, "PLUS_TAB" and
                    // "CLOSE_TAB", along with its own monospaced font face and size.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Tab_add_close, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "TAB_ADD_CLOSE", "20R30LLD30SLL30GRR30     G30U40 LL30BLD30S30 GLL30GRR30").Obj); THIS.hard_link.Obj.F_Tab_add_close.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Tab_add_close.Obj).Do.M_Set_width(36);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Tab_add_close.Obj).Do.M_Set_height(18);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Tab_add_close.Obj).Do.M_Set_multi_button("PLUS_TAB,CLOSE_TAB");
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Tab_add_close.Obj).Do.M_Set_font_face("Courier New");
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Tab_add_close.Obj).Do.M_Set_font_size(14);
                    // Second column, "COL_ADDRESS", with height 23 and the same layout 4 as the
                    // tabs column.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_2, C_Form.M_DEFAULT_SIZES().Obj); local_St_sizes_col_2.Ref_dec_hard();
                    THIS.Do.M_new_column("COL_ADDRESS", 3, local_St_sizes_col_2);
                    THIS.Do.M_Set_column_height(23);
                    THIS.Do.M_Set_column_controls_layout(4);
                    // The refresh timer gets no M_Set_active call here, unlike the preview-check
                    // timer below, so it stays in whatever state the factory gives it.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Timer_refresh, C_Timer.M_New_timer(THIS.hard_link, "TIMER_REFRESH", 1000).Obj); THIS.hard_link.Obj.F_Timer_refresh.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Timer_check_preview, C_Timer.M_New_timer(THIS.hard_link, "TIMER_CHECK_PREVIEW", 100).Obj); THIS.hard_link.Obj.F_Timer_check_preview.Ref_dec_hard();
                    ((C_Timer)THIS.hard_link.Obj.F_Timer_check_preview.Obj).Do.M_Set_active(false);
                    // The hint timer, like the refresh timer, is left in its factory state.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Timer_hint, C_Timer.M_New_timer(THIS.hard_link, "TIMER_HINT", 300).Obj); THIS.hard_link.Obj.F_Timer_hint.Ref_dec_hard();
                    // History back, level up and history forward are all 18 by 18 buttons added to
                    // F_grayable. M_after_CONSTRUCT later gives them the same fill as Favorites.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_History_back, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "HISTORY_BACK", "20L40 BLD30F LL30L20 BR30 RR30BR20").Obj);
                    THIS.hard_link.Obj.F_grayable.Add(THIS.hard_link.Obj.F_History_back); THIS.hard_link.Obj.F_History_back.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_History_back.Obj).Do.M_Set_width(18);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_History_back.Obj).Do.M_Set_height(18);
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Level_up, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "LEVEL_UP", "20R30 LL60RR BLD30F LL30L20 BR30 RR30BR20").Obj);
                    THIS.hard_link.Obj.F_grayable.Add(THIS.hard_link.Obj.F_Level_up); THIS.hard_link.Obj.F_Level_up.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Level_up.Obj).Do.M_Set_width(18);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Level_up.Obj).Do.M_Set_height(18);
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_History_forward, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "HISTORY_FORWARD", "20L20RR60 LL10L D30F LL30 L20 BR30 RR30BR20").Obj);
                    THIS.hard_link.Obj.F_grayable.Add(THIS.hard_link.Obj.F_History_forward); THIS.hard_link.Obj.F_History_forward.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_History_forward.Obj).Do.M_Set_width(18);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_History_forward.Obj).Do.M_Set_height(18);
                    // This control is built by hand rather than through a factory. New, then a
                    // weak back-link to the form and the alias and command, and only after that
                    // CONSTRUCT, so those fields are already set when it constructs.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Label_address_rlclick, C_Paint_turtle.New().Obj);
                    // The control refers back to the form only through a weak reference, while the
                    // form holds the control through a hard field.
                    AL4_object.Object_assign_weak(ref ((C_Paint_turtle)THIS.hard_link.Obj.F_Label_address_rlclick.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Label_address_rlclick.Obj.write).F_Alias = "LABEL_ADDRESS";
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Label_address_rlclick.Obj.write).F_Command = "20L8DF18S (RR30RR18)2 U4D F RR30B30RR18RR30RR18NB18RR30RR40RR60";
                    ((C_Control)THIS.hard_link.Obj.F_Label_address_rlclick.Obj).Do.CONSTRUCT();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Label_address_rlclick.Obj).Do.M_Set_width(12);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Label_address_rlclick.Obj).Do.M_Set_height(16);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Label_address_rlclick.Obj).Do.M_Set_fill(0xFF008000);
                    // The button caption comes from the shared localized string table at offset 1
                    // from this class's first entry. If that base changes, a different string is
                    // shown.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Label_address, C_Button.M_New_button(THIS.hard_link, "LABEL_ADDRESS", AL4_system.Localize_str[1 + C_Color_commander.First_localize_item_C_Color_commander]).Obj); THIS.hard_link.Obj.F_Label_address.Ref_dec_hard();
                    // The address edit joins F_can_hide, not F_grayable, and its extra reference
                    // is dropped only after it has been added.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address, C_Edit.M_New_edit(THIS.hard_link, "ADDRESS").Obj);
                    THIS.hard_link.Obj.F_can_hide.Add(THIS.hard_link.Obj.F_Address); THIS.hard_link.Obj.F_Address.Ref_dec_hard();
                    ((C_Edit)THIS.hard_link.Obj.F_Address.Obj).Do.M_Set_anchor_bottom(true);
                    // The sizer is a paintbox given width 1 and height 7.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Sizer, C_Paintbox.M_New_paintbox(THIS.hard_link, "SIZER", "").Obj); THIS.hard_link.Obj.F_Sizer.Ref_dec_hard();
                    ((C_Paintbox)THIS.hard_link.Obj.F_Sizer.Obj).Do.M_Set_width(1);
                    ((C_Paintbox)THIS.hard_link.Obj.F_Sizer.Obj).Do.M_Set_height(7);
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Favorites, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "FAVORITES", "20R25LD30F LL30 L20 BR30 RR30BR20").Obj); THIS.hard_link.Obj.F_Favorites.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Favorites.Obj).Do.M_Set_width(18);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Favorites.Obj).Do.M_Set_height(18);
                    // Third column, "COL_ADDRESS2". It sets no height or layout of its own.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_3, C_Form.M_DEFAULT_SIZES().Obj); local_St_sizes_col_3.Ref_dec_hard();
                    THIS.Do.M_new_column("COL_ADDRESS2", 3, local_St_sizes_col_3);
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address2, C_Edit.M_New_edit(THIS.hard_link, "ADDRESS").Obj); THIS.hard_link.Obj.F_Address2.Ref_dec_hard();
                    ((C_Edit)THIS.hard_link.Obj.F_Address2.Obj).Do.M_Set_anchor_bottom(true);
                    // Unlike the other columns, "PANEL1" gets a freshly created size record with
                    // only f_Label set (60), instead of the default sizes, and is added with 0 as
                    // its second argument.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_4, C_Form.St_sizes_col.New().Obj);
                    ((C_Form.St_sizes_col)local_St_sizes_col_4.Obj.write).f_Label = 60D;
                    THIS.Do.M_new_column("PANEL1", 0, local_St_sizes_col_4);
                    // The filters paintbox goes into F_can_hide and is 20 high. The editor table
                    // below it is anchored to the bottom and allows multiple selection.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Filters_panel, C_Paintbox.M_New_paintbox(THIS.hard_link, "FILTERS", "").Obj);
                    THIS.hard_link.Obj.F_can_hide.Add(THIS.hard_link.Obj.F_Filters_panel); THIS.hard_link.Obj.F_Filters_panel.Ref_dec_hard();
                    ((C_Paintbox)THIS.hard_link.Obj.F_Filters_panel.Obj).Do.M_Set_height(20);
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, C_Paint_table.M_New_paint_table(THIS.hard_link, "EDITOR", "VF").Obj); THIS.hard_link.Obj.F_Editor.Ref_dec_hard();
                    ((C_Paint_table)THIS.hard_link.Obj.F_Editor.Obj).Do.M_Set_anchor_bottom(true);
                    ((C_Paint_table)THIS.hard_link.Obj.F_Editor.Obj).Do.M_Set_multiselect(true);
                    // The invalidate timer, like the menu and preview-check timers, is created
                    // switched off.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Timer_invalidate, C_Timer.M_New_timer(THIS.hard_link, "TIMER_INVALIDATE", 100).Obj); THIS.hard_link.Obj.F_Timer_invalidate.Ref_dec_hard();
                    ((C_Timer)THIS.hard_link.Obj.F_Timer_invalidate.Obj).Do.M_Set_active(false);
                    // "COL_STATUS" is added with 4 as its second argument and height 17. The
                    // stop-player and link-to-monitor buttons and the status paint box all come
                    // after it.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_5, C_Form.M_DEFAULT_SIZES().Obj); local_St_sizes_col_5.Ref_dec_hard();
                    THIS.Do.M_new_column("COL_STATUS", 4, local_St_sizes_col_5);
                    THIS.Do.M_Set_column_height(17);
                    // Besides its shape, the stop-player button gets separate ink and fill colours
                    // for the enabled and disabled states, plus a background colour.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Stop_player, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "STOP_PLAYER", "15L15(DF10RR70RR10RR70RRUN 30)2").Obj);
                    THIS.hard_link.Obj.F_can_hide.Add(THIS.hard_link.Obj.F_Stop_player); THIS.hard_link.Obj.F_Stop_player.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_width(16);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_height(16);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_ink(0xFF000000);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_ink_disabled(0xFF000000);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_fill(0xFF0000FF);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_fill_disabled(0xFFC0C0C0);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Stop_player.Obj).Do.M_Set_background(0xFF00FFFF);
                    // M_after_CONSTRUCT later sets a background colour for the link-to-monitor
                    // button, which gets only ink and fill here.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Link_to_mon, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "LINK_TO_MON", "20L20DF20R10R30L20BL80BL20L30R10").Obj);
                    THIS.hard_link.Obj.F_can_hide.Add(THIS.hard_link.Obj.F_Link_to_mon); THIS.hard_link.Obj.F_Link_to_mon.Ref_dec_hard();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Link_to_mon.Obj).Do.M_Set_width(12);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Link_to_mon.Obj).Do.M_Set_height(16);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Link_to_mon.Obj).Do.M_Set_ink(0xFF00FFFF);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Link_to_mon.Obj).Do.M_Set_fill(0xFF008080);
                    // The status click control is built by hand in the same order as the address
                    // one: weak form link, alias, command, then CONSTRUCT, then its size and fill.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Status_rlclick, C_Paint_turtle.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Paint_turtle)THIS.hard_link.Obj.F_Status_rlclick.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Status_rlclick.Obj.write).F_Alias = "STATUS";
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Status_rlclick.Obj.write).F_Command = "20L8DF18S (RR30RR18)2 U4D F RR30B30RR18RR30RR18NB18RR30RR40RR60";
                    ((C_Control)THIS.hard_link.Obj.F_Status_rlclick.Obj).Do.CONSTRUCT();
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Status_rlclick.Obj).Do.M_Set_width(10);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Status_rlclick.Obj).Do.M_Set_height(16);
                    ((C_Paint_turtle)THIS.hard_link.Obj.F_Status_rlclick.Obj).Do.M_Set_fill(0xFF008000);
                    // The status paintbox uses the alias "STATUS", the same alias given to the
                    // hand-built control just above.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Paint_status, C_Paintbox.M_New_paintbox(THIS.hard_link, "STATUS", "").Obj); THIS.hard_link.Obj.F_Paint_status.Ref_dec_hard();
                    // "PANEL_2" reuses default sizes and switches the layout to 5 for the second
                    // address edit and editor table.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_6, C_Form.M_DEFAULT_SIZES().Obj); local_St_sizes_col_6.Ref_dec_hard();
                    THIS.Do.M_new_column("PANEL_2", 4, local_St_sizes_col_6);
                    THIS.Do.M_Set_column_controls_layout(5);
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address_2, C_Edit.M_New_edit(THIS.hard_link, "ADDRESS_2").Obj); THIS.hard_link.Obj.F_Address_2.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor_2, C_Paint_table.M_New_paint_table(THIS.hard_link, "EDITOR_2", "VF").Obj); THIS.hard_link.Obj.F_Editor_2.Ref_dec_hard();
                    ((C_Paint_table)THIS.hard_link.Obj.F_Editor_2.Obj).Do.M_Set_anchor_bottom(true);
                    ((C_Paint_table)THIS.hard_link.Obj.F_Editor_2.Obj).Do.M_Set_multiselect(true);
                    // "SPLIT_PANELS" comes last. It removes borders and margins for that column
                    // and gives it height 10 before the separator is added.
                    AL4_object.Object_assign_hard(ref local_St_sizes_col_7, C_Form.M_DEFAULT_SIZES().Obj); local_St_sizes_col_7.Ref_dec_hard();
                    THIS.Do.M_new_column("SPLIT_PANELS", 4, local_St_sizes_col_7);
                    THIS.Do.M_Set_no_borders(true);
                    THIS.Do.M_Set_column_margins("SPLIT_PANELS", false);
                    THIS.Do.M_Set_column_height(10);
                    // The separator is set up with direction 0 and its alias before CONSTRUCT. No
                    // other field of this form keeps a reference to it.
                    Ref_obj local_new_C_Separator_obj_1 = C_Separator.New();
                    AL4_object.Object_assign_weak(ref ((C_Separator)local_new_C_Separator_obj_1.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Separator)local_new_C_Separator_obj_1.Obj.write).F_Direction = 0;
                    ((C_Separator)local_new_C_Separator_obj_1.Obj.write).F_Alias = "SEPARATOR_SPLIT_PANELS";
                    ((C_Separator)local_new_C_Separator_obj_1.Obj).Do.CONSTRUCT();
                    ((C_Control)THIS.hard_link.Obj.F_Child.get_obj(THIS.hard_link.Obj.F_Child.Count - 1).Obj).Do.M_Set_anchor_bottom(true);
                    // The form's size is set before M_after_CONSTRUCT, so session restore and
                    // M_do_resize start from 600 by 400.
                    THIS.Do.M_Set_size(600, 400, 0);
                    THIS.Do.M_after_CONSTRUCT();
                }
                finally
                {
                    // This restores the saved flag even when construction failed, before the outer
                    // catches run.
                    THIS.hard_link.Obj.write.F_in_construct = local_save_in_construct;
                }
            }
            catch (OutOfMemoryException local_Exception1)
            {
                // The error is reported first, and then the recursion counter decides whether it
                // is passed on or handled here.
                AL4_system.Any_exception(local_Exception1);
                // The counter still includes this call, because the outer finally has not run yet.
                // At top level it is 1, so the error is reported and swallowed. In a nested call
                // it is 2 or more: the exception is rethrown, this call's finally lowers the
                // counter to 1, and the enclosing CONSTRUCT's catch then sees 1 and returns.
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            catch (TooDeepRecursionException local_Exception2)
            {
                // A too-deep error thrown by a nested CONSTRUCT's guard, outside that call's own
                // try, lands here in the caller and is reported and passed up in the same way.
                AL4_system.Any_exception(local_Exception2);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                // The decrement runs on every exit from the try, whether by return, rethrow or
                // normal completion, so the counter matches the increment made before the try.
                AL4_system.Recursion_counter--;
                local_St_sizes_col_1.Discard_struct(); local_St_sizes_col_2.Discard_struct(); local_St_sizes_col_3.Discard_struct(); local_St_sizes_col_4.Discard_struct(); local_St_sizes_col_5.Discard_struct(); local_St_sizes_col_6.Discard_struct(); local_St_sizes_col_7.Discard_struct();
            }
        }
        /// <summary>
        /// Runs as the last step of CONSTRUCT, with F_in_construct still set. It reads the session,
        /// tab, configuration and address state that the controls built earlier rely on.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
            // Both object locals start as the None objects' links, so the finally can call
            // Ref_dec_hard on them even when the body stops before assigning them.
            long local_item = 0; string local_session_ID = ""; Ref_obj local_new_C_Computer_obj_1 = C_Computer.NoneObj_C_Computer.hard_link; Ref_obj local_new_C_Config_obj_1 = C_Config.NoneObj_C_Config.hard_link;
            try
            {
                // A random-number helper is created and constructed here and kept in F_Rand for
                // the form.
                AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Rand, C_Random_soft.New().Obj);
                ((C_Random_soft)THIS.hard_link.Obj.F_Rand.Obj).Do.CONSTRUCT();
                THIS.Do.M_Set_caption("Color Cat");
                ((C_Paint_table)THIS.hard_link.Obj.F_Editor.Obj).Do.M_Set_caret_width(-1);
                ((C_Paint_table)THIS.hard_link.Obj.F_Editor_2.Obj).Do.M_Set_caret_width(-1);
                // Parameters are scanned from index 1 up to M_Count_param inclusive, and
                // local_item follows local_i. With no parameters the loop body never runs.
                for (long local_last = C_System_functions.M_Count_param(), local_i = local_item = 1; local_i <= local_last; local_item = ++local_i)
                {
                    // Only the first parameter that starts with "/session:" counts. If M_After
                    // returns the text after the prefix, "/session:abc" loads session "abc" and
                    // the loop stops.
                    if (C_String_functions.M_Starting(C_System_functions.M_Parameter(local_item), "/session:"))
                    {
                        local_session_ID = C_System_functions.M_Parameter(local_item);
                        local_session_ID = C_String_functions.M_After(local_session_ID, "/session:");
                        THIS.Do.M_load_session(local_session_ID);
                        break;
                    }
                }
                ((C_Paint_turtle)THIS.hard_link.Obj.F_Link_to_mon.Obj).Do.M_Set_background(0xFF000000);
                ((C_Paint_tabs)THIS.hard_link.Obj.F_Tabs.Obj.write).F_Restrict_tab_width = 200;
                // When no tabs are open yet, for example because no session parameter was given or
                // the session opened none, the last closed session is loaded instead.
                if (((C_Paint_tabs)THIS.hard_link.Obj.F_Tabs.Obj).Do.M_Count() == 0)
                {
                    THIS.Do.M_load_last_closed_session();
                    // "fpc".Length is always greater than 0, so the choice depends on whether the
                    // lowercased platform info contains "fpc" or the session ID is empty. In
                    // either case bounds are restored later through F_want_restore_bounds;
                    // otherwise they are restored straight away.
                    if ("fpc".Length > 0 && ((((C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("fpc")) >= 0)) || "".Equals(THIS.hard_link.Obj.F_Session_ID)))
                    {
                        THIS.hard_link.Obj.write.F_want_restore_bounds = true;
                    }
                    else
                    {
                        // Bounds are read under "ColorCommander" with the key of the session ID
                        // followed by "\FORM".
                        THIS.Do.M_Restore_bounds("ColorCommander", THIS.hard_link.Obj.F_Session_ID + "\\FORM", "*");
                    }
                }
                // Checked again because the last closed session may also have opened no tabs. In
                // that case a computer tab is inserted at position 0, selected, and the caption is
                // updated.
                if (((C_Paint_tabs)THIS.hard_link.Obj.F_Tabs.Obj).Do.M_Count() == 0)
                {
                    AL4_object.Object_assign_hard(ref local_new_C_Computer_obj_1, THIS.Do.M_Create_computer().Obj); local_new_C_Computer_obj_1.Ref_dec_hard();
                    ((C_Paint_tabs)THIS.hard_link.Obj.F_Tabs.Obj).Do.M_Insert_tab(0, C_Color_commander.M_Computer_word(), local_new_C_Computer_obj_1);
                    ((C_Paint_tabs)THIS.hard_link.Obj.F_Tabs.Obj).Do.M_Select(0);
                    THIS.Do.M_update_caption();
                }
                // The address is synced only when there is a current prototype, and that
                // prototype's path is used.
                if (!AL4_system.Is_none(THIS.Do.M_Current_proto()))
                {
                    // F_updating_addr is set while M_Set_address runs and restored to its earlier
                    // value afterwards, including when an exception is thrown.
                    bool local_save_updating_addr = THIS.hard_link.Obj.F_updating_addr;
                    try
                    {
                        THIS.hard_link.Obj.write.F_updating_addr = true;
                        THIS.Do.M_Set_address(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path);
                    }
                    finally
                    {
                        THIS.hard_link.Obj.write.F_updating_addr = local_save_updating_addr;
                    }
                }
                ((C_Paint_turtle)THIS.hard_link.Obj.F_History_back.Obj.write).F_Fill = 0xFF008000;
                ((C_Paint_turtle)THIS.hard_link.Obj.F_History_forward.Obj.write).F_Fill = 0xFF008000;
                ((C_Paint_turtle)THIS.hard_link.Obj.F_Level_up.Obj.write).F_Fill = 0xFF008000;
                ((C_Paint_turtle)THIS.hard_link.Obj.F_Favorites.Obj.write).F_Fill = 0xFF008000;
                // Resizing happens after the tabs and address are in place and before the
                // configuration is read.
                THIS.Do.M_do_resize();
                // The configuration is read for this application's session, and its flag decides
                // whether the disk monitor is created.
                AL4_object.Object_assign_hard(ref local_new_C_Config_obj_1, C_Config.M_New_read_config(THIS.Do.M_App(), 0, THIS.hard_link.Obj.F_Session_ID).Obj); local_new_C_Config_obj_1.Ref_dec_hard();
                if (((C_Config)local_new_C_Config_obj_1.Obj).Do.M_Bool("Show_monitor_change_files"))
                {
                    // The monitor holds only weak links to the screen and the form, while the form
                    // owns it through F_Monitor_disk. Both links are set before CONSTRUCT and
                    // M_Show are called.
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Monitor_disk, C_Monitor_files_changing.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Monitor_files_changing)THIS.hard_link.Obj.F_Monitor_disk.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Screen_.Obj);
                    AL4_object.Object_assign_weak(ref ((C_Monitor_files_changing)THIS.hard_link.Obj.F_Monitor_disk.Obj.write).F_Main_, THIS.hard_link.Obj);
                    ((C_Monitor_files_changing)THIS.hard_link.Obj.F_Monitor_disk.Obj).Do.CONSTRUCT();
                    ((C_Monitor_files_changing)THIS.hard_link.Obj.F_Monitor_disk.Obj).Do.M_Show();
                }
            }
            finally
            {
                // Both locals are released here whatever path the body took, including when they
                // still hold the None objects' links.
                local_new_C_Computer_obj_1.Ref_dec_hard(); local_new_C_Config_obj_1.Ref_dec_hard();
            }
        }
    }


    #endregion

}
