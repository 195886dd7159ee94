/*
 * Describes a form class to a runtime-reflection layer and builds its instances. One set of field
 * indices, 0 to 74, links every RTTI method: RTTI_object_field_name gives a slot's name,
 * RTTI_object_info_field answers coded queries about it, RTTI_object_get_string reads string
 * slots, and the four typed setters write the scalar slots, so adding or moving a field means
 * editing every switch together. New creates an object, links it to itself through hard and weak
 * Ref_obj links and the Do helper, then fills defaults in two passes: scalars first, then
 * references and collections. New_nofields skips those passes, and init_class_C_Show_last_messages
 * uses it to build a NONE sentinel and a dummy partner. That init must run before
 * NONE_obj_instance is called, because until then NoneObj_C_Show_last_messages is null.
 */
namespace EvviTor
{
	using AL4;

	public class C_Show_last_messages : C_Form_common
	{
		public static int First_localize_item_C_Show_last_messages = 722;

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, so DATA is
		/// already assigned when RTTI_object_info_field reads DATA.Count for slots 66, 71 and 74.
		/// </summary>
		static C_Show_last_messages() {
			string[] Arr = new string[1];
			Arr[0] = @"";
			// The simple name DATA binds to the static field declared at the end of this class, so
			// this writes that field and no other member of the same name.
			DATA = new AL4.FixAStr(Arr);
		}

		/// <summary>
		/// Gives the same fixed type code for every instance of this class, whatever its state.
		/// </summary>
		public override int RTTI_object_type() { return 55; }

		/// <summary>
		/// Equals the number of slots, 0 through 74, that each RTTI switch below covers. If a slot
		/// is added without raising this count, callers that loop up to the count never reach the
		/// new slot.
		/// </summary>
		public override int RTTI_object_field_count() { return 75; }

		/// <summary>
		/// Maps a slot index to its field name. The name DATA occurs at slots 66, 71 and 74, so
		/// looking a slot up by name does not give one unique index; callers that need an exact
		/// slot must use the number.
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			switch(index) {
				case 0: return @"Alias";
				case 1: return @"Child";
				case 2: return @"Handle";
				case 3: return @"Screen_";
				case 4: return @"in_construct";
				case 5: return @"local_window_handle";
				case 6: return @"local_caption";
				case 7: return @"No_frame";
				case 8: return @"No_borders";
				case 9: return @"Custom_colors";
				case 10: return @"Custom_foreground";
				case 11: return @"Custom_background";
				case 12: return @"local_form_bounds";
				case 13: return @"want_width";
				case 14: return @"want_height";
				case 15: return @"min_w";
				case 16: return @"min_h";
				case 17: return @"local_monitors";
				case 18: return @"sender_";
				case 19: return @"local_form_visible";
				case 20: return @"reason_closing";
				case 21: return @"Do_not_close";
				case 22: return @"is_closed";
				case 23: return @"Closed";
				case 24: return @"current_modal_dialog_";
				case 25: return @"menu_alias";
				case 26: return @"tracking_menu_sel";
				case 27: return @"columns";
				case 28: return @"aliases";
				case 29: return @"aligns";
				case 30: return @"Current_column";
				case 31: return @"Default_button";
				case 32: return @"Cancel_button";
				case 33: return @"r_vertical_wheel";
				case 34: return @"Key";
				case 35: return @"count_sel_change";
				case 36: return @"any_change_handling";
				case 37: return @"level_event";
				case 38: return @"level_inc_on_event_kind";
				case 39: return @"need_any_change";
				case 40: return @"suspended_count";
				case 41: return @"any_change_while_suspended";
				case 42: return @"adjust_horizontal_controls";
				case 43: return @"grayable";
				case 44: return @"can_hide";
				case 45: return @"Can_stop_long_operation";
				case 46: return @"In_long_operation";
				case 47: return @"how_to_handle";
				case 48: return @"Current_event";
				case 49: return @"Alias_current_event";
				case 50: return @"stack_senders";
				case 51: return @"stack_kinds";
				case 52: return @"queue_events";
				case 53: return @"handling_events";
				case 54: return @"loaded_bounds";
				case 55: return @"local_form_state";
				case 56: return @"in_process_count";
				case 57: return @"parent_form_";
				case 58: return @"Ready";
				case 59: return @"Answer";
				case 60: return @"total_adj";
				case 61: return @"last_c";
				case 62: return @"anchoring";
				case 63: return @"Ask_size";
				case 64: return @"Ask_app_name";
				case 65: return @"Ask_caption";
				case 66: return @"DATA";
				case 67: return @"Hint";
				case 68: return @"on_wh";
				case 69: return @"reactivate";
				case 70: return @"timer_reactivate";
				case 71: return @"DATA";
				// Slots 72 and 73 name the two reference fields declared in this class, F_Messages
				// and F_Main_. Each other name matches an F_-prefixed field set by one of the two
				// init methods, apart from the DATA slots.
				case 72: return @"Messages";
				case 73: return @"Main_";
				case 74: return @"DATA";
			}
			// Any index below 0 or above 74 falls through the switch and gets an empty name.
			return @"";
		}

		/// <summary>
		/// Answers query What (0 to 4) for one slot. What 1 is 1 for exactly the slots whose What 4
		/// returns a live Count, such as 1, 17, 27 and 43, and is 0 elsewhere. What 2 is 1 only at
		/// the three DATA slots. What 4 is 0 for every slot that is not a collection. For
		/// non-collection slots the What 0 code matches the setter that handles them: 179 only for
		/// the bool setter's slots, 4 only for the real setter's, 5 only for the string slots, and
		/// 3 only for int-setter slots.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			// The tests are separate ifs, not else-ifs, so a What outside 0..4 matches nothing in
			// its block and falls through every later index test to the final return 0. For
			// example, index 0 with What 7 returns 0.
			if (index == 0)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 1)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				// Reads the count when the call is made, so for collection slots the answer tracks
				// the collection's current size rather than a stored number.
				if (What == 4) { return F_Child.Count; }
			}
			if (index == 2)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 3)
				{
				if (What == 0) { return 68; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 4)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 5)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 6)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 7)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 8)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 9)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 10)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 11)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 12)
				{
				if (What == 0) { return 263; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 13)
				{
				if (What == 0) { return 4; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 14)
				{
				if (What == 0) { return 4; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 15)
				{
				if (What == 0) { return 4; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 16)
				{
				if (What == 0) { return 4; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 17)
				{
				if (What == 0) { return 263; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				// Like the other What 4 answers for collection slots, this dereferences the
				// collection field, so that field must hold an object when the query is made.
				if (What == 4) { return F_local_monitors.Count; }
			}
			if (index == 18)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 19)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 20)
				{
				if (What == 0) { return 231; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 21)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 22)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 23)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 24)
				{
				if (What == 0) { return 70; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 25)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 26)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 27)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_columns.Count; }
			}
			if (index == 28)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_aliases.Count; }
			}
			if (index == 29)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_aligns.Count; }
			}
			if (index == 30)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 31)
				{
				if (What == 0) { return 77; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 32)
				{
				if (What == 0) { return 77; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 33)
				{
				if (What == 0) { return 4; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 34)
				{
				if (What == 0) { return 240; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 35)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 36)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 37)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 38)
				{
				if (What == 0) { return 237; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 39)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 40)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 41)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 42)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 43)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_grayable.Count; }
			}
			if (index == 44)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_can_hide.Count; }
			}
			if (index == 45)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 46)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 47)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 48)
				{
				if (What == 0) { return 237; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 49)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 50)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_stack_senders.Count; }
			}
			if (index == 51)
				{
				if (What == 0) { return 237; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_stack_kinds.Count; }
			}
			if (index == 52)
				{
				if (What == 0) { return 241; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_queue_events.Count; }
			}
			if (index == 53)
				{
				if (What == 0) { return 241; }
				if (What == 1) { return 1; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return F_handling_events.Count; }
			}
			if (index == 54)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 55)
				{
				if (What == 0) { return 238; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 56)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 57)
				{
				if (What == 0) { return 70; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 58)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 59)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 60)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 61)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 62)
				{
				if (What == 0) { return 3; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 63)
				{
				if (What == 0) { return 262; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 64)
				{
				if (What == 0) { return 179; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 65)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 66)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 1; }
				if (What == 2) { return 1; }
				if (What == 3) { return 1; }
				// Inside this class DATA always means this class's static field, so slots 66, 71
				// and 74 all report the same count, and it is the same for every instance.
				if (What == 4) { return DATA.Count; }
			}
			if (index == 67)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 68)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 69)
				{
				if (What == 0) { return 75; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 70)
				{
				if (What == 0) { return 93; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 0; }
				if (What == 4) { return 0; }
			}
			if (index == 71)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 1; }
				if (What == 2) { return 1; }
				if (What == 3) { return 1; }
				if (What == 4) { return DATA.Count; }
			}
			if (index == 72)
				{
				if (What == 0) { return 88; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 73)
				{
				if (What == 0) { return 6; }
				if (What == 1) { return 0; }
				if (What == 2) { return 0; }
				if (What == 3) { return 1; }
				if (What == 4) { return 0; }
			}
			if (index == 74)
				{
				if (What == 0) { return 5; }
				if (What == 1) { return 1; }
				if (What == 2) { return 1; }
				if (What == 3) { return 1; }
				if (What == 4) { return DATA.Count; }
			}
			// Reached for any index outside 0..74 and for any What outside 0..4 on a valid index.
			return 0;
		}

		/// <summary>
		/// Returns the current value only for the nine string slots (0, 6, 25, 30, 47, 49, 59, 65,
		/// 67), the same set RTTI_object_set_string writes, so a string stored through the setter
		/// reads back here. Every other slot, and any index out of range, gives an empty string,
		/// including slot 28, which holds strings but is a collection.
		/// </summary>
		public override string RTTI_object_get_string( int index, int Index_in_array )
		{
			// A null stored earlier through RTTI_object_set_string comes back as null, not as an
			// empty string, because the field is returned as is.
			switch(index) {
				case 0: return F_Alias;
				case 1: { return ""; }
				case 2: { return ""; }
				case 3: { return ""; }
				case 4: { return ""; }
				case 5: { return ""; }
				case 6: return F_local_caption;
				case 7: { return ""; }
				case 8: { return ""; }
				case 9: { return ""; }
				case 10: { return ""; }
				case 11: { return ""; }
				case 12: { return ""; }
				case 13: { return ""; }
				case 14: { return ""; }
				case 15: { return ""; }
				case 16: { return ""; }
				case 17: { return ""; }
				case 18: { return ""; }
				case 19: { return ""; }
				case 20: { return ""; }
				case 21: { return ""; }
				case 22: { return ""; }
				case 23: { return ""; }
				case 24: { return ""; }
				case 25: return F_menu_alias;
				case 26: { return ""; }
				case 27: { return ""; }
				case 28: { return ""; }
				case 29: { return ""; }
				case 30: return F_Current_column;
				case 31: { return ""; }
				case 32: { return ""; }
				case 33: { return ""; }
				case 34: { return ""; }
				case 35: { return ""; }
				case 36: { return ""; }
				case 37: { return ""; }
				case 38: { return ""; }
				case 39: { return ""; }
				case 40: { return ""; }
				case 41: { return ""; }
				case 42: { return ""; }
				case 43: { return ""; }
				case 44: { return ""; }
				case 45: { return ""; }
				case 46: { return ""; }
				case 47: return F_how_to_handle;
				case 48: { return ""; }
				case 49: return F_Alias_current_event;
				case 50: { return ""; }
				case 51: { return ""; }
				case 52: { return ""; }
				case 53: { return ""; }
				case 54: { return ""; }
				case 55: { return ""; }
				case 56: { return ""; }
				case 57: { return ""; }
				case 58: { return ""; }
				case 59: return F_Answer;
				case 60: { return ""; }
				case 61: { return ""; }
				case 62: { return ""; }
				case 63: { return ""; }
				case 64: { return ""; }
				case 65: return F_Ask_caption;
				case 66: { return ""; }
				case 67: return F_Hint;
				case 68: { return ""; }
				case 69: { return ""; }
				case 70: { return ""; }
				case 71: { return ""; }
				case 72: { return ""; }
				case 73: { return ""; }
				case 74: { return ""; }
			}
			return "";
		}

		/// <summary>
		/// Writes only the 17 bool slots, which are exactly the non-collection slots whose info
		/// code at What 0 is 179. A false result tells the caller the index is not a bool slot, and
		/// the object is left unchanged.
		/// </summary>
		public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array )
		{
			switch(index) {
				case 0: break;
				case 1: break;
				case 2: break;
				case 3: break;
				case 4: F_in_construct = Value; return true;
				case 5: break;
				case 6: break;
				case 7: F_No_frame = Value; return true;
				case 8: F_No_borders = Value; return true;
				case 9: F_Custom_colors = Value; return true;
				case 10: break;
				case 11: break;
				case 12: break;
				case 13: break;
				case 14: break;
				case 15: break;
				case 16: break;
				case 17: break;
				case 18: break;
				case 19: F_local_form_visible = Value; return true;
				case 20: break;
				case 21: F_Do_not_close = Value; return true;
				case 22: F_is_closed = Value; return true;
				case 23: F_Closed = Value; return true;
				case 24: break;
				case 25: break;
				case 26: F_tracking_menu_sel = Value; return true;
				case 27: break;
				case 28: break;
				case 29: break;
				case 30: break;
				case 31: break;
				case 32: break;
				case 33: break;
				case 34: break;
				case 35: break;
				case 36: F_any_change_handling = Value; return true;
				case 37: break;
				case 38: break;
				case 39: F_need_any_change = Value; return true;
				case 40: break;
				case 41: F_any_change_while_suspended = Value; return true;
				case 42: F_adjust_horizontal_controls = Value; return true;
				case 43: break;
				case 44: break;
				case 45: F_Can_stop_long_operation = Value; return true;
				case 46: break;
				case 47: break;
				case 48: break;
				case 49: break;
				case 50: break;
				case 51: break;
				case 52: break;
				case 53: break;
				case 54: F_loaded_bounds = Value; return true;
				case 55: break;
				case 56: break;
				case 57: break;
				case 58: F_Ready = Value; return true;
				case 59: break;
				case 60: break;
				case 61: break;
				case 62: break;
				case 63: break;
				case 64: F_Ask_app_name = Value; return true;
				case 65: break;
				case 66: break;
				case 67: break;
				case 68: break;
				case 69: break;
				case 70: break;
				case 71: break;
				case 72: break;
				case 73: break;
				case 74: break;
			}
			return false;
		}

		/// <summary>
		/// Writes the 15 integer slots, Value being a long. Slots 20, 38, 48 and 55 store into byte
		/// fields through a cast, so only the low 8 bits survive. In the default unchecked context,
		/// 300 becomes 44 (300 − 256) and −1 becomes 255, and the method still returns true.
		/// </summary>
		public override bool RTTI_object_set_int( int index, long Value, int Index_in_array )
		{
			switch(index) {
				case 0: break;
				case 1: break;
				case 2: F_Handle = Value; return true;
				case 3: break;
				case 4: break;
				case 5: F_local_window_handle = Value; return true;
				case 6: break;
				case 7: break;
				case 8: break;
				case 9: break;
				case 10: F_Custom_foreground = Value; return true;
				case 11: F_Custom_background = Value; return true;
				case 12: break;
				case 13: break;
				case 14: break;
				case 15: break;
				case 16: break;
				case 17: break;
				case 18: break;
				case 19: break;
				// The narrowing happens before the store, so reading this field back through other
				// code will not give the original long if it was outside 0..255.
				case 20: F_reason_closing = (byte)Value; return true;
				case 21: break;
				case 22: break;
				case 23: break;
				case 24: break;
				case 25: break;
				case 26: break;
				case 27: break;
				case 28: break;
				case 29: break;
				case 30: break;
				case 31: break;
				case 32: break;
				case 33: break;
				case 34: break;
				case 35: F_count_sel_change = Value; return true;
				case 36: break;
				case 37: F_level_event = Value; return true;
				case 38: F_level_inc_on_event_kind = (byte)Value; return true;
				case 39: break;
				case 40: F_suspended_count = Value; return true;
				case 41: break;
				case 42: break;
				case 43: break;
				case 44: break;
				case 45: break;
				case 46: F_In_long_operation = Value; return true;
				case 47: break;
				case 48: F_Current_event = (byte)Value; return true;
				case 49: break;
				case 50: break;
				case 51: break;
				case 52: break;
				case 53: break;
				case 54: break;
				case 55: F_local_form_state = (byte)Value; return true;
				case 56: F_in_process_count = Value; return true;
				case 57: break;
				case 58: break;
				case 59: break;
				case 60: F_total_adj = Value; return true;
				case 61: break;
				case 62: F_anchoring = Value; return true;
				case 63: break;
				case 64: break;
				case 65: break;
				case 66: break;
				case 67: break;
				case 68: break;
				case 69: break;
				case 70: break;
				case 71: break;
				case 72: break;
				case 73: break;
				case 74: break;
			}
			return false;
		}

		/// <summary>
		/// Writes only slots 13, 14, 15, 16 and 33, the five slots whose info code at What 0 is 4.
		/// Every other index, including integer slots, returns false, so callers must pick the
		/// setter that matches the slot.
		/// </summary>
		public override bool RTTI_object_set_real( int index, double Value, int Index_in_array )
		{
			switch(index) {
				case 0: break;
				case 1: break;
				case 2: break;
				case 3: break;
				case 4: break;
				case 5: break;
				case 6: break;
				case 7: break;
				case 8: break;
				case 9: break;
				case 10: break;
				case 11: break;
				case 12: break;
				case 13: F_want_width = Value; return true;
				case 14: F_want_height = Value; return true;
				case 15: F_min_w = Value; return true;
				case 16: F_min_h = Value; return true;
				case 17: break;
				case 18: break;
				case 19: break;
				case 20: break;
				case 21: break;
				case 22: break;
				case 23: break;
				case 24: break;
				case 25: break;
				case 26: break;
				case 27: break;
				case 28: break;
				case 29: break;
				case 30: break;
				case 31: break;
				case 32: break;
				case 33: F_r_vertical_wheel = Value; return true;
				case 34: break;
				case 35: break;
				case 36: break;
				case 37: break;
				case 38: break;
				case 39: break;
				case 40: break;
				case 41: break;
				case 42: break;
				case 43: break;
				case 44: break;
				case 45: break;
				case 46: break;
				case 47: break;
				case 48: break;
				case 49: break;
				case 50: break;
				case 51: break;
				case 52: break;
				case 53: break;
				case 54: break;
				case 55: break;
				case 56: break;
				case 57: break;
				case 58: break;
				case 59: break;
				case 60: break;
				case 61: break;
				case 62: break;
				case 63: break;
				case 64: break;
				case 65: break;
				case 66: break;
				case 67: break;
				case 68: break;
				case 69: break;
				case 70: break;
				case 71: break;
				case 72: break;
				case 73: break;
				case 74: break;
			}
			return false;
		}

		/// <summary>
		/// Returns true after storing a string field, false for any other index.
		/// </summary>
		public override bool RTTI_object_set_string( int index, string Value, int Index_in_array )
		{
			// The indices accepted here are the same nine that RTTI_object_get_string returns,
			// which keeps a write and the following read in step. Value is stored without
			// checking, so null is accepted.
			switch(index) {
				case 0: F_Alias = Value; return true;
				case 1: break;
				case 2: break;
				case 3: break;
				case 4: break;
				case 5: break;
				case 6: F_local_caption = Value; return true;
				case 7: break;
				case 8: break;
				case 9: break;
				case 10: break;
				case 11: break;
				case 12: break;
				case 13: break;
				case 14: break;
				case 15: break;
				case 16: break;
				case 17: break;
				case 18: break;
				case 19: break;
				case 20: break;
				case 21: break;
				case 22: break;
				case 23: break;
				case 24: break;
				case 25: F_menu_alias = Value; return true;
				case 26: break;
				case 27: break;
				case 28: break;
				case 29: break;
				case 30: F_Current_column = Value; return true;
				case 31: break;
				case 32: break;
				case 33: break;
				case 34: break;
				case 35: break;
				case 36: break;
				case 37: break;
				case 38: break;
				case 39: break;
				case 40: break;
				case 41: break;
				case 42: break;
				case 43: break;
				case 44: break;
				case 45: break;
				case 46: break;
				case 47: F_how_to_handle = Value; return true;
				case 48: break;
				case 49: F_Alias_current_event = Value; return true;
				case 50: break;
				case 51: break;
				case 52: break;
				case 53: break;
				case 54: break;
				case 55: break;
				case 56: break;
				case 57: break;
				case 58: break;
				case 59: F_Answer = Value; return true;
				case 60: break;
				case 61: break;
				case 62: break;
				case 63: break;
				case 64: break;
				case 65: F_Ask_caption = Value; return true;
				case 66: break;
				case 67: F_Hint = Value; return true;
				case 68: break;
				case 69: break;
				case 70: break;
				case 71: break;
				case 72: break;
				case 73: break;
				case 74: break;
			}
			return false;
		}

		/// <summary>
		/// The setter stores the target in the inherited write field. The getter casts it through
		/// object, so the cast compiles whatever write's declared type is, but it throws
		/// InvalidCastException at run time if write holds an object of another class. New and
		/// New_nofields point write at the object itself, and init_class redirects the sentinel's
		/// write to the dummy, which is of the same class.
		/// </summary>
		public C_Show_last_messages Write {
			set { write = value; }
			get { return (C_Show_last_messages)(object)write; }
		}

		/// <summary>
		/// Hides the base New so that callers of this class get an instance of this class. The
		/// steps are ordered: both links must exist before Do.This_obj is set from weak_link.Obj,
		/// and the fields are filled only after the links are in place. The caller receives the
		/// hard link, not the object.
		/// </summary>
		public static new Ref_obj New()
		{
			C_Show_last_messages X = new C_Show_last_messages();
			// New passes 0 here, while New_nofields passes 2. In both, the weak link is built with
			// 1.
			X.hard_link = new Ref_obj(X, 0);
			X.weak_link = new Ref_obj(X, 1);
			X.Write = X;
			// Depends on the constructor having installed DO already, and on weak_link being
			// assigned on the line above; moving this line up would throw NullReferenceException.
			X.Do.This_obj = X.weak_link.Obj;

			// Scalars and strings are filled first, then references and collections. The second
			// pass reads none of the fields the first pass writes.
			Do_init_fields_simple(X);
			Do_init_fields_not_simple(X);
			return X.hard_link;
		}

		/// <summary>
		/// Sets exactly the 46 fields that the four RTTI setters can write, so every slot those
		/// setters handle starts with a known value. Most start at zero, false or an empty string.
		/// The exceptions are F_Can_stop_long_operation and F_Ask_app_name, which start true, and
		/// F_how_to_handle, which gets a fixed literal copied as is.
		/// </summary>
		public static void Do_init_fields_simple(C_Show_last_messages Result)
		{
			Result.F_Alias = @"";
			Result.F_Handle = 0L;
			Result.F_in_construct = false;
			Result.F_local_window_handle = 0L;
			Result.F_local_caption = @"";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = 0L;
			Result.F_Custom_background = 0L;
			Result.F_want_width = 0;
			Result.F_want_height = 0;
			Result.F_min_w = 0;
			Result.F_min_h = 0;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = 0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = @"";
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = @"";
			Result.F_r_vertical_wheel = 0;
			Result.F_count_sel_change = 0L;
			Result.F_any_change_handling = false;
			Result.F_level_event = 0L;
			Result.F_level_inc_on_event_kind = 0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = 0L;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0L;
			Result.F_how_to_handle = @"kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = 0;
			Result.F_Alias_current_event = @"";
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = 0;
			Result.F_in_process_count = 0L;
			Result.F_Ready = false;
			Result.F_Answer = @"";
			Result.F_total_adj = 0L;
			Result.F_anchoring = 0L;
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = @"";
			Result.F_Hint = @"";
		}

		/// <summary>
		/// Covers the 26 remaining slots, which with the 46 scalars leaves out only the three
		/// static DATA slots. Single references start as the NONE sentinel's hard link of their
		/// class rather than null. Collections are created empty, with the element class's NONE
		/// link passed in. Geometry and key records get fresh New() values. If any NoneObj_ field
		/// read here is still null, the .hard_link access throws NullReferenceException and the
		/// object is left partly filled.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Show_last_messages Result)
		{
			Result.F_Child = new DynAObjHard( C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new DynAObjHard( C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns = new DynAInt();
			Result.F_aliases = new DynAStr();
			Result.F_aligns = new DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_grayable = new DynAObjHard( C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new DynAObjHard( C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders = new DynAObjHard( C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds = new DynAByte();
			Result.F_queue_events = new DynAObjHard( C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events = new DynAObjHard( C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			Result.F_Ask_size = C_Geometry.St_point.New();
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
			// F_Messages and F_Main_ have no case in any RTTI setter, so after this default they
			// can change only through direct assignment to the field.
			Result.F_Messages = C_Paint_table.NoneObj_C_Paint_table.hard_link;
			Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
		}

		/// <summary>
		/// Links the object the same way New does but runs neither init pass. Fields therefore keep
		/// whatever the constructors leave, and reference fields such as F_Messages stay null.
		/// init_class uses it to build the sentinel and the dummy.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Show_last_messages X = new C_Show_last_messages();
			X.hard_link = new Ref_obj(X, 2);
			X.weak_link = new Ref_obj(X, 1);
			X.Write = X;
			X.Do.This_obj = X.weak_link.Obj;
			return X.hard_link;
		}

		/// <summary>
		/// The object is fully created and filled by New before Owned_by attaches the owner. The
		/// same hard link that New produced is returned.
		/// </summary>
		public new static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// Stays null until init_class_C_Show_last_messages runs. After that it is the instance
		/// flagged with Is_NONE_object, and NONE_obj_instance hands out its hard link.
		/// </summary>
		public static C_Show_last_messages NoneObj_C_Show_last_messages;

		/// <summary>
		/// Target of the sentinel's write field, so code that goes through
		/// NoneObj_C_Show_last_messages.Write reaches this instance and not the sentinel itself.
		/// </summary>
		public static C_Show_last_messages DummyObj_C_Show_last_messages;

		/// <summary>
		/// Builds both static sentinels in a fixed order: create the NONE object, mark its link and
		/// its flag, create the dummy, redirect the NONE object's write to the dummy, then replace
		/// DO on both with Noneclass helpers. Calling it again replaces both statics, and links
		/// handed out earlier still point to the old objects.
		/// </summary>
		public static void init_class_C_Show_last_messages()
		{
			NoneObj_C_Show_last_messages = (C_Show_last_messages)(C_Show_last_messages.New_nofields().Obj);
			// Only the sentinel's hard link gets Count −1 here. The dummy's hard link keeps
			// whatever value Ref_obj's constructor gave it.
			NoneObj_C_Show_last_messages.hard_link.Count = -1;
			NoneObj_C_Show_last_messages.Is_NONE_object = true;

			DummyObj_C_Show_last_messages = (C_Show_last_messages)(C_Show_last_messages.New_nofields().Obj);
			// Overrides the self-reference that New_nofields set through Write, so the sentinel no
			// longer writes to itself.
			NoneObj_C_Show_last_messages.write = DummyObj_C_Show_last_messages;
			// Replaces the Methods_C_Show_last_messages instance the constructor installed. The
			// Do.This_obj value set during New_nofields belonged to that earlier helper.
			NoneObj_C_Show_last_messages.DO = new Noneclass_C_Show_last_messages(NoneObj_C_Show_last_messages);
			DummyObj_C_Show_last_messages.DO = new Noneclass_C_Show_last_messages(DummyObj_C_Show_last_messages);
		}

		/// <summary>
		/// Returns the parent class's sentinel, NoneObj_C_Form_common, and not this class's.
		/// NONE_obj_instance below is the one that returns this class's sentinel.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj()
		{
			return NoneObj_C_Form_common;
		}

		/// <summary>
		/// Throws NullReferenceException if init_class_C_Show_last_messages has not run yet,
		/// because the sentinel field is still null.
		/// </summary>
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Show_last_messages.hard_link;
		}

		/// <summary>
		/// Reference field at slot 72. It starts as the C_Paint_table NONE link when the object
		/// comes from New, and stays null for objects built only by New_nofields.
		/// </summary>
		public AL4.Ref_obj F_Messages;
		/// <summary>
		/// Casts DO on every access, so it reflects whatever object DO holds at that moment,
		/// including a replacement set later.
		/// </summary>
		public Methods_C_Show_last_messages Do { get { return (Methods_C_Show_last_messages)DO; } }
		/// <summary>
		/// Reference field at slot 73. Like F_Messages, no RTTI setter writes it, and New starts it
		/// at the C_Color_commander NONE link.
		/// </summary>
		public AL4.Ref_obj F_Main_;

		/// <summary>
		/// The base constructors run before this body, and DO is set here before any factory reads
		/// Do. New depends on this when it assigns Do.This_obj.
		/// </summary>
		public C_Show_last_messages()
		{
			DO = new Methods_C_Show_last_messages(this);
		}

		/// <summary>
		/// Shared by all instances and set once by the static constructor. RTTI_object_info_field
		/// reports its Count for each of the three DATA slots.
		/// </summary>
		public static AL4.FixAStr DATA;
	}
}
