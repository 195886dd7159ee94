/*
 * Holds the data of a dialog form built on C_Dialog_common: its own control references, two string
 * lists, a date-time record and a cancelled flag, next to the fields it inherits. The RTTI_*
 * overrides reach all 88 fields through one shared index from 0 to 87, so the name, info, get and
 * set tables must stay in step with each other and with the field count. New() wires a hard and a
 * weak Ref_obj link, binds Do to the object and fills every field with a default, taking the NONE
 * sentinels of other classes for unset references. init_class_C_Select_age builds a NONE sentinel
 * and a dummy object without field initialisation, and sends writes made through the sentinel's
 * Write to the dummy.
 */
namespace EvviTor
{
	using AL4 ;
	using System.Windows.Forms ;

	/// <summary>
	/// Each instance pairs this data object with a Methods_C_Select_age held in DO and reached
	/// through Do. The class is not partial, so the F_ fields used here but not declared here come
	/// from its base classes; the RTTI tables expose them at indices 0 to 73 and the fields
	/// declared below at 74 to 87, in declaration order.
	/// </summary>
	public class C_Select_age : C_Dialog_common
	{
		/// <summary>
		/// The static constructor sets it to 457 before any instance exists; nothing else in this
		/// class reads or writes it.
		/// </summary>
		public static int First_localize_item_C_Select_age ;

		public static C_Select_age NoneObj_C_Select_age ;

		/// <summary>
		/// Built the same way as the sentinel, through New_nofields. init_class_C_Select_age makes
		/// it the sentinel's write target, so assignments made through NoneObj_C_Select_age.Write
		/// land on this object and not on the shared sentinel.
		/// </summary>
		public static C_Select_age DummyObj_C_Select_age ;


		/// <summary>
		/// Starts as the hard link of C_Date's NONE sentinel in Do_init_fields_not_simple, not as
		/// null. It is RTTI index 74, and every RTTI setter returns false for that index.
		/// </summary>
		public Ref_obj F_Date_pic ;

		/// <summary>
		/// Starts as C_Label's sentinel link; RTTI index 75, reported by name and info only.
		/// </summary>
		public Ref_obj F_Label_1 ;

		/// <summary>
		/// B_Start and B_Cancel both start as C_Button's sentinel link, the same value the
		/// inherited Default_button and Cancel_button receive. All four hold that one link until
		/// real buttons are assigned to them.
		/// </summary>
		public Ref_obj F_B_Start ;

		/// <summary>
		/// Recursive and Permanent both start as C_Checkbox's sentinel link and sit at RTTI indices
		/// 77 and 79, which no setter accepts.
		/// </summary>
		public Ref_obj F_Recursive ;

		/// <summary>
		/// Second button reference, RTTI index 78, initialised exactly like B_Start.
		/// </summary>
		public Ref_obj F_B_Cancel ;

		/// <summary>
		/// Second checkbox reference, RTTI index 79, initialised exactly like Recursive.
		/// </summary>
		public Ref_obj F_Permanent ;

		/// <summary>
		/// Starts as C_Timer's sentinel link, like the inherited timer_reactivate; RTTI index 80.
		/// </summary>
		public Ref_obj F_Timer_work ;

		/// <summary>
		/// Second label reference, also starting as C_Label's sentinel link; RTTI index 81.
		/// </summary>
		public Ref_obj F_Current_dir ;

		/// <summary>
		/// Starts as C_Color_commander's sentinel link. Its What==0 info answer is 6, a value no
		/// other index in the table reports.
		/// </summary>
		public Ref_obj F_Main_ ;

		/// <summary>
		/// Created empty by Do_init_fields_not_simple. RTTI index 83 reports its Count as the array
		/// length, but get_string returns an empty string for this index and set_string returns
		/// false, so neither reaches its elements.
		/// </summary>
		public DynAStr F_Files ;

		/// <summary>
		/// Second string list, created empty alongside Files and reported the same way at RTTI
		/// index 84.
		/// </summary>
		public DynAStr F_Filtered ;

		/// <summary>
		/// Unlike the control references, it does not start as a shared sentinel link. It gets
		/// whatever C_Date_time.St_date_time.New() returns, with one call per instance; RTTI index
		/// 85.
		/// </summary>
		public Ref_obj F_Date_modified ;

		/// <summary>
		/// Initialised to false. It is the only field declared in this class that an RTTI setter
		/// can change, through RTTI_object_set_bool at index 86.
		/// </summary>
		public bool F_cancelled ;

		/// <summary>
		/// Static, so every instance shares it. The static constructor builds it once from a
		/// one-element string array, and RTTI indices 66, 68, 73 and 87 all report its Count.
		/// </summary>
		public static FixAStr DATA ;



		/// <summary>
		/// Returns the constant 38 whatever the instance's state or field values.
		/// </summary>
		public override int RTTI_object_type()
		{
			return 38;
		}


		/// <summary>
		/// Must equal the number of indices the RTTI tables handle, 0 to 87. Adding or removing a
		/// field means changing this count and every per-index method together; otherwise a caller
		/// looping up to the count gets fallback answers for the fields that are out of step.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return 88;
		}


		/// <summary>
		/// Maps an index to a field name through a chain of equality tests, where the first match
		/// wins. The order here fixes the index that every other RTTI method uses for the same
		/// field.
		/// </summary>
		public override string RTTI_object_field_name( int index )
		{
		// Index 0 is the first inherited field; indices 0 to 73 follow the base classes' fields.
		if(index==0) return "Alias";
		if(index==1) return "Child";
		if(index==2) return "Handle";
		if(index==3) return "Screen_";
		if(index==4) return "in_construct";
		if(index==5) return "local_window_handle";
		if(index==6) return "local_caption";
		if(index==7) return "No_frame";
		if(index==8) return "No_borders";
		if(index==9) return "Custom_colors";
		if(index==10) return "Custom_foreground";
		if(index==11) return "Custom_background";
		if(index==12) return "local_form_bounds";
		if(index==13) return "want_width";
		if(index==14) return "want_height";
		if(index==15) return "min_w";
		if(index==16) return "min_h";
		if(index==17) return "local_monitors";
		if(index==18) return "sender_";
		if(index==19) return "local_form_visible";
		if(index==20) return "reason_closing";
		if(index==21) return "Do_not_close";
		if(index==22) return "is_closed";
		if(index==23) return "Closed";
		if(index==24) return "current_modal_dialog_";
		if(index==25) return "menu_alias";
		if(index==26) return "tracking_menu_sel";
		if(index==27) return "columns";
		if(index==28) return "aliases";
		if(index==29) return "aligns";
		if(index==30) return "Current_column";
		if(index==31) return "Default_button";
		if(index==32) return "Cancel_button";
		if(index==33) return "r_vertical_wheel";
		if(index==34) return "Key";
		if(index==35) return "count_sel_change";
		if(index==36) return "any_change_handling";
		if(index==37) return "level_event";
		if(index==38) return "level_inc_on_event_kind";
		if(index==39) return "need_any_change";
		if(index==40) return "suspended_count";
		if(index==41) return "any_change_while_suspended";
		if(index==42) return "adjust_horizontal_controls";
		if(index==43) return "grayable";
		if(index==44) return "can_hide";
		if(index==45) return "Can_stop_long_operation";
		if(index==46) return "In_long_operation";
		if(index==47) return "how_to_handle";
		if(index==48) return "Current_event";
		if(index==49) return "Alias_current_event";
		if(index==50) return "stack_senders";
		if(index==51) return "stack_kinds";
		if(index==52) return "queue_events";
		if(index==53) return "handling_events";
		if(index==54) return "loaded_bounds";
		if(index==55) return "local_form_state";
		if(index==56) return "in_process_count";
		if(index==57) return "parent_form_";
		if(index==58) return "Ready";
		if(index==59) return "Answer";
		if(index==60) return "total_adj";
		if(index==61) return "last_c";
		if(index==62) return "anchoring";
		if(index==63) return "Ask_size";
		if(index==64) return "Ask_app_name";
		if(index==65) return "Ask_caption";
		// Indices 66, 68, 73 and 87 all yield the name DATA, and RTTI_object_info_field answers
		// each of them from this class's static DATA.
		if(index==66) return "DATA";
		if(index==67) return "Center";
		if(index==68) return "DATA";
		if(index==69) return "Hint";
		if(index==70) return "on_wh";
		if(index==71) return "reactivate";
		if(index==72) return "timer_reactivate";
		if(index==73) return "DATA";
		// From here the names follow this class's own declarations, Date_pic through DATA.
		if(index==74) return "Date_pic";
		if(index==75) return "Label_1";
		if(index==76) return "B_Start";
		if(index==77) return "Recursive";
		if(index==78) return "B_Cancel";
		if(index==79) return "Permanent";
		if(index==80) return "Timer_work";
		if(index==81) return "Current_dir";
		if(index==82) return "Main_";
		if(index==83) return "Files";
		if(index==84) return "Filtered";
		if(index==85) return "Date_modified";
		if(index==86) return "cancelled";
		if(index==87) return "DATA";
			// A negative index, or an index of 88 or more, falls through every test and gets an
			// empty name.
			return "" ;
		}


		/// <summary>
		/// Answers a query about a field, chosen by What from 0 to 4, using the same index as the
		/// other RTTI methods. In this table What==1 is 1 exactly for the array-valued fields, and
		/// for those What==4 returns the array's Count, read from the field at call time; every
		/// other What==4 answer is 0.
		/// </summary>
		public override int RTTI_object_info_field( int index , int What )
		{
		// The What==0 answers follow a pattern in this table: each index that set_int stores as a
		// long reports 3, each set_real index reports 4, each set_string index 5 and each set_bool
		// index 179. The byte-cast fields report 231, 237 or 238.
		if(index==0&&What==0) return 5;//Alias
		if(index==0&&What==1) return 0;//Alias
		if(index==0&&What==2) return 0;//Alias
		if(index==0&&What==3) return 1;//Alias
		if(index==0&&What==4) return 0;//Alias
		if(index==1&&What==0) return 75;//Child
		if(index==1&&What==1) return 1;//Child
		if(index==1&&What==2) return 0;//Child
		if(index==1&&What==3) return 1;//Child
		// Reads F_Child.Count when called, so the answer follows children as they are added or
		// removed; it throws a NullReferenceException if F_Child is null.
		if(index==1&&What==4) return F_Child.Count;//Child
		if(index==2&&What==0) return 3;//Handle
		if(index==2&&What==1) return 0;//Handle
		if(index==2&&What==2) return 0;//Handle
		if(index==2&&What==3) return 1;//Handle
		if(index==2&&What==4) return 0;//Handle
		if(index==3&&What==0) return 68;//Screen_
		if(index==3&&What==1) return 0;//Screen_
		if(index==3&&What==2) return 0;//Screen_
		if(index==3&&What==3) return 1;//Screen_
		if(index==3&&What==4) return 0;//Screen_
		if(index==4&&What==0) return 179;//in_construct
		if(index==4&&What==1) return 0;//in_construct
		if(index==4&&What==2) return 0;//in_construct
		if(index==4&&What==3) return 0;//in_construct
		if(index==4&&What==4) return 0;//in_construct
		if(index==5&&What==0) return 3;//local_window_handle
		if(index==5&&What==1) return 0;//local_window_handle
		if(index==5&&What==2) return 0;//local_window_handle
		if(index==5&&What==3) return 0;//local_window_handle
		if(index==5&&What==4) return 0;//local_window_handle
		if(index==6&&What==0) return 5;//local_caption
		if(index==6&&What==1) return 0;//local_caption
		if(index==6&&What==2) return 0;//local_caption
		if(index==6&&What==3) return 0;//local_caption
		if(index==6&&What==4) return 0;//local_caption
		if(index==7&&What==0) return 179;//No_frame
		if(index==7&&What==1) return 0;//No_frame
		if(index==7&&What==2) return 0;//No_frame
		if(index==7&&What==3) return 1;//No_frame
		if(index==7&&What==4) return 0;//No_frame
		if(index==8&&What==0) return 179;//No_borders
		if(index==8&&What==1) return 0;//No_borders
		if(index==8&&What==2) return 0;//No_borders
		if(index==8&&What==3) return 1;//No_borders
		if(index==8&&What==4) return 0;//No_borders
		if(index==9&&What==0) return 179;//Custom_colors
		if(index==9&&What==1) return 0;//Custom_colors
		if(index==9&&What==2) return 0;//Custom_colors
		if(index==9&&What==3) return 1;//Custom_colors
		if(index==9&&What==4) return 0;//Custom_colors
		if(index==10&&What==0) return 3;//Custom_foreground
		if(index==10&&What==1) return 0;//Custom_foreground
		if(index==10&&What==2) return 0;//Custom_foreground
		if(index==10&&What==3) return 1;//Custom_foreground
		if(index==10&&What==4) return 0;//Custom_foreground
		if(index==11&&What==0) return 3;//Custom_background
		if(index==11&&What==1) return 0;//Custom_background
		if(index==11&&What==2) return 0;//Custom_background
		if(index==11&&What==3) return 1;//Custom_background
		if(index==11&&What==4) return 0;//Custom_background
		if(index==12&&What==0) return 263;//local_form_bounds
		if(index==12&&What==1) return 0;//local_form_bounds
		if(index==12&&What==2) return 0;//local_form_bounds
		if(index==12&&What==3) return 0;//local_form_bounds
		if(index==12&&What==4) return 0;//local_form_bounds
		if(index==13&&What==0) return 4;//want_width
		if(index==13&&What==1) return 0;//want_width
		if(index==13&&What==2) return 0;//want_width
		if(index==13&&What==3) return 0;//want_width
		if(index==13&&What==4) return 0;//want_width
		if(index==14&&What==0) return 4;//want_height
		if(index==14&&What==1) return 0;//want_height
		if(index==14&&What==2) return 0;//want_height
		if(index==14&&What==3) return 0;//want_height
		if(index==14&&What==4) return 0;//want_height
		if(index==15&&What==0) return 4;//min_w
		if(index==15&&What==1) return 0;//min_w
		if(index==15&&What==2) return 0;//min_w
		if(index==15&&What==3) return 0;//min_w
		if(index==15&&What==4) return 0;//min_w
		if(index==16&&What==0) return 4;//min_h
		if(index==16&&What==1) return 0;//min_h
		if(index==16&&What==2) return 0;//min_h
		if(index==16&&What==3) return 0;//min_h
		if(index==16&&What==4) return 0;//min_h
		if(index==17&&What==0) return 263;//local_monitors
		if(index==17&&What==1) return 1;//local_monitors
		if(index==17&&What==2) return 0;//local_monitors
		if(index==17&&What==3) return 0;//local_monitors
		// Array row like Child, with What==0 reporting 263, the same code as the non-array
		// local_form_bounds at index 12.
		if(index==17&&What==4) return F_local_monitors.Count;//local_monitors
		if(index==18&&What==0) return 75;//sender_
		if(index==18&&What==1) return 0;//sender_
		if(index==18&&What==2) return 0;//sender_
		if(index==18&&What==3) return 0;//sender_
		if(index==18&&What==4) return 0;//sender_
		if(index==19&&What==0) return 179;//local_form_visible
		if(index==19&&What==1) return 0;//local_form_visible
		if(index==19&&What==2) return 0;//local_form_visible
		if(index==19&&What==3) return 0;//local_form_visible
		if(index==19&&What==4) return 0;//local_form_visible
		if(index==20&&What==0) return 231;//reason_closing
		if(index==20&&What==1) return 0;//reason_closing
		if(index==20&&What==2) return 0;//reason_closing
		if(index==20&&What==3) return 0;//reason_closing
		if(index==20&&What==4) return 0;//reason_closing
		if(index==21&&What==0) return 179;//Do_not_close
		if(index==21&&What==1) return 0;//Do_not_close
		if(index==21&&What==2) return 0;//Do_not_close
		if(index==21&&What==3) return 1;//Do_not_close
		if(index==21&&What==4) return 0;//Do_not_close
		if(index==22&&What==0) return 179;//is_closed
		if(index==22&&What==1) return 0;//is_closed
		if(index==22&&What==2) return 0;//is_closed
		if(index==22&&What==3) return 0;//is_closed
		if(index==22&&What==4) return 0;//is_closed
		if(index==23&&What==0) return 179;//Closed
		if(index==23&&What==1) return 0;//Closed
		if(index==23&&What==2) return 0;//Closed
		if(index==23&&What==3) return 1;//Closed
		if(index==23&&What==4) return 0;//Closed
		if(index==24&&What==0) return 70;//current_modal_dialog_
		if(index==24&&What==1) return 0;//current_modal_dialog_
		if(index==24&&What==2) return 0;//current_modal_dialog_
		if(index==24&&What==3) return 0;//current_modal_dialog_
		if(index==24&&What==4) return 0;//current_modal_dialog_
		if(index==25&&What==0) return 5;//menu_alias
		if(index==25&&What==1) return 0;//menu_alias
		if(index==25&&What==2) return 0;//menu_alias
		if(index==25&&What==3) return 0;//menu_alias
		if(index==25&&What==4) return 0;//menu_alias
		if(index==26&&What==0) return 179;//tracking_menu_sel
		if(index==26&&What==1) return 0;//tracking_menu_sel
		if(index==26&&What==2) return 0;//tracking_menu_sel
		if(index==26&&What==3) return 0;//tracking_menu_sel
		if(index==26&&What==4) return 0;//tracking_menu_sel
		if(index==27&&What==0) return 3;//columns
		if(index==27&&What==1) return 1;//columns
		if(index==27&&What==2) return 0;//columns
		if(index==27&&What==3) return 0;//columns
		if(index==27&&What==4) return F_columns.Count;//columns
		if(index==28&&What==0) return 5;//aliases
		if(index==28&&What==1) return 1;//aliases
		if(index==28&&What==2) return 0;//aliases
		if(index==28&&What==3) return 0;//aliases
		if(index==28&&What==4) return F_aliases.Count;//aliases
		if(index==29&&What==0) return 179;//aligns
		if(index==29&&What==1) return 1;//aligns
		if(index==29&&What==2) return 0;//aligns
		if(index==29&&What==3) return 0;//aligns
		if(index==29&&What==4) return F_aligns.Count;//aligns
		if(index==30&&What==0) return 5;//Current_column
		if(index==30&&What==1) return 0;//Current_column
		if(index==30&&What==2) return 0;//Current_column
		if(index==30&&What==3) return 1;//Current_column
		if(index==30&&What==4) return 0;//Current_column
		if(index==31&&What==0) return 77;//Default_button
		if(index==31&&What==1) return 0;//Default_button
		if(index==31&&What==2) return 0;//Default_button
		if(index==31&&What==3) return 1;//Default_button
		if(index==31&&What==4) return 0;//Default_button
		if(index==32&&What==0) return 77;//Cancel_button
		if(index==32&&What==1) return 0;//Cancel_button
		if(index==32&&What==2) return 0;//Cancel_button
		if(index==32&&What==3) return 1;//Cancel_button
		if(index==32&&What==4) return 0;//Cancel_button
		if(index==33&&What==0) return 4;//r_vertical_wheel
		if(index==33&&What==1) return 0;//r_vertical_wheel
		if(index==33&&What==2) return 0;//r_vertical_wheel
		if(index==33&&What==3) return 0;//r_vertical_wheel
		if(index==33&&What==4) return 0;//r_vertical_wheel
		if(index==34&&What==0) return 240;//Key
		if(index==34&&What==1) return 0;//Key
		if(index==34&&What==2) return 0;//Key
		if(index==34&&What==3) return 1;//Key
		if(index==34&&What==4) return 0;//Key
		if(index==35&&What==0) return 3;//count_sel_change
		if(index==35&&What==1) return 0;//count_sel_change
		if(index==35&&What==2) return 0;//count_sel_change
		if(index==35&&What==3) return 0;//count_sel_change
		if(index==35&&What==4) return 0;//count_sel_change
		if(index==36&&What==0) return 179;//any_change_handling
		if(index==36&&What==1) return 0;//any_change_handling
		if(index==36&&What==2) return 0;//any_change_handling
		if(index==36&&What==3) return 0;//any_change_handling
		if(index==36&&What==4) return 0;//any_change_handling
		if(index==37&&What==0) return 3;//level_event
		if(index==37&&What==1) return 0;//level_event
		if(index==37&&What==2) return 0;//level_event
		if(index==37&&What==3) return 0;//level_event
		if(index==37&&What==4) return 0;//level_event
		if(index==38&&What==0) return 237;//level_inc_on_event_kind
		if(index==38&&What==1) return 0;//level_inc_on_event_kind
		if(index==38&&What==2) return 0;//level_inc_on_event_kind
		if(index==38&&What==3) return 0;//level_inc_on_event_kind
		if(index==38&&What==4) return 0;//level_inc_on_event_kind
		if(index==39&&What==0) return 179;//need_any_change
		if(index==39&&What==1) return 0;//need_any_change
		if(index==39&&What==2) return 0;//need_any_change
		if(index==39&&What==3) return 0;//need_any_change
		if(index==39&&What==4) return 0;//need_any_change
		if(index==40&&What==0) return 3;//suspended_count
		if(index==40&&What==1) return 0;//suspended_count
		if(index==40&&What==2) return 0;//suspended_count
		if(index==40&&What==3) return 0;//suspended_count
		if(index==40&&What==4) return 0;//suspended_count
		if(index==41&&What==0) return 179;//any_change_while_suspended
		if(index==41&&What==1) return 0;//any_change_while_suspended
		if(index==41&&What==2) return 0;//any_change_while_suspended
		if(index==41&&What==3) return 0;//any_change_while_suspended
		if(index==41&&What==4) return 0;//any_change_while_suspended
		if(index==42&&What==0) return 179;//adjust_horizontal_controls
		if(index==42&&What==1) return 0;//adjust_horizontal_controls
		if(index==42&&What==2) return 0;//adjust_horizontal_controls
		if(index==42&&What==3) return 0;//adjust_horizontal_controls
		if(index==42&&What==4) return 0;//adjust_horizontal_controls
		if(index==43&&What==0) return 75;//grayable
		if(index==43&&What==1) return 1;//grayable
		if(index==43&&What==2) return 0;//grayable
		if(index==43&&What==3) return 0;//grayable
		if(index==43&&What==4) return F_grayable.Count;//grayable
		if(index==44&&What==0) return 75;//can_hide
		if(index==44&&What==1) return 1;//can_hide
		if(index==44&&What==2) return 0;//can_hide
		if(index==44&&What==3) return 0;//can_hide
		if(index==44&&What==4) return F_can_hide.Count;//can_hide
		if(index==45&&What==0) return 179;//Can_stop_long_operation
		if(index==45&&What==1) return 0;//Can_stop_long_operation
		if(index==45&&What==2) return 0;//Can_stop_long_operation
		if(index==45&&What==3) return 1;//Can_stop_long_operation
		if(index==45&&What==4) return 0;//Can_stop_long_operation
		if(index==46&&What==0) return 3;//In_long_operation
		if(index==46&&What==1) return 0;//In_long_operation
		if(index==46&&What==2) return 0;//In_long_operation
		if(index==46&&What==3) return 1;//In_long_operation
		if(index==46&&What==4) return 0;//In_long_operation
		if(index==47&&What==0) return 5;//how_to_handle
		if(index==47&&What==1) return 0;//how_to_handle
		if(index==47&&What==2) return 0;//how_to_handle
		if(index==47&&What==3) return 0;//how_to_handle
		if(index==47&&What==4) return 0;//how_to_handle
		if(index==48&&What==0) return 237;//Current_event
		if(index==48&&What==1) return 0;//Current_event
		if(index==48&&What==2) return 0;//Current_event
		if(index==48&&What==3) return 1;//Current_event
		if(index==48&&What==4) return 0;//Current_event
		if(index==49&&What==0) return 5;//Alias_current_event
		if(index==49&&What==1) return 0;//Alias_current_event
		if(index==49&&What==2) return 0;//Alias_current_event
		if(index==49&&What==3) return 1;//Alias_current_event
		if(index==49&&What==4) return 0;//Alias_current_event
		if(index==50&&What==0) return 75;//stack_senders
		if(index==50&&What==1) return 1;//stack_senders
		if(index==50&&What==2) return 0;//stack_senders
		if(index==50&&What==3) return 0;//stack_senders
		if(index==50&&What==4) return F_stack_senders.Count;//stack_senders
		if(index==51&&What==0) return 237;//stack_kinds
		if(index==51&&What==1) return 1;//stack_kinds
		if(index==51&&What==2) return 0;//stack_kinds
		if(index==51&&What==3) return 0;//stack_kinds
		if(index==51&&What==4) return F_stack_kinds.Count;//stack_kinds
		if(index==52&&What==0) return 241;//queue_events
		if(index==52&&What==1) return 1;//queue_events
		if(index==52&&What==2) return 0;//queue_events
		if(index==52&&What==3) return 0;//queue_events
		if(index==52&&What==4) return F_queue_events.Count;//queue_events
		if(index==53&&What==0) return 241;//handling_events
		if(index==53&&What==1) return 1;//handling_events
		if(index==53&&What==2) return 0;//handling_events
		if(index==53&&What==3) return 0;//handling_events
		if(index==53&&What==4) return F_handling_events.Count;//handling_events
		if(index==54&&What==0) return 179;//loaded_bounds
		if(index==54&&What==1) return 0;//loaded_bounds
		if(index==54&&What==2) return 0;//loaded_bounds
		if(index==54&&What==3) return 0;//loaded_bounds
		if(index==54&&What==4) return 0;//loaded_bounds
		if(index==55&&What==0) return 238;//local_form_state
		if(index==55&&What==1) return 0;//local_form_state
		if(index==55&&What==2) return 0;//local_form_state
		if(index==55&&What==3) return 0;//local_form_state
		if(index==55&&What==4) return 0;//local_form_state
		if(index==56&&What==0) return 3;//in_process_count
		if(index==56&&What==1) return 0;//in_process_count
		if(index==56&&What==2) return 0;//in_process_count
		if(index==56&&What==3) return 0;//in_process_count
		if(index==56&&What==4) return 0;//in_process_count
		if(index==57&&What==0) return 70;//parent_form_
		if(index==57&&What==1) return 0;//parent_form_
		if(index==57&&What==2) return 0;//parent_form_
		if(index==57&&What==3) return 0;//parent_form_
		if(index==57&&What==4) return 0;//parent_form_
		if(index==58&&What==0) return 179;//Ready
		if(index==58&&What==1) return 0;//Ready
		if(index==58&&What==2) return 0;//Ready
		if(index==58&&What==3) return 1;//Ready
		if(index==58&&What==4) return 0;//Ready
		if(index==59&&What==0) return 5;//Answer
		if(index==59&&What==1) return 0;//Answer
		if(index==59&&What==2) return 0;//Answer
		if(index==59&&What==3) return 1;//Answer
		if(index==59&&What==4) return 0;//Answer
		if(index==60&&What==0) return 3;//total_adj
		if(index==60&&What==1) return 0;//total_adj
		if(index==60&&What==2) return 0;//total_adj
		if(index==60&&What==3) return 0;//total_adj
		if(index==60&&What==4) return 0;//total_adj
		if(index==61&&What==0) return 75;//last_c
		if(index==61&&What==1) return 0;//last_c
		if(index==61&&What==2) return 0;//last_c
		if(index==61&&What==3) return 0;//last_c
		if(index==61&&What==4) return 0;//last_c
		if(index==62&&What==0) return 3;//anchoring
		if(index==62&&What==1) return 0;//anchoring
		if(index==62&&What==2) return 0;//anchoring
		if(index==62&&What==3) return 0;//anchoring
		if(index==62&&What==4) return 0;//anchoring
		if(index==63&&What==0) return 262;//Ask_size
		if(index==63&&What==1) return 0;//Ask_size
		if(index==63&&What==2) return 0;//Ask_size
		if(index==63&&What==3) return 1;//Ask_size
		if(index==63&&What==4) return 0;//Ask_size
		if(index==64&&What==0) return 179;//Ask_app_name
		if(index==64&&What==1) return 0;//Ask_app_name
		if(index==64&&What==2) return 0;//Ask_app_name
		if(index==64&&What==3) return 1;//Ask_app_name
		if(index==64&&What==4) return 0;//Ask_app_name
		if(index==65&&What==0) return 5;//Ask_caption
		if(index==65&&What==1) return 0;//Ask_caption
		if(index==65&&What==2) return 0;//Ask_caption
		if(index==65&&What==3) return 1;//Ask_caption
		if(index==65&&What==4) return 0;//Ask_caption
		if(index==66&&What==0) return 5;//DATA
		if(index==66&&What==1) return 1;//DATA
		if(index==66&&What==2) return 1;//DATA
		if(index==66&&What==3) return 1;//DATA
		// The DATA rows are the only ones that report 1 for What==2. They read the static
		// C_Select_age.DATA rather than an instance field, so every instance gives the same Count.
		if(index==66&&What==4) return C_Select_age.DATA.Count;//DATA
		if(index==67&&What==0) return 179;//Center
		if(index==67&&What==1) return 0;//Center
		if(index==67&&What==2) return 0;//Center
		if(index==67&&What==3) return 1;//Center
		if(index==67&&What==4) return 0;//Center
		if(index==68&&What==0) return 5;//DATA
		if(index==68&&What==1) return 1;//DATA
		if(index==68&&What==2) return 1;//DATA
		if(index==68&&What==3) return 1;//DATA
		if(index==68&&What==4) return C_Select_age.DATA.Count;//DATA
		if(index==69&&What==0) return 5;//Hint
		if(index==69&&What==1) return 0;//Hint
		if(index==69&&What==2) return 0;//Hint
		if(index==69&&What==3) return 1;//Hint
		if(index==69&&What==4) return 0;//Hint
		if(index==70&&What==0) return 75;//on_wh
		if(index==70&&What==1) return 0;//on_wh
		if(index==70&&What==2) return 0;//on_wh
		if(index==70&&What==3) return 0;//on_wh
		if(index==70&&What==4) return 0;//on_wh
		if(index==71&&What==0) return 75;//reactivate
		if(index==71&&What==1) return 0;//reactivate
		if(index==71&&What==2) return 0;//reactivate
		if(index==71&&What==3) return 0;//reactivate
		if(index==71&&What==4) return 0;//reactivate
		if(index==72&&What==0) return 93;//timer_reactivate
		if(index==72&&What==1) return 0;//timer_reactivate
		if(index==72&&What==2) return 0;//timer_reactivate
		if(index==72&&What==3) return 0;//timer_reactivate
		if(index==72&&What==4) return 0;//timer_reactivate
		if(index==73&&What==0) return 5;//DATA
		if(index==73&&What==1) return 1;//DATA
		if(index==73&&What==2) return 1;//DATA
		if(index==73&&What==3) return 1;//DATA
		if(index==73&&What==4) return C_Select_age.DATA.Count;//DATA
		if(index==74&&What==0) return 80;//Date_pic
		if(index==74&&What==1) return 0;//Date_pic
		if(index==74&&What==2) return 0;//Date_pic
		if(index==74&&What==3) return 1;//Date_pic
		if(index==74&&What==4) return 0;//Date_pic
		if(index==75&&What==0) return 76;//Label_1
		if(index==75&&What==1) return 0;//Label_1
		if(index==75&&What==2) return 0;//Label_1
		if(index==75&&What==3) return 1;//Label_1
		if(index==75&&What==4) return 0;//Label_1
		if(index==76&&What==0) return 77;//B_Start
		if(index==76&&What==1) return 0;//B_Start
		if(index==76&&What==2) return 0;//B_Start
		if(index==76&&What==3) return 1;//B_Start
		if(index==76&&What==4) return 0;//B_Start
		if(index==77&&What==0) return 78;//Recursive
		if(index==77&&What==1) return 0;//Recursive
		if(index==77&&What==2) return 0;//Recursive
		if(index==77&&What==3) return 1;//Recursive
		if(index==77&&What==4) return 0;//Recursive
		if(index==78&&What==0) return 77;//B_Cancel
		if(index==78&&What==1) return 0;//B_Cancel
		if(index==78&&What==2) return 0;//B_Cancel
		if(index==78&&What==3) return 1;//B_Cancel
		if(index==78&&What==4) return 0;//B_Cancel
		if(index==79&&What==0) return 78;//Permanent
		if(index==79&&What==1) return 0;//Permanent
		if(index==79&&What==2) return 0;//Permanent
		if(index==79&&What==3) return 1;//Permanent
		if(index==79&&What==4) return 0;//Permanent
		if(index==80&&What==0) return 93;//Timer_work
		if(index==80&&What==1) return 0;//Timer_work
		if(index==80&&What==2) return 0;//Timer_work
		if(index==80&&What==3) return 1;//Timer_work
		if(index==80&&What==4) return 0;//Timer_work
		if(index==81&&What==0) return 76;//Current_dir
		if(index==81&&What==1) return 0;//Current_dir
		if(index==81&&What==2) return 0;//Current_dir
		if(index==81&&What==3) return 1;//Current_dir
		if(index==81&&What==4) return 0;//Current_dir
		if(index==82&&What==0) return 6;//Main_
		if(index==82&&What==1) return 0;//Main_
		if(index==82&&What==2) return 0;//Main_
		if(index==82&&What==3) return 1;//Main_
		if(index==82&&What==4) return 0;//Main_
		if(index==83&&What==0) return 5;//Files
		if(index==83&&What==1) return 1;//Files
		if(index==83&&What==2) return 0;//Files
		if(index==83&&What==3) return 1;//Files
		// Files and Filtered report 5 for What==0, as the scalar string fields do, and are told
		// apart from them by What==1 being 1.
		if(index==83&&What==4) return F_Files.Count;//Files
		if(index==84&&What==0) return 5;//Filtered
		if(index==84&&What==1) return 1;//Filtered
		if(index==84&&What==2) return 0;//Filtered
		if(index==84&&What==3) return 1;//Filtered
		if(index==84&&What==4) return F_Filtered.Count;//Filtered
		if(index==85&&What==0) return 221;//Date_modified
		if(index==85&&What==1) return 0;//Date_modified
		if(index==85&&What==2) return 0;//Date_modified
		if(index==85&&What==3) return 1;//Date_modified
		if(index==85&&What==4) return 0;//Date_modified
		if(index==86&&What==0) return 179;//cancelled
		if(index==86&&What==1) return 0;//cancelled
		if(index==86&&What==2) return 0;//cancelled
		if(index==86&&What==3) return 0;//cancelled
		// cancelled is the one field declared in this class for which What==3 returns 0; its
		// neighbours all return 1.
		if(index==86&&What==4) return 0;//cancelled
		if(index==87&&What==0) return 5;//DATA
		if(index==87&&What==1) return 1;//DATA
		if(index==87&&What==2) return 1;//DATA
		if(index==87&&What==3) return 1;//DATA
		if(index==87&&What==4) return C_Select_age.DATA.Count;//DATA
			// Any index outside 0 to 87, and any What value other than 0 to 4, answers 0.
			return 0 ;
		}


		/// <summary>
		/// Returns the current value of the string fields at indices 0, 6, 25, 30, 47, 49, 59, 65
		/// and 69, which are exactly the indices RTTI_object_set_string writes. Every other index,
		/// the array fields included, gets an empty string.
		/// </summary>
		public override string RTTI_object_get_string( int index , int Index_in_array )
		{
		// The field is returned as stored, so a null assigned through set_string comes back as
		// null and not as an empty string.
		if(index==0) return F_Alias;
		if(index==1) return "";
		if(index==2) return "";
		if(index==3) return "";
		if(index==4) return "";
		if(index==5) return "";
		if(index==6) return F_local_caption;
		if(index==7) return "";
		if(index==8) return "";
		if(index==9) return "";
		if(index==10) return "";
		if(index==11) return "";
		if(index==12) return "";
		if(index==13) return "";
		if(index==14) return "";
		if(index==15) return "";
		if(index==16) return "";
		if(index==17) return "";
		if(index==18) return "";
		if(index==19) return "";
		if(index==20) return "";
		if(index==21) return "";
		if(index==22) return "";
		if(index==23) return "";
		if(index==24) return "";
		if(index==25) return F_menu_alias;
		if(index==26) return "";
		if(index==27) return "";
		if(index==28) return "";
		if(index==29) return "";
		if(index==30) return F_Current_column;
		if(index==31) return "";
		if(index==32) return "";
		if(index==33) return "";
		if(index==34) return "";
		if(index==35) return "";
		if(index==36) return "";
		if(index==37) return "";
		if(index==38) return "";
		if(index==39) return "";
		if(index==40) return "";
		if(index==41) return "";
		if(index==42) return "";
		if(index==43) return "";
		if(index==44) return "";
		if(index==45) return "";
		if(index==46) return "";
		if(index==47) return F_how_to_handle;
		if(index==48) return "";
		if(index==49) return F_Alias_current_event;
		if(index==50) return "";
		if(index==51) return "";
		if(index==52) return "";
		if(index==53) return "";
		if(index==54) return "";
		if(index==55) return "";
		if(index==56) return "";
		if(index==57) return "";
		if(index==58) return "";
		if(index==59) return F_Answer;
		if(index==60) return "";
		if(index==61) return "";
		if(index==62) return "";
		if(index==63) return "";
		if(index==64) return "";
		if(index==65) return F_Ask_caption;
		if(index==66) return "";
		if(index==67) return "";
		if(index==68) return "";
		if(index==69) return F_Hint;
		if(index==70) return "";
		if(index==71) return "";
		if(index==72) return "";
		if(index==73) return "";
		if(index==74) return "";
		if(index==75) return "";
		if(index==76) return "";
		if(index==77) return "";
		if(index==78) return "";
		if(index==79) return "";
		if(index==80) return "";
		if(index==81) return "";
		if(index==82) return "";
		if(index==83) return "";
		if(index==84) return "";
		if(index==85) return "";
		if(index==86) return "";
		if(index==87) return "";
			return "" ;
		}


		/// <summary>
		/// Assigns Value to the boolean field at that index and returns true. Indices that are not
		/// plain booleans, including the bool array aligns at 29, return false and change nothing.
		/// </summary>
		public override bool RTTI_object_set_bool( int index , bool Value , int Index_in_array )
		{
		if(index==0) return false;//Alias
		if(index==1) return false;//Child
		if(index==2) return false;//Handle
		if(index==3) return false;//Screen_
		if(index==4) {F_in_construct=Value;return true;}//in_construct
		if(index==5) return false;//local_window_handle
		if(index==6) return false;//local_caption
		if(index==7) {F_No_frame=Value;return true;}//No_frame
		if(index==8) {F_No_borders=Value;return true;}//No_borders
		if(index==9) {F_Custom_colors=Value;return true;}//Custom_colors
		if(index==10) return false;//Custom_foreground
		if(index==11) return false;//Custom_background
		if(index==12) return false;//local_form_bounds
		if(index==13) return false;//want_width
		if(index==14) return false;//want_height
		if(index==15) return false;//min_w
		if(index==16) return false;//min_h
		if(index==17) return false;//local_monitors
		if(index==18) return false;//sender_
		if(index==19) {F_local_form_visible=Value;return true;}//local_form_visible
		if(index==20) return false;//reason_closing
		if(index==21) {F_Do_not_close=Value;return true;}//Do_not_close
		if(index==22) {F_is_closed=Value;return true;}//is_closed
		if(index==23) {F_Closed=Value;return true;}//Closed
		if(index==24) return false;//current_modal_dialog_
		if(index==25) return false;//menu_alias
		if(index==26) {F_tracking_menu_sel=Value;return true;}//tracking_menu_sel
		if(index==27) return false;//columns
		if(index==28) return false;//aliases
		if(index==29) return false;//aligns
		if(index==30) return false;//Current_column
		if(index==31) return false;//Default_button
		if(index==32) return false;//Cancel_button
		if(index==33) return false;//r_vertical_wheel
		if(index==34) return false;//Key
		if(index==35) return false;//count_sel_change
		if(index==36) {F_any_change_handling=Value;return true;}//any_change_handling
		if(index==37) return false;//level_event
		if(index==38) return false;//level_inc_on_event_kind
		if(index==39) {F_need_any_change=Value;return true;}//need_any_change
		if(index==40) return false;//suspended_count
		if(index==41) {F_any_change_while_suspended=Value;return true;}//any_change_while_suspended
		if(index==42) {F_adjust_horizontal_controls=Value;return true;}//adjust_horizontal_controls
		if(index==43) return false;//grayable
		if(index==44) return false;//can_hide
		if(index==45) {F_Can_stop_long_operation=Value;return true;}//Can_stop_long_operation
		if(index==46) return false;//In_long_operation
		if(index==47) return false;//how_to_handle
		if(index==48) return false;//Current_event
		if(index==49) return false;//Alias_current_event
		if(index==50) return false;//stack_senders
		if(index==51) return false;//stack_kinds
		if(index==52) return false;//queue_events
		if(index==53) return false;//handling_events
		if(index==54) {F_loaded_bounds=Value;return true;}//loaded_bounds
		if(index==55) return false;//local_form_state
		if(index==56) return false;//in_process_count
		if(index==57) return false;//parent_form_
		if(index==58) {F_Ready=Value;return true;}//Ready
		if(index==59) return false;//Answer
		if(index==60) return false;//total_adj
		if(index==61) return false;//last_c
		if(index==62) return false;//anchoring
		if(index==63) return false;//Ask_size
		if(index==64) {F_Ask_app_name=Value;return true;}//Ask_app_name
		if(index==65) return false;//Ask_caption
		if(index==66) return false;//DATA
		if(index==67) {F_Center=Value;return true;}//Center
		if(index==68) return false;//DATA
		if(index==69) return false;//Hint
		if(index==70) return false;//on_wh
		if(index==71) return false;//reactivate
		if(index==72) return false;//timer_reactivate
		if(index==73) return false;//DATA
		if(index==74) return false;//Date_pic
		if(index==75) return false;//Label_1
		if(index==76) return false;//B_Start
		if(index==77) return false;//Recursive
		if(index==78) return false;//B_Cancel
		if(index==79) return false;//Permanent
		if(index==80) return false;//Timer_work
		if(index==81) return false;//Current_dir
		if(index==82) return false;//Main_
		if(index==83) return false;//Files
		if(index==84) return false;//Filtered
		if(index==85) return false;//Date_modified
		// Index 86 is the only field declared in this class that this or any other RTTI setter
		// writes.
		if(index==86) {F_cancelled=Value;return true;}//cancelled
		if(index==87) return false;//DATA
			// A negative index, or an index of 88 or more, changes nothing and reports false.
			return false ;
		}


		/// <summary>
		/// Stores Value in the integer fields at the listed indices. The 64-bit fields take it
		/// unchanged, while reason_closing, level_inc_on_event_kind, Current_event and
		/// local_form_state take a byte cast of it and still report success.
		/// </summary>
		public override bool RTTI_object_set_int( int index , long Value , int Index_in_array )
		{
		if(index==0) return false;//Alias
		if(index==1) return false;//Child
		if(index==2) {F_Handle=Value;return true;}//Handle
		if(index==3) return false;//Screen_
		if(index==4) return false;//in_construct
		if(index==5) {F_local_window_handle=Value;return true;}//local_window_handle
		if(index==6) return false;//local_caption
		if(index==7) return false;//No_frame
		if(index==8) return false;//No_borders
		if(index==9) return false;//Custom_colors
		if(index==10) {F_Custom_foreground=Value;return true;}//Custom_foreground
		if(index==11) {F_Custom_background=Value;return true;}//Custom_background
		if(index==12) return false;//local_form_bounds
		if(index==13) return false;//want_width
		if(index==14) return false;//want_height
		if(index==15) return false;//min_w
		if(index==16) return false;//min_h
		if(index==17) return false;//local_monitors
		if(index==18) return false;//sender_
		if(index==19) return false;//local_form_visible
		// In the default unchecked context the cast keeps only the low 8 bits: a Value of 300 is
		// stored as 44 and -1 as 255, and the method still returns true.
		if(index==20) {F_reason_closing=(byte)Value;return true;}//reason_closing
		if(index==21) return false;//Do_not_close
		if(index==22) return false;//is_closed
		if(index==23) return false;//Closed
		if(index==24) return false;//current_modal_dialog_
		if(index==25) return false;//menu_alias
		if(index==26) return false;//tracking_menu_sel
		if(index==27) return false;//columns
		if(index==28) return false;//aliases
		if(index==29) return false;//aligns
		if(index==30) return false;//Current_column
		if(index==31) return false;//Default_button
		if(index==32) return false;//Cancel_button
		if(index==33) return false;//r_vertical_wheel
		if(index==34) return false;//Key
		if(index==35) {F_count_sel_change=Value;return true;}//count_sel_change
		if(index==36) return false;//any_change_handling
		if(index==37) {F_level_event=Value;return true;}//level_event
		if(index==38) {F_level_inc_on_event_kind=(byte)Value;return true;}//level_inc_on_event_kind
		if(index==39) return false;//need_any_change
		if(index==40) {F_suspended_count=Value;return true;}//suspended_count
		if(index==41) return false;//any_change_while_suspended
		if(index==42) return false;//adjust_horizontal_controls
		if(index==43) return false;//grayable
		if(index==44) return false;//can_hide
		if(index==45) return false;//Can_stop_long_operation
		if(index==46) {F_In_long_operation=Value;return true;}//In_long_operation
		if(index==47) return false;//how_to_handle
		if(index==48) {F_Current_event=(byte)Value;return true;}//Current_event
		if(index==49) return false;//Alias_current_event
		if(index==50) return false;//stack_senders
		if(index==51) return false;//stack_kinds
		if(index==52) return false;//queue_events
		if(index==53) return false;//handling_events
		if(index==54) return false;//loaded_bounds
		if(index==55) {F_local_form_state=(byte)Value;return true;}//local_form_state
		if(index==56) {F_in_process_count=Value;return true;}//in_process_count
		if(index==57) return false;//parent_form_
		if(index==58) return false;//Ready
		if(index==59) return false;//Answer
		if(index==60) {F_total_adj=Value;return true;}//total_adj
		if(index==61) return false;//last_c
		if(index==62) {F_anchoring=Value;return true;}//anchoring
		if(index==63) return false;//Ask_size
		if(index==64) return false;//Ask_app_name
		if(index==65) return false;//Ask_caption
		if(index==66) return false;//DATA
		if(index==67) return false;//Center
		if(index==68) return false;//DATA
		if(index==69) return false;//Hint
		if(index==70) return false;//on_wh
		if(index==71) return false;//reactivate
		if(index==72) return false;//timer_reactivate
		if(index==73) return false;//DATA
		if(index==74) return false;//Date_pic
		if(index==75) return false;//Label_1
		if(index==76) return false;//B_Start
		if(index==77) return false;//Recursive
		if(index==78) return false;//B_Cancel
		if(index==79) return false;//Permanent
		if(index==80) return false;//Timer_work
		if(index==81) return false;//Current_dir
		if(index==82) return false;//Main_
		if(index==83) return false;//Files
		if(index==84) return false;//Filtered
		if(index==85) return false;//Date_modified
		if(index==86) return false;//cancelled
		if(index==87) return false;//DATA
			return false ;
		}


		/// <summary>
		/// Only want_width, want_height, min_w, min_h and r_vertical_wheel accept a double. Integer
		/// fields such as Handle return false here instead of converting, so a caller must choose
		/// the setter that matches the field's kind.
		/// </summary>
		public override bool RTTI_object_set_real( int index , double Value , int Index_in_array )
		{
		if(index==0) return false;//Alias
		if(index==1) return false;//Child
		if(index==2) return false;//Handle
		if(index==3) return false;//Screen_
		if(index==4) return false;//in_construct
		if(index==5) return false;//local_window_handle
		if(index==6) return false;//local_caption
		if(index==7) return false;//No_frame
		if(index==8) return false;//No_borders
		if(index==9) return false;//Custom_colors
		if(index==10) return false;//Custom_foreground
		if(index==11) return false;//Custom_background
		if(index==12) return false;//local_form_bounds
		if(index==13) {F_want_width=Value;return true;}//want_width
		if(index==14) {F_want_height=Value;return true;}//want_height
		if(index==15) {F_min_w=Value;return true;}//min_w
		if(index==16) {F_min_h=Value;return true;}//min_h
		if(index==17) return false;//local_monitors
		if(index==18) return false;//sender_
		if(index==19) return false;//local_form_visible
		if(index==20) return false;//reason_closing
		if(index==21) return false;//Do_not_close
		if(index==22) return false;//is_closed
		if(index==23) return false;//Closed
		if(index==24) return false;//current_modal_dialog_
		if(index==25) return false;//menu_alias
		if(index==26) return false;//tracking_menu_sel
		if(index==27) return false;//columns
		if(index==28) return false;//aliases
		if(index==29) return false;//aligns
		if(index==30) return false;//Current_column
		if(index==31) return false;//Default_button
		if(index==32) return false;//Cancel_button
		if(index==33) {F_r_vertical_wheel=Value;return true;}//r_vertical_wheel
		if(index==34) return false;//Key
		if(index==35) return false;//count_sel_change
		if(index==36) return false;//any_change_handling
		if(index==37) return false;//level_event
		if(index==38) return false;//level_inc_on_event_kind
		if(index==39) return false;//need_any_change
		if(index==40) return false;//suspended_count
		if(index==41) return false;//any_change_while_suspended
		if(index==42) return false;//adjust_horizontal_controls
		if(index==43) return false;//grayable
		if(index==44) return false;//can_hide
		if(index==45) return false;//Can_stop_long_operation
		if(index==46) return false;//In_long_operation
		if(index==47) return false;//how_to_handle
		if(index==48) return false;//Current_event
		if(index==49) return false;//Alias_current_event
		if(index==50) return false;//stack_senders
		if(index==51) return false;//stack_kinds
		if(index==52) return false;//queue_events
		if(index==53) return false;//handling_events
		if(index==54) return false;//loaded_bounds
		if(index==55) return false;//local_form_state
		if(index==56) return false;//in_process_count
		if(index==57) return false;//parent_form_
		if(index==58) return false;//Ready
		if(index==59) return false;//Answer
		if(index==60) return false;//total_adj
		if(index==61) return false;//last_c
		if(index==62) return false;//anchoring
		if(index==63) return false;//Ask_size
		if(index==64) return false;//Ask_app_name
		if(index==65) return false;//Ask_caption
		if(index==66) return false;//DATA
		if(index==67) return false;//Center
		if(index==68) return false;//DATA
		if(index==69) return false;//Hint
		if(index==70) return false;//on_wh
		if(index==71) return false;//reactivate
		if(index==72) return false;//timer_reactivate
		if(index==73) return false;//DATA
		if(index==74) return false;//Date_pic
		if(index==75) return false;//Label_1
		if(index==76) return false;//B_Start
		if(index==77) return false;//Recursive
		if(index==78) return false;//B_Cancel
		if(index==79) return false;//Permanent
		if(index==80) return false;//Timer_work
		if(index==81) return false;//Current_dir
		if(index==82) return false;//Main_
		if(index==83) return false;//Files
		if(index==84) return false;//Filtered
		if(index==85) return false;//Date_modified
		if(index==86) return false;//cancelled
		if(index==87) return false;//DATA
			return false ;
		}


		/// <summary>
		/// Returns true after storing a string field, false for any other index.
		/// </summary>
		public override bool RTTI_object_set_string( int index , string Value , int Index_in_array )
		{
		// Value is stored as given, null included, and RTTI_object_get_string then returns that
		// same reference for index 0. Fields with a non-empty default, such as how_to_handle at
		// 47, are replaced whole.
		if(index==0) {F_Alias=Value;return true;}//Alias
		if(index==1) return false;//Child
		if(index==2) return false;//Handle
		if(index==3) return false;//Screen_
		if(index==4) return false;//in_construct
		if(index==5) return false;//local_window_handle
		if(index==6) {F_local_caption=Value;return true;}//local_caption
		if(index==7) return false;//No_frame
		if(index==8) return false;//No_borders
		if(index==9) return false;//Custom_colors
		if(index==10) return false;//Custom_foreground
		if(index==11) return false;//Custom_background
		if(index==12) return false;//local_form_bounds
		if(index==13) return false;//want_width
		if(index==14) return false;//want_height
		if(index==15) return false;//min_w
		if(index==16) return false;//min_h
		if(index==17) return false;//local_monitors
		if(index==18) return false;//sender_
		if(index==19) return false;//local_form_visible
		if(index==20) return false;//reason_closing
		if(index==21) return false;//Do_not_close
		if(index==22) return false;//is_closed
		if(index==23) return false;//Closed
		if(index==24) return false;//current_modal_dialog_
		if(index==25) {F_menu_alias=Value;return true;}//menu_alias
		if(index==26) return false;//tracking_menu_sel
		if(index==27) return false;//columns
		if(index==28) return false;//aliases
		if(index==29) return false;//aligns
		if(index==30) {F_Current_column=Value;return true;}//Current_column
		if(index==31) return false;//Default_button
		if(index==32) return false;//Cancel_button
		if(index==33) return false;//r_vertical_wheel
		if(index==34) return false;//Key
		if(index==35) return false;//count_sel_change
		if(index==36) return false;//any_change_handling
		if(index==37) return false;//level_event
		if(index==38) return false;//level_inc_on_event_kind
		if(index==39) return false;//need_any_change
		if(index==40) return false;//suspended_count
		if(index==41) return false;//any_change_while_suspended
		if(index==42) return false;//adjust_horizontal_controls
		if(index==43) return false;//grayable
		if(index==44) return false;//can_hide
		if(index==45) return false;//Can_stop_long_operation
		if(index==46) return false;//In_long_operation
		if(index==47) {F_how_to_handle=Value;return true;}//how_to_handle
		if(index==48) return false;//Current_event
		if(index==49) {F_Alias_current_event=Value;return true;}//Alias_current_event
		if(index==50) return false;//stack_senders
		if(index==51) return false;//stack_kinds
		if(index==52) return false;//queue_events
		if(index==53) return false;//handling_events
		if(index==54) return false;//loaded_bounds
		if(index==55) return false;//local_form_state
		if(index==56) return false;//in_process_count
		if(index==57) return false;//parent_form_
		if(index==58) return false;//Ready
		if(index==59) {F_Answer=Value;return true;}//Answer
		if(index==60) return false;//total_adj
		if(index==61) return false;//last_c
		if(index==62) return false;//anchoring
		if(index==63) return false;//Ask_size
		if(index==64) return false;//Ask_app_name
		if(index==65) {F_Ask_caption=Value;return true;}//Ask_caption
		if(index==66) return false;//DATA
		if(index==67) return false;//Center
		if(index==68) return false;//DATA
		if(index==69) {F_Hint=Value;return true;}//Hint
		if(index==70) return false;//on_wh
		if(index==71) return false;//reactivate
		if(index==72) return false;//timer_reactivate
		if(index==73) return false;//DATA
		if(index==74) return false;//Date_pic
		if(index==75) return false;//Label_1
		if(index==76) return false;//B_Start
		if(index==77) return false;//Recursive
		if(index==78) return false;//B_Cancel
		if(index==79) return false;//Permanent
		if(index==80) return false;//Timer_work
		if(index==81) return false;//Current_dir
		if(index==82) return false;//Main_
		if(index==83) return false;//Files
		if(index==84) return false;//Filtered
		if(index==85) return false;//Date_modified
		if(index==86) return false;//cancelled
		if(index==87) return false;//DATA
			return false ;
		}


		/// <summary>
		/// Reads and writes the base field write, cast to this class. New points it at the object
		/// itself, while init_class_C_Select_age points the NONE sentinel's write at the dummy
		/// object.
		/// </summary>
		public C_Select_age Write
		{
			get
			{
				// The cast throws InvalidCastException if write holds an object of an unrelated
				// class, and passes null through as null.
				return (C_Select_age)write;
			}

			set
			{
				write=value;
			}
		}

		/// <summary>
		/// Builds a fully initialised instance and returns its hard link. Both links must exist
		/// before Do.This_obj is set, because This_obj takes its object from weak_link.Obj; field
		/// initialisation runs last.
		/// </summary>
		public static Ref_obj New()
		{
			C_Select_age Result = new C_Select_age();
			// The hard link gets second argument 0 here and 2 in New_nofields; the weak link gets
			// 1 in both.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			// Makes the object its own write target; only the NONE sentinel is sent elsewhere, in
			// init_class_C_Select_age.
			Result.Write = Result;
			// The constructor has already created Do, so it exists here. It receives the object
			// through the weak link rather than the hard one.
			Result.Do.This_obj = Result.weak_link.Obj;
			// Simple fields are set first. The second pass reads the NoneObj_ sentinels of
			// C_Control, C_Screen, C_Form, C_Button and other classes, so those classes must
			// already be initialised, or the .hard_link reads throw NullReferenceException.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Sets every scalar and string field, inherited ones included, to its starting value. Most
		/// become 0, false or an empty string, three booleans start true, and how_to_handle starts
		/// as a fixed non-empty string.
		/// </summary>
		public static void Do_init_fields_simple( C_Select_age Result )
		{
			Result.F_Alias = "";
			Result.F_Handle = (long)0;
			Result.F_in_construct = false;
			Result.F_local_window_handle = (long)0;
			Result.F_local_caption = "";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = (long)0;
			Result.F_Custom_background = (long)0;
			Result.F_want_width = (double)0;
			Result.F_want_height = (double)0;
			Result.F_min_w = (double)0;
			Result.F_min_h = (double)0;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = (byte)0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = "";
			Result.F_r_vertical_wheel = (double)0;
			Result.F_count_sel_change = (long)0;
			Result.F_any_change_handling = false;
			Result.F_level_event = (long)0;
			Result.F_level_inc_on_event_kind = (byte)0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = (long)0;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			// One of three booleans set to true here, together with Ask_app_name and Center; every
			// other boolean in this method starts false.
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = (long)0;
			// The same fixed string is put into every new instance; it sits at RTTI index 47 and
			// can be read and written there as a string.
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = (byte)0;
			Result.F_Alias_current_event = "";
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = (byte)0;
			Result.F_in_process_count = (long)0;
			Result.F_Ready = false;
			Result.F_Answer = "";
			Result.F_total_adj = (long)0;
			Result.F_anchoring = (long)0;
			// Starts true, like Can_stop_long_operation and Center; RTTI index 64 can change it
			// through set_bool.
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = "";
			// Starts true, as the third of the true defaults; RTTI index 67 can change it through
			// set_bool.
			Result.F_Center = true;
			Result.F_Hint = "";
			Result.F_cancelled = false;
		}

		/// <summary>
		/// Fills the reference and collection fields. Each object reference starts as the hard link
		/// of its class's NONE sentinel rather than null, and each collection starts empty, with
		/// DynAObjHard lists given a sentinel link as their constructor argument. Geometry,
		/// key-info and date-time records get their own New() results.
		/// </summary>
		public static void Do_init_fields_not_simple( C_Select_age Result )
		{
			// Many fields below share the one C_Control sentinel link. Assigning a real control to
			// one field only replaces that field's reference and leaves the others unchanged.
			Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			// Gets its own St_rect through New(), while the monitor list on the next line holds
			// only St_rect's sentinel link as its constructor argument.
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns = new DynAInt();
			Result.F_aliases = new DynAStr();
			Result.F_aligns = new DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			// Key gets its own St_key_info from New(), one call per instance, rather than a shared
			// sentinel.
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds = new DynAByte();
			Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			// Ask_size gets its own St_point from New(); RTTI index 63 reports 262 for What==0 and
			// no setter accepts it.
			Result.F_Ask_size = C_Geometry.St_point.New();
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
			Result.F_Date_pic = C_Date.NoneObj_C_Date.hard_link;
			Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_B_Start = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Recursive = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_B_Cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Permanent = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Timer_work = C_Timer.NoneObj_C_Timer.hard_link;
			Result.F_Current_dir = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
			Result.F_Files = new DynAStr();
			Result.F_Filtered = new DynAStr();
			Result.F_Date_modified = C_Date_time.St_date_time.New();
		}

		/// <summary>
		/// Builds an instance with its links and Do wired as in New, but skips both
		/// field-initialisation passes. init_class_C_Select_age uses it for the sentinel and the
		/// dummy, so creating them does not depend on other classes' sentinels existing.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Select_age Result = new C_Select_age();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Creates a full instance through New and calls Owned_by with the given owner on it. The
		/// link returned is New's hard link, so the result differs from New only in ownership.
		/// </summary>
		public static Ref_obj New_owned( Ref_obj owner )
		{
			Ref_obj Result;
			Result = New();
			// Ownership is set after all fields are initialised, so whatever Owned_by does sees a
			// complete object.
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// Must run before the sentinel is used. It creates the NONE object and a dummy, marks the
		/// NONE object, sends its writes to the dummy and replaces the DO of both objects. Calling
		/// it again replaces both statics with new objects.
		/// </summary>
		public static void init_class_C_Select_age()
		{
			NoneObj_C_Select_age = (C_Select_age)New_nofields().Obj;
			// Only the NONE object gets these two marks here; the dummy keeps the hard link and
			// flag New_nofields gave it.
			NoneObj_C_Select_age.hard_link.Count = -1;
			NoneObj_C_Select_age.Is_NONE_object = true;
			DummyObj_C_Select_age = (C_Select_age)New_nofields().Obj;
			NoneObj_C_Select_age.write = DummyObj_C_Select_age;
			// For each of the two objects, the Methods_C_Select_age created by the constructor is
			// dropped in favour of a Noneclass_C_Select_age bound to that same object.
			NoneObj_C_Select_age.DO = new Noneclass_C_Select_age(NoneObj_C_Select_age);
			DummyObj_C_Select_age.DO = new Noneclass_C_Select_age(DummyObj_C_Select_age);
		}

		/// <summary>
		/// Returns the base class's sentinel, NoneObj_C_Dialog_common, not this class's;
		/// NONE_obj_instance gives this class's sentinel link.
		/// </summary>
		public override AL4_object NONE_base_obj()
		{
			return NoneObj_C_Dialog_common;
		}

		/// <summary>
		/// Returns the hard link of this class's sentinel; it throws NullReferenceException if
		/// init_class_C_Select_age has not run yet.
		/// </summary>
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Select_age.hard_link;
		}





		/// <summary>
		/// Typed view of the base field DO; New and New_nofields read it right after construction
		/// to set This_obj. On the NONE and dummy objects DO holds a Noneclass_C_Select_age, and
		/// this cast succeeds only if that class derives from Methods_C_Select_age.
		/// </summary>
		public Methods_C_Select_age Do
		{
			get
			{
				return (Methods_C_Select_age)DO;
			}
		}

		/// <summary>
		/// New and New_nofields both run this, so DO is set to a new object before any factory step
		/// reads Do. Links and fields are set by the static factories, not here.
		/// </summary>
		public C_Select_age()
		{
			DO = new Methods_C_Select_age(this);
		}

		/// <summary>
		/// Runs once, before the first instance is created or any static member is accessed. It
		/// gives DATA its single entry and sets First_localize_item_C_Select_age, so both are ready
		/// before init_class_C_Select_age or New can run.
		/// </summary>
		static C_Select_age()
		{
			First_localize_item_C_Select_age = 457;
			// The one-element array sets the size of DATA, which every DATA row in
			// RTTI_object_info_field reports through Count.
			string[] A = new string[1];
			A[0] = "";
			DATA = new FixAStr(A);
		}

	}

}
