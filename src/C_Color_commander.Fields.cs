/*
 * Holds the state of the C_Color_commander form, a C_Form_common subclass: public flags, counters,
 * sizes, AL4 reference holders and AL4 dynamic arrays, plus four static members shared by all
 * instances. No field has an initializer, so the bool, long, double and byte fields start at false
 * or zero. Three RTTI overrides describe the class at run time through a fixed type code, a field
 * count of 225 and a name for each index from 0 to 224. The name table is typed out separately
 * from the declarations, so adding, removing or renaming a field needs the switch and the count
 * updated to match.
 */
namespace EvviTor
{
	public	partial	class	C_Color_commander
	:	C_Form_common
	{
		/// <summary>
		/// Static, so one value is shared by the whole program rather than kept per form; nothing
		/// here assigns it, so it reads 0 until it is assigned.
		/// </summary>
		public	static	int	First_localize_item_C_Color_commander	;
		/// <summary>
		/// Static slots typed as this form itself, shared by every instance; neither this one nor
		/// the next has an initializer here.
		/// </summary>
		public	static	C_Color_commander	NoneObj_C_Color_commander	;
		public	static	C_Color_commander	DummyObj_C_Color_commander	;
		/// <summary>
		/// Stored as long, so values beyond the 32-bit int range fit; it starts at 0.
		/// </summary>
		public	long	F_Max_size_image_to_preview	;
		public	bool	F_Dark	;
		public	bool	F_Grayscale_fore	;
		public	bool	F_Grayscale_back	;
		public	bool	F_Store_time_used	;
		/// <summary>
		/// Declared as a whole number rather than a fraction; the RTTI table lists it as
		/// Highlight_percents at index 77.
		/// </summary>
		public	long	F_Highlight_percents	;
		public	bool	F_Ignore_1st_sq	;
		public	bool	F_Use_hierog	;
		/// <summary>
		/// The RTTI table lists Scale at index 81 even though it is declared right after
		/// F_Use_hierog, listed at 79, because index 80 returns Handle_unfinished_torrent_files;
		/// table positions therefore cannot be found by counting the declarations here.
		/// </summary>
		public	double	F_Scale	;
		public	AL4.Ref_obj	F_Rand	;
		/// <summary>
		/// The five platform fields from here to F_is_sharp are long, unlike the bool switches
		/// elsewhere in this class; the RTTI table lists them as is_linux to is_sharp at indices 83
		/// to 87.
		/// </summary>
		public	long	F_is_linux	;
		public	long	F_is_android	;
		public	long	F_is_windows	;
		public	long	F_is_vcl	;
		public	long	F_is_sharp	;
		/// <summary>
		/// The AL4.Ref_obj fields from here through F_Stop_player appear in the RTTI table in this
		/// same order, one index each, from Tabs at 88 to Stop_player at 113.
		/// </summary>
		public	AL4.Ref_obj	F_Tabs	;
		public	AL4.Ref_obj	F_Address2	;
		public	AL4.Ref_obj	F_Editor	;
		public	AL4.Ref_obj	F_History_back	;
		public	AL4.Ref_obj	F_Level_up	;
		public	AL4.Ref_obj	F_History_forward	;
		public	AL4.Ref_obj	F_Timer_refresh	;
		public	AL4.Ref_obj	F_Filters_panel	;
		public	AL4.Ref_obj	F_Label_address	;
		public	AL4.Ref_obj	F_Sizer	;
		public	AL4.Ref_obj	F_Paint_status	;
		public	AL4.Ref_obj	F_Timer_menu	;
		public	AL4.Ref_obj	F_Language_file	;
		public	AL4.Ref_obj	F_Address	;
		public	AL4.Ref_obj	F_Tab_add_close	;
		public	AL4.Ref_obj	F_Label_address_rlclick	;
		public	AL4.Ref_obj	F_Status_rlclick	;
		public	AL4.Ref_obj	F_Favorites	;
		public	AL4.Ref_obj	F_Timer_hint	;
		public	AL4.Ref_obj	F_Timer_invalidate	;
		public	AL4.Ref_obj	F_Back_to_last	;
		public	AL4.Ref_obj	F_Timer_check_preview	;
		public	AL4.Ref_obj	F_Editor_2	;
		public	AL4.Ref_obj	F_Address_2	;
		public	AL4.Ref_obj	F_Link_to_mon	;
		public	AL4.Ref_obj	F_Stop_player	;
		/// <summary>
		/// The RTTI table lists All at 115, not 114, since index 114 returns Current_lang.
		/// </summary>
		public	AL4.DynAObjHard	F_All	;
		public	AL4.DynAObjHard	F_History_active	;
		/// <summary>
		/// Both are long; the RTTI table gives them indices 117 and 118.
		/// </summary>
		public	long	F_Previous_tab	;
		public	long	F_Was_prev	;
		public	bool	F_selecting_by_splitted	;
		/// <summary>
		/// Typed as AL4.FixABool rather than bool, unlike the flags around it; listed as
		/// Mouse_down_in_editor at index 120.
		/// </summary>
		public	AL4.FixABool	F_Mouse_down_in_editor	;
		public	AL4.Ref_obj	F_down_pos	;
		public	AL4.Ref_obj	F_Time_down_mouse	;
		public	AL4.Ref_obj	F_Time_mouse_up	;
		/// <summary>
		/// The seven preview switches from F_Preview_texts through F_Preview_dir occupy indices 124
		/// to 130 of the RTTI table in this same order.
		/// </summary>
		public	bool	F_Preview_texts	;
		public	bool	F_Preview_images	;
		public	bool	F_Preview_sounds	;
		public	bool	F_Preview_videos	;
		public	bool	F_Preview_archives	;
		public	bool	F_Preview_descript_ion	;
		public	bool	F_Preview_dir	;
		/// <summary>
		/// Two AL4.DynAStr fields, listed as List_sessions and Times_sessions at indices 131 and
		/// 132.
		/// </summary>
		public	AL4.DynAStr	F_List_sessions	;
		public	AL4.DynAStr	F_Times_sessions	;
		public	long	F_hint_skip	;
		public	AL4.Ref_obj	F_time_hint	;
		public	bool	F_hint_scroll	;
		public	AL4.Ref_obj	F_Time_fire	;
		/// <summary>
		/// Listed as Color_short_m at 138; index 136, between hint_scroll and Time_fire, returns
		/// Short_message.
		/// </summary>
		public	long	F_Color_short_m	;
		public	long	F_Seconds_fire	;
		public	bool	F_Store_fire	;
		public	AL4.DynAObjHard	F_Log_rep	;
		public	bool	F_scale_applied	;
		public	bool	F_Menu_active	;
		public	bool	F_executing_menu_item	;
		public	AL4.Ref_obj	F_Dialog_setup_ffmpeg	;
		public	bool	F_Show_hidden	;
		public	bool	F_Show_system	;
		public	AL4.DynAStr	F_closed_list	;
		public	AL4.Ref_obj	F_Last_active	;
		public	AL4.Ref_obj	F_Prev_active	;
		/// <summary>
		/// At this position the RTTI table returns favorites, without the 1, at index 152, so a
		/// table name is not always the field name with F_ removed.
		/// </summary>
		public	AL4.DynAStr	F_favorites1	;
		/// <summary>
		/// A byte, so only values 0 to 255 can be stored here.
		/// </summary>
		public	byte	F_Default_sort_order	;
		public	bool	F_Default_sort_desc	;
		public	AL4.DynAObjHard	F_Cached_dirs	;
		public	bool	F_want_restore_bounds	;
		public	bool	F_circle_tabs	;
		public	AL4.Ref_obj	F_last_circle	;
		public	AL4.DynAStr	F_temporary	;
		public	bool	F_Highlighted_filters	;
		public	bool	F_columns_restored	;
		public	bool	F_loading_session	;
		public	AL4.Ref_obj	F_Make_dir	;
		public	AL4.Ref_obj	F_Delete_progress	;
		/// <summary>
		/// Each progress width is a double that follows its AL4.Ref_obj holder in both declaration
		/// and RTTI order, for example Delete_progress at 166 and Delete_progress_width at 167.
		/// </summary>
		public	double	F_Delete_progress_width	;
		public	AL4.Ref_obj	F_Select_target	;
		public	AL4.Ref_obj	F_Copy_progress	;
		public	double	F_Copy_progress_width	;
		public	AL4.Ref_obj	F_Move_progress	;
		public	double	F_Move_progress_width	;
		public	bool	F_Skip_temp	;
		public	AL4.Ref_obj	F_Ask_overwrite	;
		public	AL4.Ref_obj	F_Ask_overwrite_0	;
		public	AL4.Ref_obj	F_Ask_merge	;
		public	AL4.Ref_obj	F_Ask_error	;
		public	AL4.Ref_obj	F_Rename	;
		public	AL4.Ref_obj	F_Journaller	;
		public	AL4.Ref_obj	F_Run	;
		public	bool	F_updating_addr	;
		public	bool	F_updating_2	;
		public	bool	F_address_changing	;
		public	AL4.Ref_obj	F_Main_cache_dir	;
		public	AL4.DynAObjHard	F_Colors	;
		public	long	F_Highlight_dir	;
		public	bool	F_Bold_dir	;
		/// <summary>
		/// Listed at 190 in the RTTI table, because indices 188 and 189 return Dir_ext and
		/// Font_files between Bold_dir and All_bold.
		/// </summary>
		public	bool	F_All_bold	;
		public	AL4.DynAObjHard	F_File_assoc	;
		public	bool	F_need_save_bounds	;
		public	bool	F_need_any_change1	;
		public	AL4.Ref_obj	F_Find	;
		public	AL4.DynAObjHard	F_All_preview	;
		public	double	F_Total_size_preview	;
		public	double	F_time_descr	;
		public	AL4.DynAStr	F_descript_ion	;
		public	bool	F_Ignore_descript_ion	;
		public	AL4.Ref_obj	F_Dialog_del_by_age	;
		public	AL4.Ref_obj	F_Search_dupes_dlg	;
		public	AL4.Ref_obj	F_Setup_zip	;
		public	AL4.DynAObjHard	F_archiver	;
		public	AL4.Ref_obj	F_catalog_to_text	;
		public	AL4.Ref_obj	F_Launched_process	;
		public	AL4.Ref_obj	F_Launched_process_obj	;
		public	AL4.Ref_obj	F_Queued_process	;
		public	double	F_Frame_process	;
		public	AL4.Ref_obj	F_Attributes	;
		public	AL4.Ref_obj	F_Show_tree	;
		/// <summary>
		/// The only AL4.DynAInt field in this class; listed as Web_colors at index 212.
		/// </summary>
		public	AL4.DynAInt	F_Web_colors	;
		public	bool	F_Translations_loaded	;
		public	AL4.DynAStr	F_Translations	;
		public	double	F_Current_volume	;
		public	bool	F_Auto_advance	;
		public	bool	F_Random_order	;
		public	AL4.DynAStr	F_Tracks_played	;
		public	bool	F_Filters_multiline	;
		public	AL4.Ref_obj	F_Monitor_disk	;
		public	AL4.Ref_obj	F_Show_last_messages	;
		/// <summary>
		/// Static, so one value serves every instance. The RTTI table returns DATA at indices 66,
		/// 71 and 224, so looking up this name does not give a single index; 224, the last entry,
		/// comes right after Show_last_messages at 223.
		/// </summary>
		public	static	AL4.FixAStr	DATA	;
		/// <summary>
		/// Returns the same constant for every instance, replacing the value supplied by the base
		/// class.
		/// </summary>
		public	override	int	RTTI_object_type	(	)	{	return	7	;	}
		/// <summary>
		/// Must stay one more than the highest case in RTTI_object_field_name: 225 means the valid
		/// indices are 0 to 224.
		/// </summary>
		public	override	int	RTTI_object_field_count	(	)	{	return	225	;	}
		/// <summary>
		/// Maps an index to a field name through a fixed switch: 0 gives Alias and 73 gives Dark
		/// for F_Dark. Any index outside 0 to 224, such as -1 or 225, falls to the default and
		/// returns an empty string rather than throwing, so a loop from 0 to
		/// RTTI_object_field_count() - 1 gets a name for every index.
		/// </summary>
		public	override	string	RTTI_object_field_name	(	int	index	)	{	switch	(	index	)	{	case	0	:	{	return	"Alias"	;	}	case	1	:	{	return	"Child"	;	}	case	2	:	{	return	"Handle"	;	}	case	3	:	{	return	"Screen_"	;	}	case	4	:	{	return	"in_construct"	;	}	case	5	:	{	return	"local_window_handle"	;	}	case	6	:	{	return	"local_caption"	;	}	case	7	:	{	return	"No_frame"	;	}	case	8	:	{	return	"No_borders"	;	}	case	9	:	{	return	"Custom_colors"	;	}	case	10	:	{	return	"Custom_foreground"	;	}	case	11	:	{	return	"Custom_background"	;	}	case	12	:	{	return	"local_form_bounds"	;	}	case	13	:	{	return	"want_width"	;	}	case	14	:	{	return	"want_height"	;	}	case	15	:	{	return	"min_w"	;	}	case	16	:	{	return	"min_h"	;	}	case	17	:	{	return	"local_monitors"	;	}	case	18	:	{	return	"sender_"	;	}	case	19	:	{	return	"local_form_visible"	;	}	case	20	:	{	return	"reason_closing"	;	}	case	21	:	{	return	"Do_not_close"	;	}	case	22	:	{	return	"is_closed"	;	}	case	23	:	{	return	"Closed"	;	}	case	24	:	{	return	"current_modal_dialog_"	;	}	case	25	:	{	return	"menu_alias"	;	}	case	26	:	{	return	"tracking_menu_sel"	;	}	case	27	:	{	return	"columns"	;	}	case	28	:	{	return	"aliases"	;	}	case	29	:	{	return	"aligns"	;	}	case	30	:	{	return	"Current_column"	;	}	case	31	:	{	return	"Default_button"	;	}	case	32	:	{	return	"Cancel_button"	;	}	case	33	:	{	return	"r_vertical_wheel"	;	}	case	34	:	{	return	"Key"	;	}	case	35	:	{	return	"count_sel_change"	;	}	case	36	:	{	return	"any_change_handling"	;	}	case	37	:	{	return	"level_event"	;	}	case	38	:	{	return	"level_inc_on_event_kind"	;	}	case	39	:	{	return	"need_any_change"	;	}	case	40	:	{	return	"suspended_count"	;	}	case	41	:	{	return	"any_change_while_suspended"	;	}	case	42	:	{	return	"adjust_horizontal_controls"	;	}	case	43	:	{	return	"grayable"	;	}	case	44	:	{	return	"can_hide"	;	}	case	45	:	{	return	"Can_stop_long_operation"	;	}	case	46	:	{	return	"In_long_operation"	;	}	case	47	:	{	return	"how_to_handle"	;	}	case	48	:	{	return	"Current_event"	;	}	case	49	:	{	return	"Alias_current_event"	;	}	case	50	:	{	return	"stack_senders"	;	}	case	51	:	{	return	"stack_kinds"	;	}	case	52	:	{	return	"queue_events"	;	}	case	53	:	{	return	"handling_events"	;	}	case	54	:	{	return	"loaded_bounds"	;	}	case	55	:	{	return	"local_form_state"	;	}	case	56	:	{	return	"in_process_count"	;	}	case	57	:	{	return	"parent_form_"	;	}	case	58	:	{	return	"Ready"	;	}	case	59	:	{	return	"Answer"	;	}	case	60	:	{	return	"total_adj"	;	}	case	61	:	{	return	"last_c"	;	}	case	62	:	{	return	"anchoring"	;	}	case	63	:	{	return	"Ask_size"	;	}	case	64	:	{	return	"Ask_app_name"	;	}	case	65	:	{	return	"Ask_caption"	;	}	case	66	:	{	return	"DATA"	;	}	case	67	:	{	return	"Hint"	;	}	case	68	:	{	return	"on_wh"	;	}	case	69	:	{	return	"reactivate"	;	}	case	70	:	{	return	"timer_reactivate"	;	}	case	71	:	{	return	"DATA"	;	}	case	72	:	{	return	"Max_size_image_to_preview"	;	}	case	73	:	{	return	"Dark"	;	}	case	74	:	{	return	"Grayscale_fore"	;	}	case	75	:	{	return	"Grayscale_back"	;	}	case	76	:	{	return	"Store_time_used"	;	}	case	77	:	{	return	"Highlight_percents"	;	}	case	78	:	{	return	"Ignore_1st_sq"	;	}	case	79	:	{	return	"Use_hierog"	;	}	case	80	:	{	return	"Handle_unfinished_torrent_files"	;	}	case	81	:	{	return	"Scale"	;	}	case	82	:	{	return	"Rand"	;	}	case	83	:	{	return	"is_linux"	;	}	case	84	:	{	return	"is_android"	;	}	case	85	:	{	return	"is_windows"	;	}	case	86	:	{	return	"is_vcl"	;	}	case	87	:	{	return	"is_sharp"	;	}	case	88	:	{	return	"Tabs"	;	}	case	89	:	{	return	"Address2"	;	}	case	90	:	{	return	"Editor"	;	}	case	91	:	{	return	"History_back"	;	}	case	92	:	{	return	"Level_up"	;	}	case	93	:	{	return	"History_forward"	;	}	case	94	:	{	return	"Timer_refresh"	;	}	case	95	:	{	return	"Filters_panel"	;	}	case	96	:	{	return	"Label_address"	;	}	case	97	:	{	return	"Sizer"	;	}	case	98	:	{	return	"Paint_status"	;	}	case	99	:	{	return	"Timer_menu"	;	}	case	100	:	{	return	"Language_file"	;	}	case	101	:	{	return	"Address"	;	}	case	102	:	{	return	"Tab_add_close"	;	}	case	103	:	{	return	"Label_address_rlclick"	;	}	case	104	:	{	return	"Status_rlclick"	;	}	case	105	:	{	return	"Favorites"	;	}	case	106	:	{	return	"Timer_hint"	;	}	case	107	:	{	return	"Timer_invalidate"	;	}	case	108	:	{	return	"Back_to_last"	;	}	case	109	:	{	return	"Timer_check_preview"	;	}	case	110	:	{	return	"Editor_2"	;	}	case	111	:	{	return	"Address_2"	;	}	case	112	:	{	return	"Link_to_mon"	;	}	case	113	:	{	return	"Stop_player"	;	}	case	114	:	{	return	"Current_lang"	;	}	case	115	:	{	return	"All"	;	}	case	116	:	{	return	"History_active"	;	}	case	117	:	{	return	"Previous_tab"	;	}	case	118	:	{	return	"Was_prev"	;	}	case	119	:	{	return	"selecting_by_splitted"	;	}	case	120	:	{	return	"Mouse_down_in_editor"	;	}	case	121	:	{	return	"down_pos"	;	}	case	122	:	{	return	"Time_down_mouse"	;	}	case	123	:	{	return	"Time_mouse_up"	;	}	case	124	:	{	return	"Preview_texts"	;	}	case	125	:	{	return	"Preview_images"	;	}	case	126	:	{	return	"Preview_sounds"	;	}	case	127	:	{	return	"Preview_videos"	;	}	case	128	:	{	return	"Preview_archives"	;	}	case	129	:	{	return	"Preview_descript_ion"	;	}	case	130	:	{	return	"Preview_dir"	;	}	case	131	:	{	return	"List_sessions"	;	}	case	132	:	{	return	"Times_sessions"	;	}	case	133	:	{	return	"hint_skip"	;	}	case	134	:	{	return	"time_hint"	;	}	case	135	:	{	return	"hint_scroll"	;	}	case	136	:	{	return	"Short_message"	;	}	case	137	:	{	return	"Time_fire"	;	}	case	138	:	{	return	"Color_short_m"	;	}	case	139	:	{	return	"Seconds_fire"	;	}	case	140	:	{	return	"Store_fire"	;	}	case	141	:	{	return	"Log_rep"	;	}	case	142	:	{	return	"scale_applied"	;	}	case	143	:	{	return	"item_menu"	;	}	case	144	:	{	return	"Menu_active"	;	}	case	145	:	{	return	"executing_menu_item"	;	}	case	146	:	{	return	"Dialog_setup_ffmpeg"	;	}	case	147	:	{	return	"Show_hidden"	;	}	case	148	:	{	return	"Show_system"	;	}	case	149	:	{	return	"closed_list"	;	}	case	150	:	{	return	"Last_active"	;	}	case	151	:	{	return	"Prev_active"	;	}	case	152	:	{	return	"favorites"	;	}	case	153	:	{	return	"Default_sort_order"	;	}	case	154	:	{	return	"Default_sort_desc"	;	}	case	155	:	{	return	"Cached_dirs"	;	}	case	156	:	{	return	"want_restore_bounds"	;	}	case	157	:	{	return	"circle_tabs"	;	}	case	158	:	{	return	"last_circle"	;	}	case	159	:	{	return	"temporary"	;	}	case	160	:	{	return	"Highlighted_filters"	;	}	case	161	:	{	return	"Session_ID"	;	}	case	162	:	{	return	"Session_name"	;	}	case	163	:	{	return	"columns_restored"	;	}	case	164	:	{	return	"loading_session"	;	}	case	165	:	{	return	"Make_dir"	;	}	case	166	:	{	return	"Delete_progress"	;	}	case	167	:	{	return	"Delete_progress_width"	;	}	case	168	:	{	return	"Select_target"	;	}	case	169	:	{	return	"Copy_progress"	;	}	case	170	:	{	return	"Copy_progress_width"	;	}	case	171	:	{	return	"Move_progress"	;	}	case	172	:	{	return	"Move_progress_width"	;	}	case	173	:	{	return	"Skip_temp"	;	}	case	174	:	{	return	"Ask_overwrite"	;	}	case	175	:	{	return	"Ask_overwrite_0"	;	}	case	176	:	{	return	"Ask_merge"	;	}	case	177	:	{	return	"Ask_error"	;	}	case	178	:	{	return	"Rename"	;	}	case	179	:	{	return	"Journaller"	;	}	case	180	:	{	return	"Run"	;	}	case	181	:	{	return	"updating_addr"	;	}	case	182	:	{	return	"updating_2"	;	}	case	183	:	{	return	"address_changing"	;	}	case	184	:	{	return	"Main_cache_dir"	;	}	case	185	:	{	return	"Colors"	;	}	case	186	:	{	return	"Highlight_dir"	;	}	case	187	:	{	return	"Bold_dir"	;	}	case	188	:	{	return	"Dir_ext"	;	}	case	189	:	{	return	"Font_files"	;	}	case	190	:	{	return	"All_bold"	;	}	case	191	:	{	return	"File_assoc"	;	}	case	192	:	{	return	"need_save_bounds"	;	}	case	193	:	{	return	"need_any_change1"	;	}	case	194	:	{	return	"Find"	;	}	case	195	:	{	return	"All_preview"	;	}	case	196	:	{	return	"Total_size_preview"	;	}	case	197	:	{	return	"path_description"	;	}	case	198	:	{	return	"time_descr"	;	}	case	199	:	{	return	"descript_ion"	;	}	case	200	:	{	return	"Ignore_descript_ion"	;	}	case	201	:	{	return	"Dialog_del_by_age"	;	}	case	202	:	{	return	"Search_dupes_dlg"	;	}	case	203	:	{	return	"Setup_zip"	;	}	case	204	:	{	return	"archiver"	;	}	case	205	:	{	return	"catalog_to_text"	;	}	case	206	:	{	return	"Launched_process"	;	}	case	207	:	{	return	"Launched_process_obj"	;	}	case	208	:	{	return	"Queued_process"	;	}	case	209	:	{	return	"Frame_process"	;	}	case	210	:	{	return	"Attributes"	;	}	case	211	:	{	return	"Show_tree"	;	}	case	212	:	{	return	"Web_colors"	;	}	case	213	:	{	return	"Translations_loaded"	;	}	case	214	:	{	return	"Translations"	;	}	case	215	:	{	return	"Current_volume"	;	}	case	216	:	{	return	"Auto_advance"	;	}	case	217	:	{	return	"Random_order"	;	}	case	218	:	{	return	"Tracks_played"	;	}	case	219	:	{	return	"Audio_file"	;	}	case	220	:	{	return	"Temp_audio_file"	;	}	case	221	:	{	return	"Filters_multiline"	;	}	case	222	:	{	return	"Monitor_disk"	;	}	case	223	:	{	return	"Show_last_messages"	;	}	case	224	:	{	return	"DATA"	;	}	default	:	{	return	""	;	}	}	}
	}
}
