/*
 * Builds the search form's controls and column layout. CONSTRUCT first runs the base construction,
 * then adds columns one after another with M_new_column: search location, recursion and file-kind
 * options, name and path patterns, a colour box, text, date and size filters, the results table
 * and the button row. After each column call it creates that part's controls into fields of the
 * C_Find object reached through THIS.hard_link. State it shares includes the global
 * AL4_system.Recursion_counter, the object's F_in_construct flag (raised during the build and
 * restored afterwards), and the F_grayable and F_can_hide lists that collect chosen controls. It
 * ends by calling M_after_CONSTRUCT.
 */
using System;
using AL4;

namespace EvviTor {
  public partial class Methods_C_Find : Methods_C_Form_common {
    /// <summary>
    /// Falls back to the C_Find.NoneObj_C_Find placeholder when no object is bound, so the accessor
    /// never casts a null This_obj.
    /// </summary>
    public C_Find THIS { get {
      if(This_obj==null) {var no=C_Find.NoneObj_C_Find; return no;}
      return (C_Find)This_obj; }
    }
    /// <summary>
    /// Binds these methods to one C_Find instance; THIS and every hard_link access in CONSTRUCT
    /// depend on that binding.
    /// </summary>
    public Methods_C_Find(C_Find obj_this) { This_obj=obj_this; }
    public Methods_C_Find() { /* required for class caching.  */ }
    /// <summary>
    /// The order of calls matters: the base controls come first, then the columns and controls in
    /// screen order, and M_after_CONSTRUCT comes last, while F_in_construct is still true.
    /// </summary>
    public override void CONSTRUCT() {
      base.CONSTRUCT();
      // The depth check runs before the increment and outside the try, so a rejected call leaves
      // the counter unchanged and never reaches the finally that decrements it.
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
               throw new TooDeepRecursionException();
      // Every call that gets past the guard is matched by the decrement in the outer finally,
      // whether it returns normally or throws.
      AL4_system.Recursion_counter++;
      // All eight column-size holders are created before the try, so the outer finally can discard
      // each of them on every exit path, including an early exception.
      Ref_obj SIZES_COL=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_13=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_1=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_2=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_3=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_4=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_5=C_Form.St_sizes_col.New();
      Ref_obj SIZES_COL_6=C_Form.St_sizes_col.New();
      try {
        C_Find.M_before_CONSTRUCT();
        // Saves the previous flag rather than assuming false, so a nested or repeated construction
        // gets back the caller's value from the inner finally. Reads go through Obj and writes
        // through Obj.write.
        bool x_in_construct=((C_Find)THIS.hard_link.Obj).F_in_construct;
        try {
          ((C_Find)THIS.hard_link.Obj.write).F_in_construct=true;

        // Every object returned by a factory in this method is stored with Object_assign_hard and
        // then given one Ref_dec_hard; keep that pairing when adding controls.
        AL4_object.Object_assign_hard(ref SIZES_COL,C_Form.M_DEFAULT_SIZES().Obj);SIZES_COL.Ref_dec_hard();
        THIS.Do.M_new_column("COL_WHERE",3,SIZES_COL);
        // Combo items are passed as one string with lines separated by \r\n, so this list has
        // three lines.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Search_in,
             C_Combo.M_New_combo(THIS.hard_link,"SEARCH_IN",
             "Search in:\r\n"+
             "Search in any tab\r\n"+
             "-- redefined in after_CONTRUCT").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Search_in.Ref_dec_hard();
         // The caption comes from the localized string table at offset 0 from
         // First_localize_item_C_Find. The offsets used in this method run 0 through 12, each used
         // once, so a new localized caption needs the next free offset. The button is also
         // registered in F_grayable and F_can_hide.
         AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Browse,
             C_Button.M_New_button(THIS.hard_link,"BROWSE",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+0]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Browse);
        ((C_Find)THIS.hard_link.Obj).F_Browse.Ref_dec_hard();
        ((C_Form)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Find)THIS.hard_link.Obj).F_Browse);
        // The path edit goes into the same two lists as the Browse button and is anchored to the
        // bottom.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Path_search_in,
             C_Edit.M_New_edit(THIS.hard_link,"PATH_SEARCH_IN").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Path_search_in);
        ((C_Find)THIS.hard_link.Obj).F_Path_search_in.Ref_dec_hard();
        ((C_Edit)((C_Find)THIS.hard_link.Obj).F_Path_search_in.Obj).Do.M_Set_anchor_bottom(true);
        ((C_Form)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Find)THIS.hard_link.Obj).F_Path_search_in);


        // A fresh default-size holder is used for each column rather than reusing SIZES_COL.
        AL4_object.Object_assign_hard(ref SIZES_COL_13,C_Form.M_DEFAULT_SIZES().Obj);SIZES_COL_13.Ref_dec_hard();
        THIS.Do.M_new_column("COL_RECURSIVE",3,SIZES_COL_13);
        THIS.Do.M_Set_column_height(23);
        // Subdirectories starts checked at width 200. It belongs to no radio group, so it works
        // independently of the two checkboxes below.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Subdirs,
             C_Checkbox.M_New_checkbox(THIS.hard_link,"SUBDIRS",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+1]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_Subdirs.Ref_dec_hard();
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Subdirs.Obj).Do.M_Set_width(200);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Subdirs.Obj).Do.M_Set_check(true);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Subdirs.Obj).Do.M_Set_font_size(9);

        // Files-only and dirs-only share radio group 1. Only files-only is set checked, so it is
        // the initial choice of the pair.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Files_only,
             C_Checkbox.M_New_checkbox(THIS.hard_link,"FILES_ONLY",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+2]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_Files_only.Ref_dec_hard();
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Files_only.Obj).Do.M_Set_width(140);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Files_only.Obj).Do.M_Set_check(true);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Files_only.Obj).Do.M_Set_radio_group(1);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Files_only.Obj).Do.M_Set_font_size(9);

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Dirs_only,
             C_Checkbox.M_New_checkbox(THIS.hard_link,"DIRS_ONLY",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+3]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_Dirs_only.Ref_dec_hard();
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Dirs_only.Obj).Do.M_Set_width(140);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Dirs_only.Obj).Do.M_Set_radio_group(1);
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Dirs_only.Obj).Do.M_Set_font_size(9);

        // Unlike the other columns, this size holder is built empty and filled by hand: a label
        // width of 180 with right alignment.
        AL4_object.Object_assign_hard(ref SIZES_COL_1,C_Form.St_sizes_col.New().Obj);
        ((C_Form.St_sizes_col)SIZES_COL_1.Obj.write).f_Label=180;
        ((C_Form.St_sizes_col)SIZES_COL_1.Obj.write).f_Align_right=true;
        THIS.Do.M_new_column("COL_WHAT",3,SIZES_COL_1);
        THIS.Do.M_Set_column_controls_layout(5); // 1=wide,2=left border with margin,3=right,4=center,5=auto.
        // Labels made with C_Label.New get their setup here in a fixed order: a weak back-link to
        // the form, an alias, CONSTRUCT, and only then the text. The weak assignment keeps the
        // label from holding a hard reference to its owning form.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Label_file_like,C_Label.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_file_like.Obj.write).F_Form_,THIS.hard_link.Obj);
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_file_like.Obj.write).F_Alias="LABEL_FILE_LIKE";
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_file_like.Obj).Do.CONSTRUCT();
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_file_like.Obj).Do.M_Set_text("Where file name like:");

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_File_name_pattern,
             C_Edit.M_New_edit(THIS.hard_link,"FILE_NAME_PATTERN").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_File_name_pattern.Ref_dec_hard();

        // The enter timer is created with the value 10 and switched off at once, so it does not
        // fire until other code activates it.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Timer_enter,
             C_Timer.M_New_timer(THIS.hard_link,"TIMER_ENTER",10).Obj); 
        ((C_Find)THIS.hard_link.Obj).F_Timer_enter.Ref_dec_hard();
        ((C_Timer)((C_Find)THIS.hard_link.Obj).F_Timer_enter.Obj).Do.M_Set_active(false); 
        // The drawing string is passed unchanged to the turtle button. The path-mask switch below
        // uses the same string.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Switch_like_unlike,
             C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"SWITCH_LIKE_UNLIKE","10D80UBR80BRD80").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Switch_like_unlike.Ref_dec_hard();

        // The second label follows the same New, weak link, alias, CONSTRUCT and text order, with
        // its text taken from localized offset 4.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Label_path_mask,C_Label.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_path_mask.Obj.write).F_Form_,THIS.hard_link.Obj);
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_path_mask.Obj.write).F_Alias="LABEL_PATH_MASK";
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_path_mask.Obj).Do.CONSTRUCT();
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_path_mask.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Find.First_localize_item_C_Find+4]);

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Path_mask,
             C_Edit.M_New_edit(THIS.hard_link,"PATH_MASK").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_Path_mask.Ref_dec_hard();

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Switch_path_mask,
             C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"SWITCH_PATH_MASK","10D80UBR80BRD80").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Switch_path_mask.Ref_dec_hard();

        // The third label also follows this order and takes its text from offset 5.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Label_3,C_Label.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_,THIS.hard_link.Obj);
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias="LABEL_3";
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
        ((C_Label)((C_Find)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Find.First_localize_item_C_Find+5]);

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Dir_check_present,
             C_Edit.M_New_edit(THIS.hard_link,"DIR_CHECK_PRESENT").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_Dir_check_present.Ref_dec_hard();

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Browse_dir_to_check,
             C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"BROWSE_DIR_TO_CHECK","27R33(D 5LL5LL5LL5  B U20RR)3").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Browse_dir_to_check.Ref_dec_hard();

        // The hints paintbox starts with empty text and a fixed height of 16.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_P_Hints,
             C_Paintbox.M_New_paintbox(THIS.hard_link,"P_HINTS","").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_P_Hints.Ref_dec_hard();
        ((C_Paintbox)((C_Find)THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Set_height(16);


        // This column refers to COL_WHAT by name through f_Nested_in, so it must be created after
        // COL_WHAT, which was added above. Its width is 60.
        AL4_object.Object_assign_hard(ref SIZES_COL_2,C_Form.St_sizes_col.New().Obj);
        ((C_Form.St_sizes_col)SIZES_COL_2.Obj.write).f_Width=60;
        ((C_Form.St_sizes_col)SIZES_COL_2.Obj.write).f_Nested_in="COL_WHAT";
        THIS.Do.M_new_column("COL_COLOR",1,SIZES_COL_2);

        // Only the colour paintbox is created for the nested column, and it is anchored to the
        // bottom.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Paintbox_color,
             C_Paintbox.M_New_paintbox(THIS.hard_link,"PAINTBOX_COLOR","").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_Paintbox_color.Ref_dec_hard();
        ((C_Paintbox)((C_Find)THIS.hard_link.Obj).F_Paintbox_color.Obj).Do.M_Set_anchor_bottom(true);




        // Columns from here on use a height of 28, compared with 23 for the recursion row.
        AL4_object.Object_assign_hard(ref SIZES_COL_3,C_Form.M_DEFAULT_SIZES().Obj);SIZES_COL_3.Ref_dec_hard();
        THIS.Do.M_new_column("COL_CONTAINING",3,SIZES_COL_3);
        THIS.Do.M_Set_column_height(28);
        // The containing-text checkbox is not grayable, but the text pattern edit that follows is.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Containing_text,
             C_Checkbox.M_New_checkbox(THIS.hard_link,"CONTAINING_TEXT",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+6]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_Containing_text.Ref_dec_hard();
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_Containing_text.Obj).Do.M_Set_width(140);

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Text_pattern,
             C_Edit.M_New_edit(THIS.hard_link,"TEXT_PATTERN").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Text_pattern);
        ((C_Find)THIS.hard_link.Obj).F_Text_pattern.Ref_dec_hard();
        ((C_Edit)((C_Find)THIS.hard_link.Obj).F_Text_pattern.Obj).Do.M_Set_anchor_bottom(true);



        // The date column pairs a checkbox with a grayable combo of period choices.
        AL4_object.Object_assign_hard(ref SIZES_COL_4,C_Form.M_DEFAULT_SIZES().Obj);SIZES_COL_4.Ref_dec_hard();
        THIS.Do.M_new_column("COL_WHEN",3,SIZES_COL_4);
        THIS.Do.M_Set_column_height(28);
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_And_date,
             C_Checkbox.M_New_checkbox(THIS.hard_link,"AND_DATE",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+7]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_And_date.Ref_dec_hard();
        ((C_Checkbox)((C_Find)THIS.hard_link.Obj).F_And_date.Obj).Do.M_Set_width(140);


        // The date combo lists seven choices plus a last marker line, separated by \r\n.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Date_from,
             C_Combo.M_New_combo(THIS.hard_link,"DATE_FROM",
             "Any time"+"\r\n"
             +"Today"+"\r\n"
             +"Yesterday"+"\r\n"
             +"Last week"+"\r\n"
             +"This month"+"\r\n"
             +"This year"+"\r\n"
             +"Select a year"+"\r\n"
             +"-- redefined in after_CONTRUCT").Obj);
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Date_from);
        ((C_Find)THIS.hard_link.Obj).F_Date_from.Ref_dec_hard();

        // The year picker is built by hand like the labels: weak form link, alias, then CONSTRUCT.
        // It is added to F_can_hide so it can be hidden apart from the combo.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Year_select,C_Date.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Date)((C_Find)THIS.hard_link.Obj).F_Year_select.Obj.write).F_Form_,THIS.hard_link.Obj);
        ((C_Date)((C_Find)THIS.hard_link.Obj).F_Year_select.Obj.write).F_Alias="YEAR_SELECT";
        ((C_Date)((C_Find)THIS.hard_link.Obj).F_Year_select.Obj).Do.CONSTRUCT();
        ((C_Find)THIS.hard_link.Obj).F_can_hide.Add(((C_Find)THIS.hard_link.Obj).F_Year_select);
        // A paintbox 10 wide and 1 high with no text.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Paintbox_1,
             C_Paintbox.M_New_paintbox(THIS.hard_link,"PAINTBOX_1","").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_Paintbox_1.Ref_dec_hard();
        ((C_Paintbox)((C_Find)THIS.hard_link.Obj).F_Paintbox_1.Obj).Do.M_Set_width(10);
        ((C_Paintbox)((C_Find)THIS.hard_link.Obj).F_Paintbox_1.Obj).Do.M_Set_height(1);



        // The size filter uses a checkbox, a two-item comparison combo 30 wide holding " >" and "
        // <", and a combo of twelve size steps from 1 KB to 100 TB. Both combos are grayable.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_And_size,
             C_Checkbox.M_New_checkbox(THIS.hard_link,"AND_SIZE",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+8]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_And_size.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Combo_sign,
             C_Combo.M_New_combo(THIS.hard_link,"COMBO_SIGN"," >\r\n <").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Combo_sign);
        ((C_Find)THIS.hard_link.Obj).F_Combo_sign.Ref_dec_hard();
        ((C_Combo)((C_Find)THIS.hard_link.Obj).F_Combo_sign.Obj).Do.M_Set_width(30);

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Size_to_check,
             C_Combo.M_New_combo(THIS.hard_link,"SIZE_TO_CHECK",
             "1 KB"+"\r\n"
             +"10 KB"+"\r\n"
             +"100 KB"+"\r\n"
             +"1 MB"+"\r\n"
             +"10 MB"+"\r\n"
             +"100MB"+"\r\n"
             +"1 GB"+"\r\n"
             +"10 GB"+"\r\n"
             +"100 GB"+"\r\n"
             +"1 TB"+"\r\n"
             +"10 TB"+"\r\n"
             +"100 TB").Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Size_to_check);
        ((C_Find)THIS.hard_link.Obj).F_Size_to_check.Ref_dec_hard();

        // The results column is added with 0 as its second argument, unlike the 3, 1 and 4 used
        // elsewhere.
        AL4_object.Object_assign_hard(ref SIZES_COL_5,C_Form.M_DEFAULT_SIZES().Obj);SIZES_COL_5.Ref_dec_hard();
        THIS.Do.M_new_column("COL_FOUND",0,SIZES_COL_5); 
        // The flags passed are V, H and F only, so of the events listed below, the right-click
        // ones P and Q are not requested.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Paint_found,
             C_Paint_table.M_New_paint_table(THIS.hard_link,"PAINT_FOUND","VHF").Obj); 
        // V - displ_visible_cell, H - selected row is hilited, F - cell_left_button_clicked
        // P - cell_right_button_clicked, Q - cell_right_button_double_clicked
        ((C_Find)THIS.hard_link.Obj).F_Paint_found.Ref_dec_hard();
        ((C_Paint_table)((C_Find)THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Set_show_header(true);
        ((C_Paint_table)((C_Find)THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Set_anchor_bottom(true);

        // The directory dialog is created here with the other controls and held like them.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Dialog_dir,
            C_Dialog_dir.M_New_dialog_dir(THIS.hard_link,"DIALOG_DIR").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Dialog_dir.Ref_dec_hard();



        // The button row uses height 28 and the centred controls layout.
        AL4_object.Object_assign_hard(ref SIZES_COL_6,C_Form.M_DEFAULT_SIZES().Obj);SIZES_COL_6.Ref_dec_hard();
        THIS.Do.M_new_column("COL_BUTTONS",4,SIZES_COL_6);
        THIS.Do.M_Set_column_height(28);
        THIS.Do.M_Set_column_controls_layout(4); // 1=wide,2=left border with margin,3=right,4=center,5=auto.
        // The search button takes the alias "OK" and becomes the form's default button, and it is
        // grayable.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Button_search,
             C_Button.M_New_button(THIS.hard_link,"OK",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+9]).Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Button_search);
        ((C_Find)THIS.hard_link.Obj).F_Button_search.Ref_dec_hard();
        ((C_Button)((C_Find)THIS.hard_link.Obj).F_Button_search.Obj).Do.M_Make_default();

         // The start timer is created with the value 20 and switched off at once, the same way as
         // the enter timer.
         AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Timer_start,
             C_Timer.M_New_timer(THIS.hard_link,"TIMER_START",20).Obj); 
        ((C_Find)THIS.hard_link.Obj).F_Timer_start.Ref_dec_hard();
        ((C_Timer)((C_Find)THIS.hard_link.Obj).F_Timer_start.Obj).Do.M_Set_active(false); 

        // The stop button uses the alias "CANCEL" and is grayable like the search and reset
        // buttons.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Button_stop,
             C_Button.M_New_button(THIS.hard_link,"CANCEL",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+10]).Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Button_stop);
        ((C_Find)THIS.hard_link.Obj).F_Button_stop.Ref_dec_hard();

        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Button_reset,
             C_Button.M_New_button(THIS.hard_link,"RESET",AL4_system.Localize_str[C_Find.First_localize_item_C_Find+11]).Obj); 
        ((C_Find)THIS.hard_link.Obj).F_grayable.Add(((C_Find)THIS.hard_link.Obj).F_Button_reset);
        ((C_Find)THIS.hard_link.Obj).F_Button_reset.Ref_dec_hard();

        // This label comes from the M_New_label factory, so it needs no manual alias or CONSTRUCT
        // step. Its text uses the last localized offset, 12.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Label_4,
             C_Label.M_New_label(THIS.hard_link,AL4_system.Localize_str[C_Find.First_localize_item_C_Find+12]).Obj);
        ((C_Find)THIS.hard_link.Obj).F_Label_4.Ref_dec_hard();

        // The ordering combo has seven choices plus a marker line. It is 120 wide and, unlike the
        // filter combos, not grayable.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Direction,
             C_Combo.M_New_combo(THIS.hard_link,"DIRECTION",
             "First newer"+"\r\n"
             +"First elder"+"\r\n"
             +"Alphabetically, ascending"+"\r\n"
             +"Alpabetically, descending"+"\r\n"
             +"First shorter named"+"\r\n"
             +"First longer named"+"\r\n"
             +"In random order"+"\r\n"
             +"-- redefined in after_CONTRUCT").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Direction.Ref_dec_hard();
             
        ((C_Combo)((C_Find)THIS.hard_link.Obj).F_Direction.Obj).Do.M_Set_width(120);



        // The progress bar is anchored to the bottom.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Progress,
             C_Progress.M_New_progress(THIS.hard_link,"PROGRESS").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Progress.Ref_dec_hard();
        ((C_Progress)((C_Find)THIS.hard_link.Obj).F_Progress.Obj).Do.M_Set_anchor_bottom(true);


        // The options turtle button is sized to 18 by 18 after it is created.
        AL4_object.Object_assign_hard(ref ((C_Find)THIS.hard_link.Obj.write).F_Options,
             C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"OPTIONS","25 45A 30 D(5 RR10 75A 5 75A 10RR)12").Obj);
        ((C_Find)THIS.hard_link.Obj).F_Options.Ref_dec_hard();
        ((C_Paint_turtle)((C_Find)THIS.hard_link.Obj).F_Options.Obj).Do.M_Set_width(18);
        ((C_Paint_turtle)((C_Find)THIS.hard_link.Obj).F_Options.Obj).Do.M_Set_height(18);

        // Runs inside the inner try, so the hook sees F_in_construct still true, and the flag is
        // restored even if the hook throws.
        THIS.Do.M_after_CONSTRUCT();
        } finally { ((C_Find)THIS.hard_link.Obj.write).F_in_construct=x_in_construct;}
      }
      catch(OutOfMemoryException outm) {
        // Reports the error, then rethrows only inside a nested construction. The counter still
        // includes this call here: if the counter started at 0, it is 1 at this point and the
        // method returns quietly, while a nested call sees 2 or more and passes the exception up.
        AL4_system.Any_exception(outm);
        if(AL4_system.Recursion_counter>1) throw; else return;
      }
      catch(TooDeepRecursionException outm) {
        // Catches depth errors thrown by nested constructions inside the try. They are reported
        // and then returned from or rethrown by the same counter rule as the out-of-memory case.
        AL4_system.Any_exception(outm);
        if(AL4_system.Recursion_counter>1) throw; else return;
      }
      finally { AL4_system.Recursion_counter--;
        // Releases all eight size holders on every exit. The columns have already received them,
        // so they are no longer needed here.
        SIZES_COL.Discard_struct();SIZES_COL_13.Discard_struct();
        SIZES_COL_1.Discard_struct();SIZES_COL_2.Discard_struct();
        SIZES_COL_3.Discard_struct();SIZES_COL_4.Discard_struct();
        SIZES_COL_5.Discard_struct();SIZES_COL_6.Discard_struct();
      }
    }
  }
}
