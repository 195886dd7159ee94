/*
 * Defines a form class, C_Copy_details, which extends C_Form_common with references to a paint
 * table, buttons, a timer, an edit box, labels, paintboxes, a C_Copy_move and a
 * C_Copy_move.St_copy_move_op value. All 85 of its fields, inherited and declared here, are
 * exposed through index-based RTTI methods that report names and type information, read strings
 * and write booleans, integers, reals and strings. Instances come from New, which wires the hard
 * and weak links and the Do methods object, then fills value fields before object fields, using
 * other classes' NONE objects as placeholders. init_class_C_Copy_details builds this class's own
 * NONE and Dummy sentinels. Two static helpers do not touch form state: M_get_info_path renders
 * one of four display rows of a split path, and M_Like_str with M_fast_like_asterisk matches a
 * string against a pattern in which ? stands for one symbol and * for any run.
 */
using AL4;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace EvviTor
{
  public class C_Copy_details : C_Form_common
  {
    /// <summary>
    /// Assigned once, in the static constructor, before any instance exists.
    /// </summary>
    public static Int32 First_localize_item_C_Copy_details;
    /// <summary>
    /// Sentinel built by init_class_C_Copy_details through New_nofields. Its hard link count is set
    /// to -1, Is_NONE_object is set to true, and its write target is redirected to
    /// DummyObj_C_Copy_details.
    /// </summary>
    public static C_Copy_details NoneObj_C_Copy_details;
    /// <summary>
    /// Second sentinel, also built without field initialisation. NoneObj_C_Copy_details.write
    /// points here, so Write read on the NONE object returns this instance instead of the NONE
    /// object itself.
    /// </summary>
    public static C_Copy_details DummyObj_C_Copy_details;
    /// <summary>
    /// F_List through F_Paintbox_1 correspond to RTTI indexes 72 to 81, in declaration order. New
    /// fills them with the NONE objects of C_Paint_table, C_Button, C_Timer, C_Copy_move, C_Button,
    /// C_Edit, C_Label, C_Label, C_Paintbox and C_Paintbox. Every RTTI setter returns false for
    /// these indexes, so none of these fields can be written that way.
    /// </summary>
    public Ref_obj F_List;
    public Ref_obj F_Hide_b;
    public Ref_obj F_Timer_1;
    public Ref_obj F_Copy_move_;
    public Ref_obj F_Select;
    public Ref_obj F_Filter;
    public Ref_obj F_Info;
    public Ref_obj F_Label_filter;
    public Ref_obj F_P_Hints;
    public Ref_obj F_Paintbox_1;
    /// <summary>
    /// RTTI index 82, and the only field declared in this class that RTTI_object_set_bool can
    /// write; Do_init_fields_simple starts it at false.
    /// </summary>
    public bool F_was_paused;
    /// <summary>
    /// RTTI index 83. New gives it a fresh value from C_Copy_move.St_copy_move_op.New rather than a
    /// shared NONE object, so each instance built by New starts with a separate value.
    /// </summary>
    public Ref_obj F_q0;
    /// <summary>
    /// One static array shared by every instance, created by the static constructor with a single
    /// empty string. RTTI indexes 66, 71 and 84 all report the name DATA and take their element
    /// count from this same array.
    /// </summary>
    public static FixAStr DATA;
    /// <summary>
    /// Fixed type code for this class, reported through the RTTI interface.
    /// </summary>
    public override Int32 RTTI_object_type()
      { return 122; }
    /// <summary>
    /// Counts the indexes 0 to 84 used by every RTTI switch below. Indexes 72 to 84 name this
    /// class's own declarations, and the lower indexes name fields that this class does not
    /// declare. Adding or removing a field means changing this count and every switch together.
    /// </summary>
    public override Int32 RTTI_object_field_count()
      { return 85; }
    /// <summary>
    /// Maps an RTTI index to its field name. Any index outside 0 to 84 returns an empty string, and
    /// no valid index has an empty name, so an empty result marks an unknown index.
    /// </summary>
    public override String RTTI_object_field_name(Int32 index)
      { switch (index)
      { case   0: { return "Alias";
        }
      break; case  1: { return "Child";
        }
      break; case  2: { return "Handle";
        }
      break; case  3: { return "Screen_";
        }
      break; case  4: { return "in_construct";
        }
      break; case  5: { return "local_window_handle";
        }
      break; case  6: { return "local_caption";
        }
      break; case  7: { return "No_frame";
        }
      break; case  8: { return "No_borders";
        }
      break; case  9: { return "Custom_colors";
        }
      break; case  10: { return "Custom_foreground";
        }
      break; case  11: { return "Custom_background";
        }
      break; case  12: { return "local_form_bounds";
        }
      break; case  13: { return "want_width";
        }
      break; case  14: { return "want_height";
        }
      break; case  15: { return "min_w";
        }
      break; case  16: { return "min_h";
        }
      break; case  17: { return "local_monitors";
        }
      break; case  18: { return "sender_";
        }
      break; case  19: { return "local_form_visible";
        }
      break; case  20: { return "reason_closing";
        }
      break; case  21: { return "Do_not_close";
        }
      break; case  22: { return "is_closed";
        }
      break; case  23: { return "Closed";
        }
      break; case  24: { return "current_modal_dialog_";
        }
      break; case  25: { return "menu_alias";
        }
      break; case  26: { return "tracking_menu_sel";
        }
      break; case  27: { return "columns";
        }
      break; case  28: { return "aliases";
        }
      break; case  29: { return "aligns";
        }
      break; case  30: { return "Current_column";
        }
      break; case  31: { return "Default_button";
        }
      break; case  32: { return "Cancel_button";
        }
      break; case  33: { return "r_vertical_wheel";
        }
      break; case  34: { return "Key";
        }
      break; case  35: { return "count_sel_change";
        }
      break; case  36: { return "any_change_handling";
        }
      break; case  37: { return "level_event";
        }
      break; case  38: { return "level_inc_on_event_kind";
        }
      break; case  39: { return "need_any_change";
        }
      break; case  40: { return "suspended_count";
        }
      break; case  41: { return "any_change_while_suspended";
        }
      break; case  42: { return "adjust_horizontal_controls";
        }
      break; case  43: { return "grayable";
        }
      break; case  44: { return "can_hide";
        }
      break; case  45: { return "Can_stop_long_operation";
        }
      break; case  46: { return "In_long_operation";
        }
      break; case  47: { return "how_to_handle";
        }
      break; case  48: { return "Current_event";
        }
      break; case  49: { return "Alias_current_event";
        }
      break; case  50: { return "stack_senders";
        }
      break; case  51: { return "stack_kinds";
        }
      break; case  52: { return "queue_events";
        }
      break; case  53: { return "handling_events";
        }
      break; case  54: { return "loaded_bounds";
        }
      break; case  55: { return "local_form_state";
        }
      break; case  56: { return "in_process_count";
        }
      break; case  57: { return "parent_form_";
        }
      break; case  58: { return "Ready";
        }
      break; case  59: { return "Answer";
        }
      break; case  60: { return "total_adj";
        }
      break; case  61: { return "last_c";
        }
      break; case  62: { return "anchoring";
        }
      break; case  63: { return "Ask_size";
        }
      break; case  64: { return "Ask_app_name";
        }
      break; case  65: { return "Ask_caption";
        }
      break; case  66: { return "DATA";
        }
      break; case  67: { return "Hint";
        }
      break; case  68: { return "on_wh";
        }
      break; case  69: { return "reactivate";
        }
      break; case  70: { return "timer_reactivate";
        }
      break; case  71: { return "DATA";
        }
      break; case  72: { return "List";
        }
      break; case  73: { return "Hide_b";
        }
      break; case  74: { return "Timer_1";
        }
      break; case  75: { return "Copy_move_";
        }
      break; case  76: { return "Select";
        }
      break; case  77: { return "Filter";
        }
      break; case  78: { return "Info";
        }
      break; case  79: { return "Label_filter";
        }
      break; case  80: { return "P_Hints";
        }
      break; case  81: { return "Paintbox_1";
        }
      break; case  82: { return "was_paused";
        }
      break; case  83: { return "q0";
        }
      break; case  84: { return "DATA";
        }
      break; default: return ""; }
      }
    /// <summary>
    /// Returns one integer of type information about a field. What 0 gives a per-field type code.
    /// What 1 is 1 only for list-valued fields: Child, local_monitors, columns, aliases, aligns,
    /// grayable, can_hide, stack_senders, stack_kinds, queue_events, handling_events and the three
    /// DATA entries. What 2 is 1 only for the DATA entries. What 4 gives a list's current Count and
    /// 0 for any other field. An unknown index returns 0.
    /// </summary>
    public override Int32 RTTI_object_info_field(Int32 index, Int32 What)
      { switch (index)
      { case   0: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  1: { switch (What)
        { case 0: return 75;
          case 1: return 1;
          case 2: return 0;
          case 3: return 1;
          // What 4 reads the live Count, so the answer follows children as they are added or
          // removed. F_Child is created by Do_init_fields_not_simple, a step that objects made by
          // New_nofields skip.
          case 4: return F_Child.Count;}
          }
        break; case  2: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  3: { switch (What)
        { case 0: return 68;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  4: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  5: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  6: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  7: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  8: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  9: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  10: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  11: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  12: { switch (What)
        { case 0: return 263;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  13: { switch (What)
        { case 0: return 4;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  14: { switch (What)
        { case 0: return 4;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  15: { switch (What)
        { case 0: return 4;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  16: { switch (What)
        { case 0: return 4;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  17: { switch (What)
        { case 0: return 263;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_local_monitors.Count;}
          }
        break; case  18: { switch (What)
        { case 0: return 75;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  19: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  20: { switch (What)
        { case 0: return 231;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  21: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  22: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  23: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  24: { switch (What)
        { case 0: return 70;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  25: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  26: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  27: { switch (What)
        { case 0: return 3;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_columns.Count;}
          }
        break; case  28: { switch (What)
        { case 0: return 5;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_aliases.Count;}
          }
        break; case  29: { switch (What)
        { case 0: return 179;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_aligns.Count;}
          }
        break; case  30: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  31: { switch (What)
        { case 0: return 77;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  32: { switch (What)
        { case 0: return 77;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  33: { switch (What)
        { case 0: return 4;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  34: { switch (What)
        { case 0: return 240;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  35: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  36: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  37: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  38: { switch (What)
        { case 0: return 237;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  39: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  40: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  41: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  42: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  43: { switch (What)
        { case 0: return 75;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_grayable.Count;}
          }
        break; case  44: { switch (What)
        { case 0: return 75;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_can_hide.Count;}
          }
        break; case  45: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  46: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  47: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  48: { switch (What)
        { case 0: return 237;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  49: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  50: { switch (What)
        { case 0: return 75;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_stack_senders.Count;}
          }
        break; case  51: { switch (What)
        { case 0: return 237;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_stack_kinds.Count;}
          }
        break; case  52: { switch (What)
        { case 0: return 241;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_queue_events.Count;}
          }
        break; case  53: { switch (What)
        { case 0: return 241;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_handling_events.Count;}
          }
        break; case  54: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  55: { switch (What)
        { case 0: return 238;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  56: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  57: { switch (What)
        { case 0: return 70;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  58: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  59: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  60: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  61: { switch (What)
        { case 0: return 75;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  62: { switch (What)
        { case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  63: { switch (What)
        { case 0: return 262;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  64: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  65: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  66: { switch (What)
        { case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          // Gives the same answers as indexes 71 and 84. All three read the one static DATA array,
          // so What 4 reports its Count, which is 1 after the static constructor.
          case 4: return DATA.Count;}
          }
        break; case  67: { switch (What)
        { case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  68: { switch (What)
        { case 0: return 75;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  69: { switch (What)
        { case 0: return 75;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  70: { switch (What)
        { case 0: return 93;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  71: { switch (What)
        { case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;}
          }
        break; case  72: { switch (What)
        { case 0: return 88;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  73: { switch (What)
        { case 0: return 77;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  74: { switch (What)
        { case 0: return 93;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  75: { switch (What)
        { case 0: return 19;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  76: { switch (What)
        { case 0: return 77;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  77: { switch (What)
        { case 0: return 79;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  78: { switch (What)
        { case 0: return 76;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  79: { switch (What)
        { case 0: return 76;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  80: { switch (What)
        { case 0: return 85;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  81: { switch (What)
        { case 0: return 85;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;}
          }
        break; case  82: { switch (What)
        { case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  83: { switch (What)
        { case 0: return 190;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;}
          }
        break; case  84: { switch (What)
        { case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;}
          }
        break; default:return 0; }
        // Reached when a known index gets a What outside 0 to 4: the inner switch has no default,
        // so control falls to break.
        return 0;
        }
    /// <summary>
    /// Reads a string field by RTTI index. Only indexes 0, 6, 25, 30, 47, 49, 59, 65 and 67 hold
    /// strings. Every other index, DATA included, returns an empty string, so an empty result does
    /// not show whether the index names a string field. Index_in_array is not used.
    /// </summary>
    public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array)
      { switch (index)
      { case   0: { return F_Alias;
        }
      break; case  1: { return "";
        }
      break; case  2: { return "";
        }
      break; case  3: { return "";
        }
      break; case  4: { return "";
        }
      break; case  5: { return "";
        }
      break; case  6: { return F_local_caption;
        }
      break; case  7: { return "";
        }
      break; case  8: { return "";
        }
      break; case  9: { return "";
        }
      break; case  10: { return "";
        }
      break; case  11: { return "";
        }
      break; case  12: { return "";
        }
      break; case  13: { return "";
        }
      break; case  14: { return "";
        }
      break; case  15: { return "";
        }
      break; case  16: { return "";
        }
      break; case  17: { return "";
        }
      break; case  18: { return "";
        }
      break; case  19: { return "";
        }
      break; case  20: { return "";
        }
      break; case  21: { return "";
        }
      break; case  22: { return "";
        }
      break; case  23: { return "";
        }
      break; case  24: { return "";
        }
      break; case  25: { return F_menu_alias;
        }
      break; case  26: { return "";
        }
      break; case  27: { return "";
        }
      break; case  28: { return "";
        }
      break; case  29: { return "";
        }
      break; case  30: { return F_Current_column;
        }
      break; case  31: { return "";
        }
      break; case  32: { return "";
        }
      break; case  33: { return "";
        }
      break; case  34: { return "";
        }
      break; case  35: { return "";
        }
      break; case  36: { return "";
        }
      break; case  37: { return "";
        }
      break; case  38: { return "";
        }
      break; case  39: { return "";
        }
      break; case  40: { return "";
        }
      break; case  41: { return "";
        }
      break; case  42: { return "";
        }
      break; case  43: { return "";
        }
      break; case  44: { return "";
        }
      break; case  45: { return "";
        }
      break; case  46: { return "";
        }
      break; case  47: { return F_how_to_handle;
        }
      break; case  48: { return "";
        }
      break; case  49: { return F_Alias_current_event;
        }
      break; case  50: { return "";
        }
      break; case  51: { return "";
        }
      break; case  52: { return "";
        }
      break; case  53: { return "";
        }
      break; case  54: { return "";
        }
      break; case  55: { return "";
        }
      break; case  56: { return "";
        }
      break; case  57: { return "";
        }
      break; case  58: { return "";
        }
      break; case  59: { return F_Answer;
        }
      break; case  60: { return "";
        }
      break; case  61: { return "";
        }
      break; case  62: { return "";
        }
      break; case  63: { return "";
        }
      break; case  64: { return "";
        }
      break; case  65: { return F_Ask_caption;
        }
      break; case  66: { return "";
        }
      break; case  67: { return F_Hint;
        }
      break; case  68: { return "";
        }
      break; case  69: { return "";
        }
      break; case  70: { return "";
        }
      break; case  71: { return "";
        }
      break; case  72: { return "";
        }
      break; case  73: { return "";
        }
      break; case  74: { return "";
        }
      break; case  75: { return "";
        }
      break; case  76: { return "";
        }
      break; case  77: { return "";
        }
      break; case  78: { return "";
        }
      break; case  79: { return "";
        }
      break; case  80: { return "";
        }
      break; case  81: { return "";
        }
      break; case  82: { return "";
        }
      break; case  83: { return "";
        }
      break; case  84: { return "";
        }
      break; default: return "";}
      }
    /// <summary>
    /// Writes a boolean field by RTTI index and returns true only for 4, 7, 8, 9, 19, 21, 22, 23,
    /// 26, 36, 39, 41, 42, 45, 54, 58, 64 and 82. Any other index stores nothing and returns false;
    /// this includes aligns, whose elements are booleans but which is a list. Index_in_array is not
    /// used.
    /// </summary>
    public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array)
      { switch (index)
      { case   0: { return false;
        }
      break; case  1: { return false;
        }
      break; case  2: { return false;
        }
      break; case  3: { return false;
        }
      break; case  4: { F_in_construct = Value;
return true;
        }
      break; case  5: { return false;
        }
      break; case  6: { return false;
        }
      break; case  7: { F_No_frame = Value;
return true;
        }
      break; case  8: { F_No_borders = Value;
return true;
        }
      break; case  9: { F_Custom_colors = Value;
return true;
        }
      break; case  10: { return false;
        }
      break; case  11: { return false;
        }
      break; case  12: { return false;
        }
      break; case  13: { return false;
        }
      break; case  14: { return false;
        }
      break; case  15: { return false;
        }
      break; case  16: { return false;
        }
      break; case  17: { return false;
        }
      break; case  18: { return false;
        }
      break; case  19: { F_local_form_visible = Value;
return true;
        }
      break; case  20: { return false;
        }
      break; case  21: { F_Do_not_close = Value;
return true;
        }
      break; case  22: { F_is_closed = Value;
return true;
        }
      break; case  23: { F_Closed = Value;
return true;
        }
      break; case  24: { return false;
        }
      break; case  25: { return false;
        }
      break; case  26: { F_tracking_menu_sel = Value;
return true;
        }
      break; case  27: { return false;
        }
      break; case  28: { return false;
        }
      break; case  29: { return false;
        }
      break; case  30: { return false;
        }
      break; case  31: { return false;
        }
      break; case  32: { return false;
        }
      break; case  33: { return false;
        }
      break; case  34: { return false;
        }
      break; case  35: { return false;
        }
      break; case  36: { F_any_change_handling = Value;
return true;
        }
      break; case  37: { return false;
        }
      break; case  38: { return false;
        }
      break; case  39: { F_need_any_change = Value;
return true;
        }
      break; case  40: { return false;
        }
      break; case  41: { F_any_change_while_suspended = Value;
return true;
        }
      break; case  42: { F_adjust_horizontal_controls = Value;
return true;
        }
      break; case  43: { return false;
        }
      break; case  44: { return false;
        }
      break; case  45: { F_Can_stop_long_operation = Value;
return true;
        }
      break; case  46: { return false;
        }
      break; case  47: { return false;
        }
      break; case  48: { return false;
        }
      break; case  49: { return false;
        }
      break; case  50: { return false;
        }
      break; case  51: { return false;
        }
      break; case  52: { return false;
        }
      break; case  53: { return false;
        }
      break; case  54: { F_loaded_bounds = Value;
return true;
        }
      break; case  55: { return false;
        }
      break; case  56: { return false;
        }
      break; case  57: { return false;
        }
      break; case  58: { F_Ready = Value;
return true;
        }
      break; case  59: { return false;
        }
      break; case  60: { return false;
        }
      break; case  61: { return false;
        }
      break; case  62: { return false;
        }
      break; case  63: { return false;
        }
      break; case  64: { F_Ask_app_name = Value;
return true;
        }
      break; case  65: { return false;
        }
      break; case  66: { return false;
        }
      break; case  67: { return false;
        }
      break; case  68: { return false;
        }
      break; case  69: { return false;
        }
      break; case  70: { return false;
        }
      break; case  71: { return false;
        }
      break; case  72: { return false;
        }
      break; case  73: { return false;
        }
      break; case  74: { return false;
        }
      break; case  75: { return false;
        }
      break; case  76: { return false;
        }
      break; case  77: { return false;
        }
      break; case  78: { return false;
        }
      break; case  79: { return false;
        }
      break; case  80: { return false;
        }
      break; case  81: { return false;
        }
      break; case  82: { F_was_paused = Value;
return true;
        }
      break; case  83: { return false;
        }
      break; case  84: { return false;
        }
      break; default: return false;}
      }
    /// <summary>
    /// Writes an integer field by RTTI index. The accepted indexes are 2, 5, 10, 11, 20, 35, 37,
    /// 38, 40, 46, 48, 55, 56, 60 and 62; any other index returns false without storing.
    /// Index_in_array is not used.
    /// </summary>
    public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array)
      { switch (index)
      { case   0: { return false;
        }
      break; case  1: { return false;
        }
      break; case  2: { F_Handle = Value;
return true;
        }
      break; case  3: { return false;
        }
      break; case  4: { return false;
        }
      break; case  5: { F_local_window_handle = Value;
return true;
        }
      break; case  6: { return false;
        }
      break; case  7: { return false;
        }
      break; case  8: { return false;
        }
      break; case  9: { return false;
        }
      break; case  10: { F_Custom_foreground = Value;
return true;
        }
      break; case  11: { F_Custom_background = Value;
return true;
        }
      break; case  12: { return false;
        }
      break; case  13: { return false;
        }
      break; case  14: { return false;
        }
      break; case  15: { return false;
        }
      break; case  16: { return false;
        }
      break; case  17: { return false;
        }
      break; case  18: { return false;
        }
      break; case  19: { return false;
        }
      // reason_closing is a Byte, so the Int64 is narrowed. In an unchecked context only the low 8
      // bits survive, so 300 would be stored as 44.
      break; case  20: { F_reason_closing = (Byte)Value;
return true;
        }
      break; case  21: { return false;
        }
      break; case  22: { return false;
        }
      break; case  23: { return false;
        }
      break; case  24: { return false;
        }
      break; case  25: { return false;
        }
      break; case  26: { return false;
        }
      break; case  27: { return false;
        }
      break; case  28: { return false;
        }
      break; case  29: { return false;
        }
      break; case  30: { return false;
        }
      break; case  31: { return false;
        }
      break; case  32: { return false;
        }
      break; case  33: { return false;
        }
      break; case  34: { return false;
        }
      break; case  35: { F_count_sel_change = Value;
return true;
        }
      break; case  36: { return false;
        }
      break; case  37: { F_level_event = Value;
return true;
        }
      // level_inc_on_event_kind is narrowed to Byte in the same way, as are Current_event at 48
      // and local_form_state at 55.
      break; case  38: { F_level_inc_on_event_kind = (Byte)Value;
return true;
        }
      break; case  39: { return false;
        }
      break; case  40: { F_suspended_count = Value;
return true;
        }
      break; case  41: { return false;
        }
      break; case  42: { return false;
        }
      break; case  43: { return false;
        }
      break; case  44: { return false;
        }
      break; case  45: { return false;
        }
      break; case  46: { F_In_long_operation = Value;
return true;
        }
      break; case  47: { return false;
        }
      break; case  48: { F_Current_event = (Byte)Value;
return true;
        }
      break; case  49: { return false;
        }
      break; case  50: { return false;
        }
      break; case  51: { return false;
        }
      break; case  52: { return false;
        }
      break; case  53: { return false;
        }
      break; case  54: { return false;
        }
      break; case  55: { F_local_form_state = (Byte)Value;
return true;
        }
      break; case  56: { F_in_process_count = Value;
return true;
        }
      break; case  57: { return false;
        }
      break; case  58: { return false;
        }
      break; case  59: { return false;
        }
      break; case  60: { F_total_adj = Value;
return true;
        }
      break; case  61: { return false;
        }
      break; case  62: { F_anchoring = Value;
return true;
        }
      break; case  63: { return false;
        }
      break; case  64: { return false;
        }
      break; case  65: { return false;
        }
      break; case  66: { return false;
        }
      break; case  67: { return false;
        }
      break; case  68: { return false;
        }
      break; case  69: { return false;
        }
      break; case  70: { return false;
        }
      break; case  71: { return false;
        }
      break; case  72: { return false;
        }
      break; case  73: { return false;
        }
      break; case  74: { return false;
        }
      break; case  75: { return false;
        }
      break; case  76: { return false;
        }
      break; case  77: { return false;
        }
      break; case  78: { return false;
        }
      break; case  79: { return false;
        }
      break; case  80: { return false;
        }
      break; case  81: { return false;
        }
      break; case  82: { return false;
        }
      break; case  83: { return false;
        }
      break; case  84: { return false;
        }
      break; default: return false;}
      }
    /// <summary>
    /// Writes a Double field by RTTI index. Only want_width, want_height, min_w and min_h (13 to
    /// 16) and r_vertical_wheel (33) accept a value; every other index returns false without
    /// storing. Index_in_array is not used.
    /// </summary>
    public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
      { switch (index)
      { case   0: { return false;
        }
      break; case  1: { return false;
        }
      break; case  2: { return false;
        }
      break; case  3: { return false;
        }
      break; case  4: { return false;
        }
      break; case  5: { return false;
        }
      break; case  6: { return false;
        }
      break; case  7: { return false;
        }
      break; case  8: { return false;
        }
      break; case  9: { return false;
        }
      break; case  10: { return false;
        }
      break; case  11: { return false;
        }
      break; case  12: { return false;
        }
      break; case  13: { F_want_width = Value;
return true;
        }
      break; case  14: { F_want_height = Value;
return true;
        }
      break; case  15: { F_min_w = Value;
return true;
        }
      break; case  16: { F_min_h = Value;
return true;
        }
      break; case  17: { return false;
        }
      break; case  18: { return false;
        }
      break; case  19: { return false;
        }
      break; case  20: { return false;
        }
      break; case  21: { return false;
        }
      break; case  22: { return false;
        }
      break; case  23: { return false;
        }
      break; case  24: { return false;
        }
      break; case  25: { return false;
        }
      break; case  26: { return false;
        }
      break; case  27: { return false;
        }
      break; case  28: { return false;
        }
      break; case  29: { return false;
        }
      break; case  30: { return false;
        }
      break; case  31: { return false;
        }
      break; case  32: { return false;
        }
      break; case  33: { F_r_vertical_wheel = Value;
return true;
        }
      break; case  34: { return false;
        }
      break; case  35: { return false;
        }
      break; case  36: { return false;
        }
      break; case  37: { return false;
        }
      break; case  38: { return false;
        }
      break; case  39: { return false;
        }
      break; case  40: { return false;
        }
      break; case  41: { return false;
        }
      break; case  42: { return false;
        }
      break; case  43: { return false;
        }
      break; case  44: { return false;
        }
      break; case  45: { return false;
        }
      break; case  46: { return false;
        }
      break; case  47: { return false;
        }
      break; case  48: { return false;
        }
      break; case  49: { return false;
        }
      break; case  50: { return false;
        }
      break; case  51: { return false;
        }
      break; case  52: { return false;
        }
      break; case  53: { return false;
        }
      break; case  54: { return false;
        }
      break; case  55: { return false;
        }
      break; case  56: { return false;
        }
      break; case  57: { return false;
        }
      break; case  58: { return false;
        }
      break; case  59: { return false;
        }
      break; case  60: { return false;
        }
      break; case  61: { return false;
        }
      break; case  62: { return false;
        }
      break; case  63: { return false;
        }
      break; case  64: { return false;
        }
      break; case  65: { return false;
        }
      break; case  66: { return false;
        }
      break; case  67: { return false;
        }
      break; case  68: { return false;
        }
      break; case  69: { return false;
        }
      break; case  70: { return false;
        }
      break; case  71: { return false;
        }
      break; case  72: { return false;
        }
      break; case  73: { return false;
        }
      break; case  74: { return false;
        }
      break; case  75: { return false;
        }
      break; case  76: { return false;
        }
      break; case  77: { return false;
        }
      break; case  78: { return false;
        }
      break; case  79: { return false;
        }
      break; case  80: { return false;
        }
      break; case  81: { return false;
        }
      break; case  82: { return false;
        }
      break; case  83: { return false;
        }
      break; case  84: { return false;
        }
      break; default: return false;}
      }
    /// <summary>
    /// Returns true after storing a string field, false for any other index.
    /// </summary>
    public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array)
      { switch (index)
      { case   0: { F_Alias = Value; return true;
        }
        break; case  1: { return false;
        }
        break; case  2: { return false;
        }
        break; case  3: { return false;
        }
        break; case  4: { return false;
        }
        break; case  5: { return false;
        }
        // The indexes this method accepts are the ones RTTI_object_get_string reads: 0, 6, 25, 30,
        // 47, 49, 59, 65 and 67. A value written here therefore reads back unchanged there.
        break; case  6: { F_local_caption = Value; return true;
        }
        break; case  7: { return false;
        }
        break; case  8: { return false;
        }
        break; case  9: { return false;
        }
        break; case  10: { return false;
        }
        break; case  11: { return false;
        }
        break; case  12: { return false;
        }
        break; case  13: { return false;
        }
        break; case  14: { return false;
        }
        break; case  15: { return false;
        }
        break; case  16: { return false;
        }
        break; case  17: { return false;
        }
        break; case  18: { return false;
        }
        break; case  19: { return false;
        }
        break; case  20: { return false;
        }
        break; case  21: { return false;
        }
        break; case  22: { return false;
        }
        break; case  23: { return false;
        }
        break; case  24: { return false;
        }
        break; case  25: { F_menu_alias = Value; return true;
        }
        break; case  26: { return false;
        }
        break; case  27: { return false;
        }
        break; case  28: { return false;
        }
        break; case  29: { return false;
        }
        break; case  30: { F_Current_column = Value; return true;
        }
        break; case  31: { return false;
        }
        break; case  32: { return false;
        }
        break; case  33: { return false;
        }
        break; case  34: { return false;
        }
        break; case  35: { return false;
        }
        break; case  36: { return false;
        }
        break; case  37: { return false;
        }
        break; case  38: { return false;
        }
        break; case  39: { return false;
        }
        break; case  40: { return false;
        }
        break; case  41: { return false;
        }
        break; case  42: { return false;
        }
        break; case  43: { return false;
        }
        break; case  44: { return false;
        }
        break; case  45: { return false;
        }
        break; case  46: { return false;
        }
        break; case  47: { F_how_to_handle = Value; return true;
        }
        break; case  48: { return false;
        }
        break; case  49: { F_Alias_current_event = Value; return true;
        }
        break; case  50: { return false;
        }
        break; case  51: { return false;
        }
        break; case  52: { return false;
        }
        break; case  53: { return false;
        }
        break; case  54: { return false;
        }
        break; case  55: { return false;
        }
        break; case  56: { return false;
        }
        break; case  57: { return false;
        }
        break; case  58: { return false;
        }
        break; case  59: { F_Answer = Value; return true;
        }
        break; case  60: { return false;
        }
        break; case  61: { return false;
        }
        break; case  62: { return false;
        }
        break; case  63: { return false;
        }
        break; case  64: { return false;
        }
        break; case  65: { F_Ask_caption = Value; return true;
        }
        break; case  66: { return false;
        }
        break; case  67: { F_Hint = Value; return true;
        }
        break; case  68: { return false;
        }
        break; case  69: { return false;
        }
        break; case  70: { return false;
        }
        break; case  71: { return false;
        }
        break; case  72: { return false;
        }
        break; case  73: { return false;
        }
        break; case  74: { return false;
        }
        break; case  75: { return false;
        }
        break; case  76: { return false;
        }
        break; case  77: { return false;
        }
        break; case  78: { return false;
        }
        break; case  79: { return false;
        }
        break; case  80: { return false;
        }
        break; case  81: { return false;
        }
        break; case  82: { return false;
        }
        break; case  83: { return false;
        }
        break; case  84: { return false;
        }
        // The switch has no default, so an index outside 0 to 84 leaves it and reaches the final
        // return false.
        break; }
        return false;}
    /// <summary>
    /// Hides the base Write with a typed view of the shared write field. It returns the object
    /// itself for instances made by New or New_nofields, and DummyObj_C_Copy_details when read on
    /// NoneObj_C_Copy_details. The cast throws InvalidCastException if write holds an object of an
    /// unrelated class.
    /// </summary>
    public new C_Copy_details Write
      { get
      { return (C_Copy_details)(this.write); }
      set
      { write = value; }}
    /// <summary>
    /// Builds a fully initialised instance and returns its hard link rather than the object.
    /// </summary>
    public static Ref_obj New()
      { var result = new C_Copy_details();
        // Both links must exist before Do.This_obj is set below, because This_obj is taken from
        // the weak link's object.
        result.hard_link = new Ref_obj(result, 0);
        result.weak_link = new Ref_obj(result, 1);
        // Points write at the object itself; only the NONE sentinel has write redirected
        // elsewhere.
        result.Write = result;
        // Do is the Methods_C_Copy_details that the constructor stored in DO. It is given the weak
        // link's object, not the hard link.
        result.Do.This_obj = result.weak_link.Obj;
        // Value fields are set first and object fields second. Both calls must finish before the
        // hard link is returned, so that callers never see a list or object field left null.
        Do_init_fields_simple(result);
        Do_init_fields_not_simple(result);
        return result.hard_link; }
    /// <summary>
    /// Sets the inherited value and string fields, and was_paused, to their starting values:
    /// strings empty, numbers zero and booleans false. The exceptions are Can_stop_long_operation
    /// and Ask_app_name, which start true, and how_to_handle, which starts as a fixed string.
    /// New_nofields skips this step.
    /// </summary>
    public static void Do_init_fields_simple(C_Copy_details Result)
      { Result.F_Alias = ""; Result.F_Handle = ((Int64)0); Result.F_in_construct = ((Boolean)false);
        Result.F_local_window_handle = ((Int64)0); Result.F_local_caption = ""; Result.F_No_frame =
        ((Boolean)false); Result.F_No_borders = ((Boolean)false); Result.F_Custom_colors = ((Boolean)
        false); Result.F_Custom_foreground = ((Int64)0); Result.F_Custom_background = ((Int64)0);
        // These are the same size fields that RTTI_object_set_real writes at indexes 13 to 16, and
        // all start at 0.0.
        Result.F_want_width = (0.0); Result.F_want_height = (0.0); Result.F_min_w = (0.0);
        Result.F_min_h = (0.0); Result.F_local_form_visible = ((Boolean)false); Result.F_reason_closing =
        ((Byte)0); Result.F_Do_not_close = ((Boolean)false); Result.F_is_closed = ((
        Boolean)false); Result.F_Closed = ((Boolean)false); Result.F_menu_alias =
        ""; Result.F_tracking_menu_sel = ((Boolean)false); Result.F_Current_column = ""; Result.F_r_vertical_wheel =
        (0.0); Result.F_count_sel_change = ((Int64)0); Result.F_any_change_handling =
        ((Boolean)false); Result.F_level_event = ((Int64)0); Result.F_level_inc_on_event_kind = ((Byte)
        0); Result.F_need_any_change = ((Boolean)false); Result.F_suspended_count = ((
        Int64)0); Result.F_any_change_while_suspended = ((Boolean)false); Result.F_adjust_horizontal_controls =
        ((Boolean)false); Result.F_Can_stop_long_operation = ((Boolean)true); Result.F_In_long_operation =
        ((Int64)0); Result.F_how_to_handle = ((String)"kiiqiqqqqqssssskkkqkkiiiqqk");
        // Current_event, Alias_current_event and local_form_state start cleared here. The RTTI
        // setters can later change them at indexes 48, 49 and 55.
        Result.F_Current_event = ((Byte)0); Result.F_Alias_current_event = "";
        Result.F_loaded_bounds = ((Boolean)false); Result.F_local_form_state = ((Byte)
        0); Result.F_in_process_count = ((Int64)0); Result.F_Ready = ((Boolean)
        false); Result.F_Answer = ""; Result.F_total_adj = ((Int64)0); Result.F_anchoring =
        ((Int64)0); Result.F_Ask_app_name = ((Boolean)true); Result.F_Ask_caption = "";
        Result.F_Hint = ""; Result.F_was_paused = ((Boolean)false); }
    /// <summary>
    /// Gives each list and object field its starting value. Lists get new empty Dyn containers,
    /// with object lists built around a NONE hard link. Single references get the matching class's
    /// NONE hard link. The rect, point, key-info and q0 records get fresh instances from their New
    /// methods. If another class's NoneObj field is still null when this runs, reading its
    /// hard_link throws NullReferenceException, so those classes must be initialised before New is
    /// called.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Copy_details Result)
      { Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link); Result.F_Screen_ =
        C_Screen.NoneObj_C_Screen.hard_link; Result.F_local_form_bounds = C_Geometry.St_rect.New();
        Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.
        hard_link); Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link; Result.F_current_modal_dialog_ =
        C_Form.NoneObj_C_Form.hard_link; Result.F_columns = new DynAInt();
        Result.F_aliases = new DynAStr(); Result.F_aligns = new DynABool(); Result.F_Default_button =
        C_Button.NoneObj_C_Button.hard_link; Result.F_Cancel_button = C_Button.NoneObj_C_Button.
        hard_link; Result.F_Key = C_Form.St_key_info.New(); Result.F_grayable = new DynAObjHard(
        C_Control.NoneObj_C_Control.hard_link); Result.F_can_hide = new DynAObjHard(
        C_Control.NoneObj_C_Control.hard_link); Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_stack_kinds = new DynAByte(); Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.
        hard_link); Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.
        hard_link); Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link; Result.F_last_c =
        C_Control.NoneObj_C_Control.hard_link; Result.F_Ask_size = C_Geometry.St_point.
        New(); Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link; Result.F_reactivate =
        C_Control.NoneObj_C_Control.hard_link; Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.
        hard_link; Result.F_List = C_Paint_table.NoneObj_C_Paint_table.hard_link; Result.F_Hide_b =
        C_Button.NoneObj_C_Button.hard_link; Result.F_Timer_1 = C_Timer.NoneObj_C_Timer.
        hard_link; Result.F_Copy_move_ = C_Copy_move.NoneObj_C_Copy_move.hard_link;
        Result.F_Select = C_Button.NoneObj_C_Button.hard_link; Result.F_Filter = C_Edit.
        NoneObj_C_Edit.hard_link; Result.F_Info = C_Label.NoneObj_C_Label.hard_link;
        Result.F_Label_filter = C_Label.NoneObj_C_Label.hard_link; Result.F_P_Hints =
        C_Paintbox.NoneObj_C_Paintbox.hard_link; Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.
        hard_link; Result.F_q0 = C_Copy_move.St_copy_move_op.New(); }
    /// <summary>
    /// Wires the links, write and Do as New does but runs neither field initialiser, so the Ref_obj
    /// fields declared in this class stay null. The hard link is created with 2 where New passes 0.
    /// init_class_C_Copy_details uses this method for both sentinels.
    /// </summary>
    public static Ref_obj New_nofields()
      { var result = new C_Copy_details(); result.hard_link = new Ref_obj(result, 2);
        result.weak_link = new Ref_obj(result, 1); result.Write = result; result.Do.
        This_obj = result.weak_link.Obj; return result.hard_link; }
    /// <summary>
    /// Creates the object through New, so all fields are initialised, then attaches it to owner
    /// through Owned_by before returning the hard link.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
      { Ref_obj C = C_Copy_details.New(); C.Obj.Owned_by(owner); return C; }
    /// <summary>
    /// Must run before anything reads NoneObj_C_Copy_details or DummyObj_C_Copy_details,
    /// NONE_obj_instance included.
    /// </summary>
    public static void init_class_C_Copy_details()
      { NoneObj_C_Copy_details = (C_Copy_details)New_nofields().Obj;
        // Only the NONE object gets the -1 count and the Is_NONE_object flag; the Dummy object
        // keeps the values New_nofields gave it.
        NoneObj_C_Copy_details.hard_link.Count = (-1);
        NoneObj_C_Copy_details.Is_NONE_object = true;
        DummyObj_C_Copy_details = (C_Copy_details)New_nofields().Obj;
        // Redirects the NONE object's write to the Dummy object, so assignments made through
        // NoneObj_C_Copy_details.Write land on the Dummy instance instead of the NONE object.
        NoneObj_C_Copy_details.write = DummyObj_C_Copy_details;
        // Both sentinels replace the Methods_C_Copy_details that the constructor installed with a
        // Noneclass_C_Copy_details wrapping the same object.
        NoneObj_C_Copy_details.DO = new Noneclass_C_Copy_details(NoneObj_C_Copy_details);
        DummyObj_C_Copy_details.DO = new Noneclass_C_Copy_details(DummyObj_C_Copy_details);
        }
    /// <summary>
    /// Returns the NONE object of the base class C_Form_common, not this class's own sentinel.
    /// </summary>
    public override AL4_object NONE_base_obj() { return C_Form_common.NoneObj_C_Form_common;
      }
    /// <summary>
    /// Returns the hard link of this class's NONE object. NoneObj_C_Copy_details is null until
    /// init_class_C_Copy_details has run, and reading hard_link before then throws
    /// NullReferenceException.
    /// </summary>
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Copy_details.
        hard_link; }
    /// <summary>
    /// Typed view of DO. The cast throws InvalidCastException if DO holds something that is neither
    /// Methods_C_Copy_details nor derived from it.
    /// </summary>
    public new Methods_C_Copy_details Do
      { get
      { return (Methods_C_Copy_details)this.DO; }}
    /// <summary>
    /// Installs DO before returning, so Do is usable as soon as New and New_nofields get the object
    /// back.
    /// </summary>
    public C_Copy_details() : base() { DO = new Methods_C_Copy_details(this);
        }
    /// <summary>
    /// Splits X_path at the separator from C_String_functions.M_Path_sep and returns one of four
    /// display rows, chosen by the remainder of X_i by 4 from AL4_system.Safe_rest. Consecutive X_i
    /// values therefore walk a path's rows, and X_i = 4 starts again at row 0. Rows 1 to 3 return
    /// an empty string when the path has too few parts to fill them.
    /// </summary>
    public static String M_get_info_path(Int64 X_i, String X_path)
      { var ins_a = ArrayAny.allocate_list_temps();
        var local_result = "";
        DynAStr local_lst = new DynAStr();
        try
        {
        // Empties the new list before the split fills it.
        local_lst.Delete_range(((Int64)0), ((Int64)Int32.MaxValue));
        // Fills local_lst with the parts between separators. The cases below read it by fixed
        // index.
        C_String_functions.M_Split(local_lst, X_path, C_String_functions.M_Path_sep());
        // Row 0 joins parts 0 and 1. Rows 1 and 2 show part 2 or part 3 with one or two indent
        // steps from M_Repeat. Row 3 uses three steps and joins every part from index 4 to Count -
        // 1. With / as the separator and parts A to F: row 0 is "A / B /", row 1 is "C /", row 2
        // is "D /" and row 3 is "E / F", each after its indent.
        switch ((Int32)(AL4_system.Safe_rest(X_i, 4)))
        { case 0: local_result = local_result + local_lst.get_str(0) + " " + C_String_functions.M_Path_sep() + " " +
            local_lst.get_str(1); if (local_lst.Count > 2) { local_result = local_result + " "
            + C_String_functions.M_Path_sep(); } break; case 1: if (local_lst.Count > 2)
          { local_result = local_result + C_String_functions.M_Repeat("  ", 1) + local_lst.get_str(2);
          // Count > 3 means row 2 will show a part, so this row ends with a separator. Each row
          // adds a separator only when a later row has something to show.
          if (local_lst.Count > 3) { local_result = local_result + " " + C_String_functions.M_Path_sep();
          } } break; case 2: if (local_lst.Count > 3) { local_result = local_result + C_String_functions.M_Repeat("  ", 2) +
            local_lst.get_str(3); if (local_lst.Count > 4) { local_result = local_result +
            " " + C_String_functions.M_Path_sep(); } } break; case 3: if (local_lst.Count >
            4) { local_result = local_result + C_String_functions.M_Repeat("  ", 3) + C_String_functions.M_Merge1(FixAStr.new_FixAStr(ins_a, local_lst, 4, local_lst.Count - 1), " " +
            C_String_functions.M_Path_sep() + " "); } break; default: break; }
        // The value is returned from inside try, so the finally still clears local_lst and
        // releases ins_a after the result has been built.
        return local_result; }
        finally { local_lst.Clear(); ArrayAny.release_temp_lists(ins_a); }
       }
    /// <summary>
    /// Matches the whole of X_S1 against the pattern X_S2, where ? matches any one symbol and *
    /// matches any run of symbols, including none. Other symbols must be equal as Single_symbol
    /// returns them. Matching starts at the first position of both strings.
    /// </summary>
    public static Boolean M_Like_str(String X_S1, String X_S2)
      { Boolean local_result = false;
        local_result = M_fast_like_asterisk(X_S1, X_S2, 0, 0); return local_result;
       }
    /// <summary>
    /// Matches X_S1 from X_Pos1 against X_S2 from X_Pos2, walking both together until a * needs
    /// backtracking by recursion. Example: "a1b2" against "a*b?" matches a, then meets * opposite 1
    /// and finds a later ?. Trying the rest from position 1 fails on 1 against b. Trying from
    /// position 2 succeeds: b, then ?, then the end of the pattern line up, so the result is true.
    /// </summary>
    public static Boolean M_fast_like_asterisk(String X_S1, String X_S2, Int64 X_Pos1, Int64 X_Pos2)
      { if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
        { throw new TooDeepRecursionException();
        }
        // The increment comes only after the depth check passes, so a call that throws there never
        // decrements. The finally below undoes this increment for every call that got past the
        // check.
        AL4_system.Recursion_counter++;
        Boolean local_result = false;
        var pos2 = ((Int64)0);
        var pos1 = ((Int64)0);
        var rest_start = ((Int64)0);
        var after_star = ((Int64)0);
        var more_stars = ((Boolean)false);
        var more_quests = ((Boolean)false);
        var next_start = ((Int64)0);
        try
        { pos2 = X_Pos2;
          // Each step consumes one symbol of X_S1. pos2 advances only on a literal or ? match; a *
          // hands control to the branch below, which always returns.
          for (pos1 = X_Pos1; pos1 < X_S1.Length; pos1++)
          { if (pos2 >= X_S2.Length) { return local_result; }
            // The equality test comes before the * test, so a * in the pattern that faces a * in
            // X_S1 is consumed as a literal match, not as a wildcard.
            if (AL4_system.Single_symbol(X_S2, ((Int32)pos2)).Equals(AL4_system.Single_symbol(X_S1, ((Int32)pos1))) ||
              "?".Equals(AL4_system.Single_symbol(X_S2, ((Int32)pos2)))) { pos2++; }
            else
            { if ("*".Equals(AL4_system.Single_symbol(X_S2, ((Int32)pos2))))
              { if (pos2 >= X_S2.Length - 1L) { local_result = true; return local_result;
                }
                // A trailing * was handled just above, so after_star always lies inside X_S2 here.
                rest_start = pos1; after_star = pos2 + 1L;
                // more_stars and more_quests record whether the last * or ? in X_S2 lies at or
                // after after_star. If neither does, the rest of the pattern is plain text.
                more_stars = C_String_functions.M_Find_last(X_S2, "*") >= after_star;
                more_quests = C_String_functions.M_Find_last(X_S2, "?") >= after_star;
                // With only plain text left, the star must absorb everything in X_S1 except its
                // last X_S2.Length - after_star symbols, so rest_start moves to that tail and one
                // substring comparison decides. Example: "report.txt" against "*.txt" gives
                // after_star 1 and a tail length of 4. rest_start becomes 10 - 4 = 6, and ".txt"
                // equals ".txt", so the result is true.
                if (!more_stars && !more_quests)
                { if (X_S1.Length - rest_start > X_S2.Length - after_star) { rest_start = X_S1.Length - (X_S2.Length -
                    after_star); } local_result = (AL4_system.CompareSubstrings(X_S1, X_S2, ((Int32)rest_start),
                    X_S1.Length - 1, ((Int32)after_star), X_S2.Length - 1) == 0); return local_result;
                }
                // The first try lets the star match nothing. If that fails, later start positions
                // are tried one by one.
                local_result = M_fast_like_asterisk(X_S1, X_S2, rest_start, after_star); if (local_result)
                { return local_result; }
                // The first try, just above, lets the star match nothing; this loop then tries
                // each later start in turn. The loop stops at X_S1.Length - 1, so each retry
                // leaves the recursive call at least one symbol of X_S1, and the first success
                // ends the search.
                for (next_start = rest_start + 1L; next_start < X_S1.Length; next_start++)
                { local_result = M_fast_like_asterisk(X_S1, X_S2, next_start, after_star);
                  if (local_result) { return local_result; } } }
              // Reached on a plain mismatch, where local_result is still false, and also after
              // every star retry has failed.
              return local_result;
            }
          }
          // X_S1 is used up. A match now needs the pattern to be used up too, or only * symbols
          // left, which the call on an empty string checks one at a time. For "ab" against "ab**",
          // pos2 is 2 here, and two nested calls step over both stars to reach the pattern end.
          if (pos2 == X_S2.Length)
          { local_result = true; return local_result; } if ("*".Equals(AL4_system.Single_symbol(X_S2, ((Int32)pos2))))
          { local_result = M_fast_like_asterisk("", X_S2, 0, pos2 + 1L); } return local_result;
        }
        catch (TooDeepRecursionException E)
        { AL4_system.Any_exception(E);
          // Nested calls rethrow, so each frame's finally decrements the counter as the exception
          // passes. The frame that sees a counter of 1, the outermost when the counter started at
          // 0, stops the exception and returns false after passing it to AL4_system.Any_exception.
          if (AL4_system.Recursion_counter > 1) { throw;
          }
          return false;
        }
        finally { AL4_system.Recursion_counter--;
        }
       }
    /// <summary>
    /// Runs once before the class is first used. It sets First_localize_item_C_Copy_details to 785
    /// and gives the shared DATA array its single empty element, which RTTI_object_info_field then
    /// reports as a Count of 1.
    /// </summary>
    static C_Copy_details()
      { First_localize_item_C_Copy_details = 785; DATA = new FixAStr(new String[] { ""});
      }
  }
}
