using System;
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
	/// <summary>
	/// Final class C_Set_dir_color generated from C_Set_dir_color.ALC (AL4)
	/// </summary>
	public class C_Set_dir_color: C_Dialog_common
	{
		/// <summary>
		/// Hides the base class's field of the same name, so code reaching the value through a
		/// base-class reference reads the base value, not this one.
		/// </summary>
		public new static int First_localize_item_C_Set_dir_color = 523;
		/// <summary>
		/// Shared placeholder instance, built by init_class_C_Set_dir_color. It must have run
		/// before any code reads this field, or the field is still null.
		/// </summary>
		public static C_Set_dir_color NoneObj_C_Set_dir_color;
		/// <summary>
		/// Target that the placeholder's Write points to. Writes made through the placeholder land
		/// here instead of on the placeholder itself.
		/// </summary>
		public static C_Set_dir_color DummyObj_C_Set_dir_color;

		/// <summary>
		/// The type number returned here must stay unique among the generated classes that share
		/// this RTTI scheme.
		/// </summary>
		public override int     RTTI_object_type()
		{
			return 46;
		}

		/// <summary>
		/// Must equal the number of indices handled below (0 to 84). Callers loop from 0 to this
		/// count minus one and pass each index to every RTTI method.
		/// </summary>
		public override    int     RTTI_object_field_count()
		{
			return            85;
		}

		/// <summary>
		/// Index-to-name table. Each index must mean the same field in every RTTI method of this
		/// class. Adding or moving a field means renumbering all of these switches together.
		/// </summary>
		public override    string  RTTI_object_field_name(int index)
		{
			switch(index)  // 0-84
			{
			case   0:
				return "Alias";
			case   1:
				return "Child";
			case   2:
				return "Handle";
			case   3:
				return "Screen_";
			case   4:
				return "in_construct";
			case   5:
				return "local_window_handle";
			case   6:
				return "local_caption";
			case   7:
				return "No_frame";
			case   8:
				return "No_borders";
			case   9:
				return "Custom_colors";
			case  10:
				return "Custom_foreground";
			case  11:
				return "Custom_background";
			case  12:
				return "local_form_bounds";
			case  13:
				return "want_width";
			case  14:
				return "want_height";
			case  15:
				return "min_w";
			case  16:
				return "min_h";
			case  17:
				return "local_monitors";
			case  18:
				return "sender_";
			case  19:
				return "local_form_visible";
			case  20:
				return "reason_closing";
			case  21:
				return "Do_not_close";
			case  22:
				return "is_closed";
			case  23:
				return "Closed";
			case  24:
				return "current_modal_dialog_";
			case  25:
				return "menu_alias";
			case  26:
				return "tracking_menu_sel";
			case  27:
				return "columns";
			case  28:
				return "aliases";
			case  29:
				return "aligns";
			case  30:
				return "Current_column";
			case  31:
				return "Default_button";
			case  32:
				return "Cancel_button";
			case  33:
				return "r_vertical_wheel";
			case  34:
				return "Key";
			case  35:
				return "count_sel_change";
			case  36:
				return "any_change_handling";
			case  37:
				return "level_event";
			case  38:
				return "level_inc_on_event_kind";
			case  39:
				return "need_any_change";
			case  40:
				return "suspended_count";
			case  41:
				return "any_change_while_suspended";
			case  42:
				return "adjust_horizontal_controls";
			case  43:
				return "grayable";
			case  44:
				return "can_hide";
			case  45:
				return "Can_stop_long_operation";
			case  46:
				return "In_long_operation";
			case  47:
				return "how_to_handle";
			case  48:
				return "Current_event";
			case  49:
				return "Alias_current_event";
			case  50:
				return "stack_senders";
			case  51:
				return "stack_kinds";
			case  52:
				return "queue_events";
			case  53:
				return "handling_events";
			case  54:
				return "loaded_bounds";
			case  55:
				return "local_form_state";
			case  56:
				return "in_process_count";
			case  57:
				return "parent_form_";
			case  58:
				return "Ready";
			case  59:
				return "Answer";
			case  60:
				return "total_adj";
			case  61:
				return "last_c";
			case  62:
				return "anchoring";
			case  63:
				return "Ask_size";
			case  64:
				return "Ask_app_name";
			case  65:
				return "Ask_caption";
			case  66:
				// Indices 66, 68, 73 and 84 all return the same name. A lookup by name finds only
				// one of them, so reach these entries by index.
				return "DATA";
			case  67:
				return "Center";
			case  68:
				return "DATA";
			case  69:
				return "Hint";
			case  70:
				return "on_wh";
			case  71:
				return "reactivate";
			case  72:
				return "timer_reactivate";
			case  73:
				return "DATA";
			case  74:
				return "Label_1";
			case  75:
				return "Label_2";
			case  76:
				return "Select_color";
			case  77:
				return "Directory_path";
			case  78:
				return "Same_for_subdir";
			case  79:
				return "Paintbox_color";
			case  80:
				return "Button_ok";
			case  81:
				return "Remove_spec";
			case  82:
				return "Button_close";
			case  83:
				return "Web_colors";
			case  84:
				return "DATA";
			default:
				// An out-of-range index gives an empty name rather than an exception.
				return "";
			}
		}

		/// <summary>
		/// Describes one field. What selects the property: 0 is the kind of field, 1 marks a
		/// variable-length array, 2 marks a constant array, 3 is the declared-dimension flag, and 4
		/// is the current array length. Any index or What not handled falls through to return 0.
		/// </summary>
		public override int     RTTI_object_info_field(int index, int What)
		{
			switch(index)  // 0-84
			{
			case   0: // "Alias" // [0]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case   1: // "Child" // [1]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4: // 1-dim length read from field
					// The length is read from the live collection on each call, so it changes as
					// children are added or removed.
					return F_Child.Count;
				}
				break;

			case   2: // "Handle" // [2]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case   3: // "Screen_" // [3]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 68;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case   4: // "in_construct" // [4]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case   5: // "local_window_handle" // [5]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case   6: // "local_caption" // [6]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case   7: // "No_frame" // [7]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case   8: // "No_borders" // [8]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case   9: // "Custom_colors" // [9]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  10: // "Custom_foreground" // [10]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  11: // "Custom_background" // [11]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  12: // "local_form_bounds" // [12]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 263;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  13: // "want_width" // [13]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 4;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  14: // "want_height" // [14]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 4;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  15: // "min_w" // [15]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 4;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  16: // "min_h" // [16]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 4;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  17: // "local_monitors" // [17]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 263;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_local_monitors.Count;
				}
				break;

			case  18: // "sender_" // [18]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  19: // "local_form_visible" // [19]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  20: // "reason_closing" // [20]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 231;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  21: // "Do_not_close" // [21]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  22: // "is_closed" // [22]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  23: // "Closed" // [23]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  24: // "current_modal_dialog_" // [24]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 70;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  25: // "menu_alias" // [25]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  26: // "tracking_menu_sel" // [26]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  27: // "columns" // [27]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_columns.Count;
				}
				break;

			case  28: // "aliases" // [28]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_aliases.Count;
				}
				break;

			case  29: // "aligns" // [29]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_aligns.Count;
				}
				break;

			case  30: // "Current_column" // [30]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  31: // "Default_button" // [31]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 77;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  32: // "Cancel_button" // [32]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 77;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  33: // "r_vertical_wheel" // [33]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 4;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  34: // "Key" // [34]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 240;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  35: // "count_sel_change" // [35]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  36: // "any_change_handling" // [36]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  37: // "level_event" // [37]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  38: // "level_inc_on_event_kind" // [38]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 237;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  39: // "need_any_change" // [39]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  40: // "suspended_count" // [40]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  41: // "any_change_while_suspended" // [41]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  42: // "adjust_horizontal_controls" // [42]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  43: // "grayable" // [43]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_grayable.Count;
				}
				break;

			case  44: // "can_hide" // [44]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_can_hide.Count;
				}
				break;

			case  45: // "Can_stop_long_operation" // [45]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  46: // "In_long_operation" // [46]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  47: // "how_to_handle" // [47]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  48: // "Current_event" // [48]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 237;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  49: // "Alias_current_event" // [49]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  50: // "stack_senders" // [50]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_stack_senders.Count;
				}
				break;

			case  51: // "stack_kinds" // [51]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 237;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_stack_kinds.Count;
				}
				break;

			case  52: // "queue_events" // [52]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 241;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_queue_events.Count;
				}
				break;

			case  53: // "handling_events" // [53]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 241;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4: // 1-dim length read from field
					return F_handling_events.Count;
				}
				break;

			case  54: // "loaded_bounds" // [54]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  55: // "local_form_state" // [55]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 238;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  56: // "in_process_count" // [56]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  57: // "parent_form_" // [57]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 70;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  58: // "Ready" // [58]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  59: // "Answer" // [59]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  60: // "total_adj" // [60]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  61: // "last_c" // [61]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  62: // "anchoring" // [62]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  63: // "Ask_size" // [63]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 262;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  64: // "Ask_app_name" // [64]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  65: // "Ask_caption" // [65]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  66: // "DATA" // [66]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 1;

				case   2:
					return 1;

				case   3:
					return 1;

				case   4: // 1-dim length read from field
					// The DATA entries all report the length of the single static DATA array, so
					// they always agree with each other.
					return DATA.Count;
				}
				break;

			case  67: // "Center" // [67]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 179;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  68: // "DATA" // [68]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 1;

				case   2:
					return 1;

				case   3:
					return 1;

				case   4: // 1-dim length read from field
					return DATA.Count;
				}
				break;

			case  69: // "Hint" // [69]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  70: // "on_wh" // [70]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  71: // "reactivate" // [71]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 75;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  72: // "timer_reactivate" // [72]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 93;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 0;

				case   4:
					return 0;

				}
				break;

			case  73: // "DATA" // [73]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 1;

				case   2:
					return 1;

				case   3:
					return 1;

				case   4: // 1-dim length read from field
					return DATA.Count;
				}
				break;

			case  74: // "Label_1" // [74]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 76;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  75: // "Label_2" // [75]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 76;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  76: // "Select_color" // [76]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 82;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  77: // "Directory_path" // [77]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 79;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  78: // "Same_for_subdir" // [78]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 78;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  79: // "Paintbox_color" // [79]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 85;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  80: // "Button_ok" // [80]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 77;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  81: // "Remove_spec" // [81]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 77;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  82: // "Button_close" // [82]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 77;

				case   1:
					return 0;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4:
					return 0;

				}
				break;

			case  83: // "Web_colors" // [83]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 3;

				case   1:
					return 1;

				case   2:
					return 0;

				case   3:
					return 1;

				case   4: // 1-dim length read from field
					return F_Web_colors.Count;
				}
				break;

			case  84: // "DATA" // [84]
				switch(What) // 0: kind of field, 1: var dim, 2: const dim, 3: decl dim, 4: length array
				{
				case   0:
					return 5;

				case   1:
					return 1;

				case   2:
					return 1;

				case   3:
					return 1;

				case   4: // 1-dim length read from field
					return DATA.Count;
				}
				break;

			}
			// Reached for an unknown index, and also for an unknown What, because each inner
			// switch breaks out here.
			return 0;
		}

		/// <summary>
		/// Only string-typed fields return their value. Every other field, and any unknown index,
		/// yields an empty string, so a caller cannot tell an empty string field from a non-string
		/// field. Index_in_array is not used for any field here.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch(index)  // 0-84
			{
			case   0: // "Alias" // [0]
				// Returns the stored reference as it is, so a null field would come back as null,
				// not as an empty string.
				return F_Alias;

			case   1: // "Child" // [1]
				return "";

			case   2: // "Handle" // [2]
				return "";

			case   3: // "Screen_" // [3]
				return "";

			case   4: // "in_construct" // [4]
				return "";

			case   5: // "local_window_handle" // [5]
				return "";

			case   6: // "local_caption" // [6]
				return F_local_caption;

			case   7: // "No_frame" // [7]
				return "";

			case   8: // "No_borders" // [8]
				return "";

			case   9: // "Custom_colors" // [9]
				return "";

			case  10: // "Custom_foreground" // [10]
				return "";

			case  11: // "Custom_background" // [11]
				return "";

			case  12: // "local_form_bounds" // [12]
				return "";

			case  13: // "want_width" // [13]
				return "";

			case  14: // "want_height" // [14]
				return "";

			case  15: // "min_w" // [15]
				return "";

			case  16: // "min_h" // [16]
				return "";

			case  17: // "local_monitors" // [17]
				return "";

			case  18: // "sender_" // [18]
				return "";

			case  19: // "local_form_visible" // [19]
				return "";

			case  20: // "reason_closing" // [20]
				return "";

			case  21: // "Do_not_close" // [21]
				return "";

			case  22: // "is_closed" // [22]
				return "";

			case  23: // "Closed" // [23]
				return "";

			case  24: // "current_modal_dialog_" // [24]
				return "";

			case  25: // "menu_alias" // [25]
				return F_menu_alias;

			case  26: // "tracking_menu_sel" // [26]
				return "";

			case  27: // "columns" // [27]
				return "";

			case  28: // "aliases" // [28]
				return "";

			case  29: // "aligns" // [29]
				return "";

			case  30: // "Current_column" // [30]
				return F_Current_column;

			case  31: // "Default_button" // [31]
				return "";

			case  32: // "Cancel_button" // [32]
				return "";

			case  33: // "r_vertical_wheel" // [33]
				return "";

			case  34: // "Key" // [34]
				return "";

			case  35: // "count_sel_change" // [35]
				return "";

			case  36: // "any_change_handling" // [36]
				return "";

			case  37: // "level_event" // [37]
				return "";

			case  38: // "level_inc_on_event_kind" // [38]
				return "";

			case  39: // "need_any_change" // [39]
				return "";

			case  40: // "suspended_count" // [40]
				return "";

			case  41: // "any_change_while_suspended" // [41]
				return "";

			case  42: // "adjust_horizontal_controls" // [42]
				return "";

			case  43: // "grayable" // [43]
				return "";

			case  44: // "can_hide" // [44]
				return "";

			case  45: // "Can_stop_long_operation" // [45]
				return "";

			case  46: // "In_long_operation" // [46]
				return "";

			case  47: // "how_to_handle" // [47]
				return F_how_to_handle;

			case  48: // "Current_event" // [48]
				return "";

			case  49: // "Alias_current_event" // [49]
				return F_Alias_current_event;

			case  50: // "stack_senders" // [50]
				return "";

			case  51: // "stack_kinds" // [51]
				return "";

			case  52: // "queue_events" // [52]
				return "";

			case  53: // "handling_events" // [53]
				return "";

			case  54: // "loaded_bounds" // [54]
				return "";

			case  55: // "local_form_state" // [55]
				return "";

			case  56: // "in_process_count" // [56]
				return "";

			case  57: // "parent_form_" // [57]
				return "";

			case  58: // "Ready" // [58]
				return "";

			case  59: // "Answer" // [59]
				return F_Answer;

			case  60: // "total_adj" // [60]
				return "";

			case  61: // "last_c" // [61]
				return "";

			case  62: // "anchoring" // [62]
				return "";

			case  63: // "Ask_size" // [63]
				return "";

			case  64: // "Ask_app_name" // [64]
				return "";

			case  65: // "Ask_caption" // [65]
				return F_Ask_caption;

			case  66: // "DATA" // [66]
				return "";

			case  67: // "Center" // [67]
				return "";

			case  68: // "DATA" // [68]
				return "";

			case  69: // "Hint" // [69]
				return F_Hint;

			case  70: // "on_wh" // [70]
				return "";

			case  71: // "reactivate" // [71]
				return "";

			case  72: // "timer_reactivate" // [72]
				return "";

			case  73: // "DATA" // [73]
				return "";

			case  74: // "Label_1" // [74]
				return "";

			case  75: // "Label_2" // [75]
				return "";

			case  76: // "Select_color" // [76]
				return "";

			case  77: // "Directory_path" // [77]
				return "";

			case  78: // "Same_for_subdir" // [78]
				return "";

			case  79: // "Paintbox_color" // [79]
				return "";

			case  80: // "Button_ok" // [80]
				return "";

			case  81: // "Remove_spec" // [81]
				return "";

			case  82: // "Button_close" // [82]
				return "";

			case  83: // "Web_colors" // [83]
				return "";

			case  84: // "DATA" // [84]
				return "";

			}
			return "";
		}

		/// <summary>
		/// Returns true only for the boolean fields it actually assigned. False means the field is
		/// not a writable bool, and nothing was changed.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch(index)  // 0-84
			{
			case   0: // "Alias" // [0]
				return false;

			case   1: // "Child" // [1]
				return false;

			case   2: // "Handle" // [2]
				return false;

			case   3: // "Screen_" // [3]
				return false;

			case   4: // "in_construct" // [4]
				F_in_construct = (bool)Value;
				return true;

			case   5: // "local_window_handle" // [5]
				return false;

			case   6: // "local_caption" // [6]
				return false;

			case   7: // "No_frame" // [7]
				F_No_frame = (bool)Value;
				return true;

			case   8: // "No_borders" // [8]
				F_No_borders = (bool)Value;
				return true;

			case   9: // "Custom_colors" // [9]
				F_Custom_colors = (bool)Value;
				return true;

			case  10: // "Custom_foreground" // [10]
				return false;

			case  11: // "Custom_background" // [11]
				return false;

			case  12: // "local_form_bounds" // [12]
				return false;

			case  13: // "want_width" // [13]
				return false;

			case  14: // "want_height" // [14]
				return false;

			case  15: // "min_w" // [15]
				return false;

			case  16: // "min_h" // [16]
				return false;

			case  17: // "local_monitors" // [17]
				return false;

			case  18: // "sender_" // [18]
				return false;

			case  19: // "local_form_visible" // [19]
				F_local_form_visible = (bool)Value;
				return true;

			case  20: // "reason_closing" // [20]
				return false;

			case  21: // "Do_not_close" // [21]
				F_Do_not_close = (bool)Value;
				return true;

			case  22: // "is_closed" // [22]
				F_is_closed = (bool)Value;
				return true;

			case  23: // "Closed" // [23]
				F_Closed = (bool)Value;
				return true;

			case  24: // "current_modal_dialog_" // [24]
				return false;

			case  25: // "menu_alias" // [25]
				return false;

			case  26: // "tracking_menu_sel" // [26]
				F_tracking_menu_sel = (bool)Value;
				return true;

			case  27: // "columns" // [27]
				return false;

			case  28: // "aliases" // [28]
				return false;

			case  29: // "aligns" // [29]
				return false;

			case  30: // "Current_column" // [30]
				return false;

			case  31: // "Default_button" // [31]
				return false;

			case  32: // "Cancel_button" // [32]
				return false;

			case  33: // "r_vertical_wheel" // [33]
				return false;

			case  34: // "Key" // [34]
				return false;

			case  35: // "count_sel_change" // [35]
				return false;

			case  36: // "any_change_handling" // [36]
				F_any_change_handling = (bool)Value;
				return true;

			case  37: // "level_event" // [37]
				return false;

			case  38: // "level_inc_on_event_kind" // [38]
				return false;

			case  39: // "need_any_change" // [39]
				F_need_any_change = (bool)Value;
				return true;

			case  40: // "suspended_count" // [40]
				return false;

			case  41: // "any_change_while_suspended" // [41]
				F_any_change_while_suspended = (bool)Value;
				return true;

			case  42: // "adjust_horizontal_controls" // [42]
				F_adjust_horizontal_controls = (bool)Value;
				return true;

			case  43: // "grayable" // [43]
				return false;

			case  44: // "can_hide" // [44]
				return false;

			case  45: // "Can_stop_long_operation" // [45]
				F_Can_stop_long_operation = (bool)Value;
				return true;

			case  46: // "In_long_operation" // [46]
				return false;

			case  47: // "how_to_handle" // [47]
				return false;

			case  48: // "Current_event" // [48]
				return false;

			case  49: // "Alias_current_event" // [49]
				return false;

			case  50: // "stack_senders" // [50]
				return false;

			case  51: // "stack_kinds" // [51]
				return false;

			case  52: // "queue_events" // [52]
				return false;

			case  53: // "handling_events" // [53]
				return false;

			case  54: // "loaded_bounds" // [54]
				F_loaded_bounds = (bool)Value;
				return true;

			case  55: // "local_form_state" // [55]
				return false;

			case  56: // "in_process_count" // [56]
				return false;

			case  57: // "parent_form_" // [57]
				return false;

			case  58: // "Ready" // [58]
				F_Ready = (bool)Value;
				return true;

			case  59: // "Answer" // [59]
				return false;

			case  60: // "total_adj" // [60]
				return false;

			case  61: // "last_c" // [61]
				return false;

			case  62: // "anchoring" // [62]
				return false;

			case  63: // "Ask_size" // [63]
				return false;

			case  64: // "Ask_app_name" // [64]
				F_Ask_app_name = (bool)Value;
				return true;

			case  65: // "Ask_caption" // [65]
				return false;

			case  66: // "DATA" // [66]
				return false;

			case  67: // "Center" // [67]
				F_Center = (bool)Value;
				return true;

			case  68: // "DATA" // [68]
				return false;

			case  69: // "Hint" // [69]
				return false;

			case  70: // "on_wh" // [70]
				return false;

			case  71: // "reactivate" // [71]
				return false;

			case  72: // "timer_reactivate" // [72]
				return false;

			case  73: // "DATA" // [73]
				return false;

			case  74: // "Label_1" // [74]
				return false;

			case  75: // "Label_2" // [75]
				return false;

			case  76: // "Select_color" // [76]
				return false;

			case  77: // "Directory_path" // [77]
				return false;

			case  78: // "Same_for_subdir" // [78]
				return false;

			case  79: // "Paintbox_color" // [79]
				return false;

			case  80: // "Button_ok" // [80]
				return false;

			case  81: // "Remove_spec" // [81]
				return false;

			case  82: // "Button_close" // [82]
				return false;

			case  83: // "Web_colors" // [83]
				return false;

			case  84: // "DATA" // [84]
				return false;

			}
			return false;
		}

		/// <summary>
		/// Accepts a long for every integer field. Fields not listed here, including unknown
		/// indices, return false and are left unchanged.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			switch(index)  // 0-84
			{
			case   2: // "Handle" // [2]
				F_Handle = Value;
				return true;

			case   5: // "local_window_handle" // [5]
				F_local_window_handle = Value;
				return true;

			case  10: // "Custom_foreground" // [10]
				F_Custom_foreground = Value;
				return true;

			case  11: // "Custom_background" // [11]
				F_Custom_background = Value;
				return true;

			case  20: // "reason_closing" // [20]
				// Only the low byte is kept. In the default unchecked context, a Value of 300 is
				// stored as 44.
				F_reason_closing = (byte)Value;
				return true;

			case  34: // "Key" // [34]
				// Key is a structure, not an integer, so it is refused even though it has an entry
				// in this switch.
				return false;

			case  35: // "count_sel_change" // [35]
				F_count_sel_change = Value;
				return true;

			case  37: // "level_event" // [37]
				F_level_event = Value;
				return true;

			case  38: // "level_inc_on_event_kind" // [38]
				// Byte field: the value is truncated the same way as reason_closing.
				F_level_inc_on_event_kind = (byte)Value;
				return true;

			case  40: // "suspended_count" // [40]
				F_suspended_count = Value;
				return true;

			case  46: // "In_long_operation" // [46]
				F_In_long_operation = Value;
				return true;

			case  48: // "Current_event" // [48]
				// Byte field: the value is truncated the same way as reason_closing.
				F_Current_event = (byte)Value;
				return true;

			case  55: // "local_form_state" // [55]
				// Byte field: the value is truncated the same way as reason_closing.
				F_local_form_state = (byte)Value;
				return true;

			case  56: // "in_process_count" // [56]
				F_in_process_count = Value;
				return true;

			case  60: // "total_adj" // [60]
				F_total_adj = Value;
				return true;

			case  62: // "anchoring" // [62]
				F_anchoring = Value;
				return true;

			}
			return false;
		}

		/// <summary>
		/// Only the five double fields are writable through this method. Every other index returns
		/// false without changing anything.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch(index)  // 0-84
			{
			case  13: // "want_width" // [13]
				F_want_width = (Double)Value;
				return true;

			case  14: // "want_height" // [14]
				F_want_height = (Double)Value;
				return true;

			case  15: // "min_w" // [15]
				F_min_w = (Double)Value;
				return true;

			case  16: // "min_h" // [16]
				F_min_h = (Double)Value;
				return true;

			case  33: // "r_vertical_wheel" // [33]
				F_r_vertical_wheel = (Double)Value;
				return true;

			}
			return false;
		}

		/// <summary>
		/// For the string fields, the assignment happens and then control breaks out to the final
		/// return. Every other index returns false at once and changes nothing.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch(index)  // 0-84
			{
			case   0: // "Alias" // [0]
				F_Alias = (string)Value;
				break;

			case   1: // "Child" // [1]
				return false;

			case   2: // "Handle" // [2]
				return false;

			case   3: // "Screen_" // [3]
				return false;

			case   4: // "in_construct" // [4]
				return false;

			case   5: // "local_window_handle" // [5]
				return false;

			case   6: // "local_caption" // [6]
				F_local_caption = (string)Value;
				break;

			case   7: // "No_frame" // [7]
				return false;

			case   8: // "No_borders" // [8]
				return false;

			case   9: // "Custom_colors" // [9]
				return false;

			case  10: // "Custom_foreground" // [10]
				return false;

			case  11: // "Custom_background" // [11]
				return false;

			case  12: // "local_form_bounds" // [12]
				return false;

			case  13: // "want_width" // [13]
				return false;

			case  14: // "want_height" // [14]
				return false;

			case  15: // "min_w" // [15]
				return false;

			case  16: // "min_h" // [16]
				return false;

			case  17: // "local_monitors" // [17]
				return false;

			case  18: // "sender_" // [18]
				return false;

			case  19: // "local_form_visible" // [19]
				return false;

			case  20: // "reason_closing" // [20]
				return false;

			case  21: // "Do_not_close" // [21]
				return false;

			case  22: // "is_closed" // [22]
				return false;

			case  23: // "Closed" // [23]
				return false;

			case  24: // "current_modal_dialog_" // [24]
				return false;

			case  25: // "menu_alias" // [25]
				F_menu_alias = (string)Value;
				break;

			case  26: // "tracking_menu_sel" // [26]
				return false;

			case  27: // "columns" // [27]
				return false;

			case  28: // "aliases" // [28]
				return false;

			case  29: // "aligns" // [29]
				return false;

			case  30: // "Current_column" // [30]
				F_Current_column = (string)Value;
				break;

			case  31: // "Default_button" // [31]
				return false;

			case  32: // "Cancel_button" // [32]
				return false;

			case  33: // "r_vertical_wheel" // [33]
				return false;

			case  34: // "Key" // [34]
				return false;

			case  35: // "count_sel_change" // [35]
				return false;

			case  36: // "any_change_handling" // [36]
				return false;

			case  37: // "level_event" // [37]
				return false;

			case  38: // "level_inc_on_event_kind" // [38]
				return false;

			case  39: // "need_any_change" // [39]
				return false;

			case  40: // "suspended_count" // [40]
				return false;

			case  41: // "any_change_while_suspended" // [41]
				return false;

			case  42: // "adjust_horizontal_controls" // [42]
				return false;

			case  43: // "grayable" // [43]
				return false;

			case  44: // "can_hide" // [44]
				return false;

			case  45: // "Can_stop_long_operation" // [45]
				return false;

			case  46: // "In_long_operation" // [46]
				return false;

			case  47: // "how_to_handle" // [47]
				F_how_to_handle = (string)Value;
				break;

			case  48: // "Current_event" // [48]
				return false;

			case  49: // "Alias_current_event" // [49]
				F_Alias_current_event = (string)Value;
				break;

			case  50: // "stack_senders" // [50]
				return false;

			case  51: // "stack_kinds" // [51]
				return false;

			case  52: // "queue_events" // [52]
				return false;

			case  53: // "handling_events" // [53]
				return false;

			case  54: // "loaded_bounds" // [54]
				return false;

			case  55: // "local_form_state" // [55]
				return false;

			case  56: // "in_process_count" // [56]
				return false;

			case  57: // "parent_form_" // [57]
				return false;

			case  58: // "Ready" // [58]
				return false;

			case  59: // "Answer" // [59]
				F_Answer = (string)Value;
				break;

			case  60: // "total_adj" // [60]
				return false;

			case  61: // "last_c" // [61]
				return false;

			case  62: // "anchoring" // [62]
				return false;

			case  63: // "Ask_size" // [63]
				return false;

			case  64: // "Ask_app_name" // [64]
				return false;

			case  65: // "Ask_caption" // [65]
				F_Ask_caption = (string)Value;
				break;

			case  66: // "DATA" // [66]
				return false;

			case  67: // "Center" // [67]
				return false;

			case  68: // "DATA" // [68]
				return false;

			case  69: // "Hint" // [69]
				F_Hint = (string)Value;
				break;

			case  70: // "on_wh" // [70]
				return false;

			case  71: // "reactivate" // [71]
				return false;

			case  72: // "timer_reactivate" // [72]
				return false;

			case  73: // "DATA" // [73]
				return false;

			case  74: // "Label_1" // [74]
				return false;

			case  75: // "Label_2" // [75]
				return false;

			case  76: // "Select_color" // [76]
				return false;

			case  77: // "Directory_path" // [77]
				return false;

			case  78: // "Same_for_subdir" // [78]
				return false;

			case  79: // "Paintbox_color" // [79]
				return false;

			case  80: // "Button_ok" // [80]
				return false;

			case  81: // "Remove_spec" // [81]
				return false;

			case  82: // "Button_close" // [82]
				return false;

			case  83: // "Web_colors" // [83]
				return false;

			case  84: // "DATA" // [84]
				return false;

			default:
				return false;
			}
			return true;
		}


		/// <summary>
		/// Typed view of the base class's write target. The getter throws InvalidCastException if
		/// write holds something other than a C_Set_dir_color.
		/// </summary>
		public new C_Set_dir_color Write
		{
			get
			{
				return (C_Set_dir_color)write;
			}
			set
			{
				write = value;
			}
		}

		/// <summary>
		/// Standard factory. It returns the hard link, and that reference is the one callers hold
		/// onto.
		/// </summary>
		public static new Ref_obj New()
		{
			C_Set_dir_color Result = new C_Set_dir_color();
			// Hard link is created with kind 0. New_nofields uses kind 2 for its hard link
			// instead.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			// A normal instance writes to itself. Only the placeholder redirects its writes
			// elsewhere.
			Result.Write = Result;
			// The methods object gets the object from the weak link, not the hard one.
			Result.Do.This_obj = Result.weak_link.Obj;
			// Plain values are set first, and then the fields that need other objects. The second
			// step reads the placeholder instances of other classes, so each of those classes must
			// have been initialised before New is called.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Gives every scalar and string field its starting value. Most start at zero, false or an
		/// empty string; the exceptions are marked below.
		/// </summary>
		public static void Do_init_fields_simple(C_Set_dir_color Result)
		{
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_in_construct = false;
			Result.F_local_window_handle = 0;
			Result.F_local_caption = "";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = 0;
			Result.F_Custom_background = 0;
			Result.F_want_width = 0D;
			Result.F_want_height = 0D;
			Result.F_min_w = 0D;
			Result.F_min_h = 0D;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = 0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = "";
			Result.F_r_vertical_wheel = 0D;
			Result.F_count_sel_change = 0;
			Result.F_any_change_handling = false;
			Result.F_level_event = 0;
			Result.F_level_inc_on_event_kind = 0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = 0;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			// Starts true, unlike the other flags.
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0;
			// Opaque code string passed to the framework as it is. Its length and characters must
			// be kept exactly.
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = 0;
			Result.F_Alias_current_event = "";
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = 0;
			Result.F_in_process_count = 0;
			Result.F_Ready = false;
			Result.F_Answer = "";
			Result.F_total_adj = 0;
			Result.F_anchoring = 0;
			// Starts true.
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = "";
			// Starts true.
			Result.F_Center = true;
			Result.F_Hint = "";
		}

		/// <summary>
		/// Collections start empty. Each object reference starts at the matching class's
		/// placeholder rather than null, so reads through these fields never meet a null reference.
		/// The two structure fields get fresh instances of their own.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Set_dir_color Result)
		{
			Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns = new DynAInt();
			Result.F_aliases = new DynAStr();
			Result.F_aligns = new DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds = new DynAByte();
			Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			Result.F_Ask_size = C_Geometry.St_point.New();
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
			Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Select_color = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Directory_path = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Same_for_subdir = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Paintbox_color = C_Paintbox.NoneObj_C_Paintbox.hard_link;
			Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Remove_spec = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_close = C_Button.NoneObj_C_Button.hard_link;
			// Starts empty here. The list is filled only by code outside this class.
			Result.F_Web_colors = new DynAInt();
		}

		/// <summary>
		/// Builds an object without initialising its fields, leaving them null or zero. It is used
		/// only for the placeholder and dummy instances.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Set_dir_color Result = new C_Set_dir_color();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Same as New, then records the owner on the new object.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// Must run once, before any New call on a class whose field initialisation reads
		/// NoneObj_C_Set_dir_color.
		/// </summary>
		public static void    init_class_C_Set_dir_color()
		{
			NoneObj_C_Set_dir_color = (C_Set_dir_color)New_nofields().Obj;
			// A count of -1 marks the placeholder's hard link, setting it apart from the links of
			// ordinary objects.
			NoneObj_C_Set_dir_color.hard_link.Count = -1;
			NoneObj_C_Set_dir_color.Is_NONE_object = true;
			DummyObj_C_Set_dir_color = (C_Set_dir_color)New_nofields().Obj;
			// Redirects writes: assignments made through NoneObj.Write go to the dummy, so the
			// shared placeholder itself is never modified that way.
			NoneObj_C_Set_dir_color.write = DummyObj_C_Set_dir_color;
			// Replaces the methods object that the constructor installed. Both the placeholder and
			// the dummy get the placeholder method set.
			NoneObj_C_Set_dir_color.DO    = new Noneclass_C_Set_dir_color(NoneObj_C_Set_dir_color);
			DummyObj_C_Set_dir_color.DO   = new Noneclass_C_Set_dir_color(DummyObj_C_Set_dir_color);
		}

		public override AL4_object NONE_base_obj()
		{
			// Returns the base class's placeholder, not this class's own.
			return (C_Dialog_common)C_Dialog_common.NoneObj_C_Dialog_common;
		}

		public override Ref_obj  NONE_obj_instance()
		{
			return (Ref_obj)NoneObj_C_Set_dir_color.hard_link;
		}

		/// <summary>
		/// Typed view of DO. The cast throws if DO is not a Methods_C_Set_dir_color.
		/// </summary>
		public new Methods_C_Set_dir_color Do
		{
			get
			{
				return (Methods_C_Set_dir_color)DO;
			}
		}

		public C_Set_dir_color()
		{
			// Every instance starts with the normal method set. init_class_C_Set_dir_color later
			// swaps it out on the placeholder and the dummy.
			DO = new Methods_C_Set_dir_color(this);
		}


		public AL4.Ref_obj F_Label_1; // Used internally for feature Label_1
		public AL4.Ref_obj F_Label_2; // Used internally for feature Label_2
		public AL4.Ref_obj F_Select_color; // Used internally for feature Select_color
		public AL4.Ref_obj F_Directory_path; // Used internally for feature Directory_path
		public AL4.Ref_obj F_Same_for_subdir; // Used internally for feature Same_for_subdir
		public AL4.Ref_obj F_Paintbox_color; // Used internally for feature Paintbox_color
		public AL4.Ref_obj F_Button_ok; // Used internally for feature Button_ok
		public AL4.Ref_obj F_Remove_spec; // Used internally for feature Remove_spec
		public AL4.Ref_obj F_Button_close; // Used internally for feature Button_close
		/// <summary>
		/// List of int values, one per entry. It starts empty, and its length is what index 83
		/// reports for What 4.
		/// </summary>
		public AL4.DynAInt F_Web_colors; // Used internally for feature Web_colors

		/// <summary>
		/// Shared by all instances because it is static. It holds a single empty string, so
		/// DATA.Count is 1.
		/// </summary>
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] { "" }); // Reference to constant named "DATA"
	}; // class C_Set_dir_color
}  // namespace EvviTor
