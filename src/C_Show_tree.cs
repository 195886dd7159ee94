/*
 * Defines a form class that holds control references (three paint boxes, a timer, a paint turtle,
 * a color commander), two lists of C_Tree_dir objects, selection counters, extents, a scale and
 * running totals, and exposes every field through index-based accessors. Every RTTI method uses
 * one numbering from 0 to 91: 0–71 reach fields of the base classes, and 72–91 reach this class's
 * own fields in declaration order. New links a fresh object to itself, then fills plain fields
 * before reference fields. init_class_C_Show_tree, and the same setup for each class named in
 * Do_init_fields_not_simple, must run before New so their None placeholders exist.
 */
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics.Eventing.Reader;
using AL4;
using static AL4.Cc;
using static AL4.Globals;
using static AL4.Links;
using static AL4.Check;
using static AL4.Fifo;
using static AL4.Link_events;
using static AL4.File_ascii_binary_or_directory;
using static AL4.File_utilities;
using static AL4.File_operations;
using static AL4.Virtual_file_system;
using static AL4.HTrace;
using static AL4.NewC;
using static AL4.Shell_commands;
using static AL4.Utilities_1;
using static AL4.DMem;
using static AL4.MakeC_libC;
using static AL4.Utilities_b;

namespace EvviTor
{
/// <summary>
/// Extends C_Form_common, and the base-class fields are read and written here through this.F_
/// names, so the RTTI tables list them before this class's own fields. The factories hand out the
/// hard_link Ref_obj, not the bare object; New_owned shows the object being reached through that
/// link's Obj.
/// </summary>
public class C_Show_tree : C_Form_common
{
    public static int First_localize_item_C_Show_tree = 496;
    /// <summary>
    /// Null until init_class_C_Show_tree runs, and NONE_obj_instance dereferences it, so calling
    /// that earlier throws NullReferenceException. It is built by New_nofields, so its own
    /// reference fields stay null and its doubles stay zero.
    /// </summary>
    public static C_Show_tree NoneObj_C_Show_tree;
    /// <summary>
    /// Also built by New_nofields. init_class makes it the target of the None object's write field,
    /// so Write read on the None object returns this dummy instead of the None object itself.
    /// </summary>
    public static C_Show_tree DummyObj_C_Show_tree;
    /// <summary>
    /// F_Box through F_Main_ are RTTI indices 72 to 77. New sets each to the hard link of a None
    /// object of its class (C_Paintbox, C_Timer, C_Paint_turtle, C_Paintbox, C_Paintbox,
    /// C_Color_commander), so after New they hold a reference rather than null. No RTTI setter
    /// accepts these indices, so they can only be replaced by direct assignment.
    /// </summary>
    public Ref_obj F_Box;
    public Ref_obj F_Timer;
    public Ref_obj F_Refresh;
    public Ref_obj F_Current_subdir;
    public Ref_obj F_Size_subdir;
    public Ref_obj F_Main_;
    /// <summary>
    /// Lists of C_Tree_dir objects, at RTTI indices 78 and 79, whose Count RTTI_object_info_field
    /// reports under What 4. Only New creates them. An object from New_nofields has both lists
    /// null, so that Count read throws NullReferenceException on it.
    /// </summary>
    public DynAObjHard F_All_trees;
    public DynAObjHard F_All_trees_d;
    /// <summary>
    /// Index 80. Do_init_fields_simple starts it at -1, while F_cur at index 81 starts at 0. Both
    /// can be changed through RTTI only with RTTI_object_set_int, which stores any long it is
    /// given.
    /// </summary>
    public long F_Current_tree;
    public long F_cur;
    /// <summary>
    /// Initialized here and again in Do_init_fields_simple, so even objects from New_nofields see
    /// an empty string rather than null. RTTI publishes it at index 82 as "current_subdir" and the
    /// next field at 83 as "size_subdir", so the names from RTTI_object_field_name differ from
    /// these C# identifiers.
    /// </summary>
    public string F_current_subdirectory_path = "";
    public string F_size_subdirectory_text = "";
    /// <summary>
    /// Indices 84–86, which only RTTI_object_set_real writes. F_Scale starts at 1.0 after New but
    /// stays 0.0 in an object from New_nofields, because only Do_init_fields_simple assigns it.
    /// </summary>
    public double F_max_x;
    public double F_max_y;
    public double F_Scale;
    /// <summary>
    /// Indices 87–90. F_Total_size is a double and goes through RTTI_object_set_real at 89, while
    /// the three long counters use RTTI_object_set_int at 87, 88 and 90. Passing a counter to the
    /// wrong setter returns false and leaves the field unchanged.
    /// </summary>
    public long F_Total_dirs;
    public long F_Total_files;
    public double F_Total_size;
    public long F_total_runs;
    /// <summary>
    /// One array shared by every instance and filled by the static constructor. Three RTTI rows,
    /// 66, 71 and 91, are all named "DATA". Inside this class the bare name resolves to this field,
    /// so all three rows report the same Count.
    /// </summary>
    public static FixAStr DATA;
    /// <summary>
    /// Returns a fixed code for the class and reads no state, so the None and dummy objects return
    /// the same value as any other instance.
    /// </summary>
    public override int RTTI_object_type() {
        return 42;
    }  /* End of 'C_Show_tree.RTTI_object_type' function */


    /// <summary>
    /// This count matches the switch cases in every RTTI method, which accept indices 0 through 91.
    /// Any other index, negative ones included, falls past all cases to a default of "", 0 or
    /// false.
    /// </summary>
    public override int RTTI_object_field_count() {
        return 92;
    }  /* End of 'C_Show_tree.RTTI_object_field_count' function */

    /// <summary>
    /// Maps an RTTI index to the field's published name. Every other RTTI method uses the same
    /// index for the same field, so a name inserted here without shifting all the tables would send
    /// reads and writes to the wrong field. For example, index 78 gives "All_trees",
    /// RTTI_object_info_field(78, 4) returns F_All_trees.Count, and no setter accepts 78.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
        // SW0 is the value being tested. The if/else chain returns on the first match, so each
        // index reaches exactly one branch.
        int SW0 = index;
        if (SW0 == 0) {
            // Indices 0 through 71 name fields declared in the base classes, starting with
            // F_Alias. The getters and setters reach these fields through this.
            return "Alias";
        } else if (SW0 == 1) {
            return "Child";
        } else if (SW0 == 2) {
            return "Handle";
        } else if (SW0 == 3) {
            return "Screen_";
        } else if (SW0 == 4) {
            return "in_construct";
        } else if (SW0 == 5) {
            return "local_window_handle";
        } else if (SW0 == 6) {
            return "local_caption";
        } else if (SW0 == 7) {
            return "No_frame";
        } else if (SW0 == 8) {
            return "No_borders";
        } else if (SW0 == 9) {
            return "Custom_colors";
        } else if (SW0 == 10) {
            return "Custom_foreground";
        } else if (SW0 == 11) {
            return "Custom_background";
        } else if (SW0 == 12) {
            return "local_form_bounds";
        } else if (SW0 == 13) {
            return "want_width";
        } else if (SW0 == 14) {
            return "want_height";
        } else if (SW0 == 15) {
            return "min_w";
        } else if (SW0 == 16) {
            return "min_h";
        } else if (SW0 == 17) {
            return "local_monitors";
        } else if (SW0 == 18) {
            return "sender_";
        } else if (SW0 == 19) {
            return "local_form_visible";
        } else if (SW0 == 20) {
            return "reason_closing";
        } else if (SW0 == 21) {
            return "Do_not_close";
        } else if (SW0 == 22) {
            return "is_closed";
        } else if (SW0 == 23) {
            return "Closed";
        } else if (SW0 == 24) {
            return "current_modal_dialog_";
        } else if (SW0 == 25) {
            return "menu_alias";
        } else if (SW0 == 26) {
            return "tracking_menu_sel";
        } else if (SW0 == 27) {
            return "columns";
        } else if (SW0 == 28) {
            return "aliases";
        } else if (SW0 == 29) {
            return "aligns";
        } else if (SW0 == 30) {
            return "Current_column";
        } else if (SW0 == 31) {
            return "Default_button";
        } else if (SW0 == 32) {
            return "Cancel_button";
        } else if (SW0 == 33) {
            return "r_vertical_wheel";
        } else if (SW0 == 34) {
            return "Key";
        } else if (SW0 == 35) {
            return "count_sel_change";
        } else if (SW0 == 36) {
            return "any_change_handling";
        } else if (SW0 == 37) {
            return "level_event";
        } else if (SW0 == 38) {
            return "level_inc_on_event_kind";
        } else if (SW0 == 39) {
            return "need_any_change";
        } else if (SW0 == 40) {
            return "suspended_count";
        } else if (SW0 == 41) {
            return "any_change_while_suspended";
        } else if (SW0 == 42) {
            return "adjust_horizontal_controls";
        } else if (SW0 == 43) {
            return "grayable";
        } else if (SW0 == 44) {
            return "can_hide";
        } else if (SW0 == 45) {
            return "Can_stop_long_operation";
        } else if (SW0 == 46) {
            return "In_long_operation";
        } else if (SW0 == 47) {
            return "how_to_handle";
        } else if (SW0 == 48) {
            return "Current_event";
        } else if (SW0 == 49) {
            return "Alias_current_event";
        } else if (SW0 == 50) {
            return "stack_senders";
        } else if (SW0 == 51) {
            return "stack_kinds";
        } else if (SW0 == 52) {
            return "queue_events";
        } else if (SW0 == 53) {
            return "handling_events";
        } else if (SW0 == 54) {
            return "loaded_bounds";
        } else if (SW0 == 55) {
            return "local_form_state";
        } else if (SW0 == 56) {
            return "in_process_count";
        } else if (SW0 == 57) {
            return "parent_form_";
        } else if (SW0 == 58) {
            return "Ready";
        } else if (SW0 == 59) {
            return "Answer";
        } else if (SW0 == 60) {
            return "total_adj";
        } else if (SW0 == 61) {
            return "last_c";
        } else if (SW0 == 62) {
            return "anchoring";
        } else if (SW0 == 63) {
            return "Ask_size";
        } else if (SW0 == 64) {
            return "Ask_app_name";
        } else if (SW0 == 65) {
            return "Ask_caption";
        } else if (SW0 == 66) {
            // Index 66 has the same name, "DATA", as 71 and 91. RTTI_object_info_field treats all
            // three the same way, and these are the only rows where What 2 returns 1.
            return "DATA";
        } else if (SW0 == 67) {
            return "Hint";
        } else if (SW0 == 68) {
            return "on_wh";
        } else if (SW0 == 69) {
            return "reactivate";
        } else if (SW0 == 70) {
            return "timer_reactivate";
        } else if (SW0 == 71) {
            return "DATA";
        } else if (SW0 == 72) {
            // This class's own fields start here at 72 and follow the declaration order from F_Box
            // to DATA, so index = 72 + position. For example, F_Current_tree is at position 8
            // counting F_Box as 0, which gives 80.
            return "Box";
        } else if (SW0 == 73) {
            return "Timer";
        } else if (SW0 == 74) {
            return "Refresh";
        } else if (SW0 == 75) {
            return "Current_subdir";
        } else if (SW0 == 76) {
            return "Size_subdir";
        } else if (SW0 == 77) {
            return "Main_";
        } else if (SW0 == 78) {
            return "All_trees";
        } else if (SW0 == 79) {
            return "All_trees_d";
        } else if (SW0 == 80) {
            return "Current_tree";
        } else if (SW0 == 81) {
            return "cur";
        } else if (SW0 == 82) {
            // The published names for 82 and 83 are shorter than the C# fields they stand for,
            // F_current_subdirectory_path and F_size_subdirectory_text.
            return "current_subdir";
        } else if (SW0 == 83) {
            return "size_subdir";
        } else if (SW0 == 84) {
            return "max_x";
        } else if (SW0 == 85) {
            return "max_y";
        } else if (SW0 == 86) {
            return "Scale";
        } else if (SW0 == 87) {
            return "Total_dirs";
        } else if (SW0 == 88) {
            return "Total_files";
        } else if (SW0 == 89) {
            return "Total_size";
        } else if (SW0 == 90) {
            return "total_runs";
        } else if (SW0 == 91) {
            // 91 is the last valid index. Any other value returns an empty string instead of
            // throwing.
            return "DATA";
        } else return "";
    }  /* End of 'C_Show_tree.RTTI_object_field_name' function */

    /// <summary>
    /// Returns one integer describing field index under a selector What from 0 to 4. What 0 gives a
    /// per-field code. What 1 is 1 exactly for the list fields, and those same rows return a Count
    /// read at call time under What 4, with 0 for every other row. What 2 is 1 only for the three
    /// DATA rows, and What 3 varies per field. An index or What outside these ranges ends at the
    /// final return 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        int SW0 = index;
        if (SW0 == 0) {
            // Each index tests What in its own inner chain. A What of 5 or more matches no inner
            // branch, leaves the outer chain and drops to the final return 0.
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 1) {
            int SW1 = What;
            if (SW1 == 0) {
                // Index 1 is a list row: What 1 gives 1, and What 4 gives the element count.
                return 75;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                // The Count is read at each call, so two calls made before and after an element is
                // added to F_Child give different answers.
                return this.F_Child.Count;
            }
        } else if (SW0 == 2) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 3) {
            int SW1 = What;
            if (SW1 == 0) {
                return 68;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 4) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 5) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 6) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 7) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 8) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 9) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 10) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 11) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 12) {
            int SW1 = What;
            if (SW1 == 0) {
                return 263;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 13) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 14) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 15) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 16) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 17) {
            int SW1 = What;
            if (SW1 == 0) {
                return 263;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                // The same list pattern applies to the monitor list at index 17, which
                // Do_init_fields_not_simple creates during New.
                return this.F_local_monitors.Count;
            }
        } else if (SW0 == 18) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 19) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 20) {
            int SW1 = What;
            if (SW1 == 0) {
                return 231;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 21) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 22) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 23) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 24) {
            int SW1 = What;
            if (SW1 == 0) {
                return 70;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 25) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 26) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 27) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                // Lists of plain values follow the same rule as object lists: columns, aliases and
                // aligns at 27–29 all report 1 under What 1 and their Count under What 4.
                return this.F_columns.Count;
            }
        } else if (SW0 == 28) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return this.F_aliases.Count;
            }
        } else if (SW0 == 29) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return this.F_aligns.Count;
            }
        } else if (SW0 == 30) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 31) {
            int SW1 = What;
            if (SW1 == 0) {
                return 77;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 32) {
            int SW1 = What;
            if (SW1 == 0) {
                return 77;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 33) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 34) {
            int SW1 = What;
            if (SW1 == 0) {
                return 240;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 35) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 36) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 37) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 38) {
            int SW1 = What;
            if (SW1 == 0) {
                return 237;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 39) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 40) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 41) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 42) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 43) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                // F_grayable and F_can_hide, at 43 and 44, are further object lists with a Count
                // read at call time.
                return this.F_grayable.Count;
            }
        } else if (SW0 == 44) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return this.F_can_hide.Count;
            }
        } else if (SW0 == 45) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 46) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 47) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 48) {
            int SW1 = What;
            if (SW1 == 0) {
                return 237;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 49) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 50) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                // The event bookkeeping lists at 50–53 (senders, kinds and two event queues) each
                // report their current size here.
                return this.F_stack_senders.Count;
            }
        } else if (SW0 == 51) {
            int SW1 = What;
            if (SW1 == 0) {
                return 237;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return this.F_stack_kinds.Count;
            }
        } else if (SW0 == 52) {
            int SW1 = What;
            if (SW1 == 0) {
                return 241;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return this.F_queue_events.Count;
            }
        } else if (SW0 == 53) {
            int SW1 = What;
            if (SW1 == 0) {
                return 241;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return this.F_handling_events.Count;
            }
        } else if (SW0 == 54) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 55) {
            int SW1 = What;
            if (SW1 == 0) {
                return 238;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 56) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 57) {
            int SW1 = What;
            if (SW1 == 0) {
                return 70;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 58) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 59) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 60) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 61) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 62) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 63) {
            int SW1 = What;
            if (SW1 == 0) {
                return 262;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 64) {
            int SW1 = What;
            if (SW1 == 0) {
                return 179;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 65) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 66) {
            int SW1 = What;
            if (SW1 == 0) {
                // Index 66 is the first of the three DATA rows and one of the only rows whose What
                // 2 is 1. The answer does not depend on the instance, because DATA is static.
                return 5;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 1;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                // DATA.Count is the same for every instance, including the None and dummy objects,
                // because C# runs the static constructor that builds DATA before any instance
                // exists.
                return DATA.Count;
            }
        } else if (SW0 == 67) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 68) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 69) {
            int SW1 = What;
            if (SW1 == 0) {
                return 75;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 70) {
            int SW1 = What;
            if (SW1 == 0) {
                return 93;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 71) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 1;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                // The second DATA row repeats index 66 exactly, so a caller iterating over every
                // field sees the same array three times.
                return DATA.Count;
            }
        } else if (SW0 == 72) {
            int SW1 = What;
            if (SW1 == 0) {
                // Index 72 is F_Box, the first own field. It and the other control references at
                // 73–77 return 0 under What 1 and What 4, so they are described as single
                // references, not lists.
                return 85;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 73) {
            int SW1 = What;
            if (SW1 == 0) {
                return 93;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 74) {
            int SW1 = What;
            if (SW1 == 0) {
                return 86;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 75) {
            int SW1 = What;
            if (SW1 == 0) {
                return 85;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 76) {
            int SW1 = What;
            if (SW1 == 0) {
                return 85;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 77) {
            int SW1 = What;
            if (SW1 == 0) {
                return 6;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 78) {
            int SW1 = What;
            if (SW1 == 0) {
                // Index 78 is F_All_trees. What 1 is 1, and What 4 returns F_All_trees.Count,
                // which throws NullReferenceException on an object from New_nofields because that
                // list was never created there.
                return 122;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return this.F_All_trees.Count;
            }
        } else if (SW0 == 79) {
            int SW1 = What;
            if (SW1 == 0) {
                return 122;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                // The same applies to F_All_trees_d at 79, which New creates separately with the
                // same element class.
                return this.F_All_trees_d.Count;
            }
        } else if (SW0 == 80) {
            int SW1 = What;
            if (SW1 == 0) {
                // From index 80 on, the rows are scalar fields, so What 1 and What 4 return 0.
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 81) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 82) {
            int SW1 = What;
            if (SW1 == 0) {
                // 82 and 83 are the only own string fields, and among the own indices they are
                // exactly the ones RTTI_object_get_string and RTTI_object_set_string accept.
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 83) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 84) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 85) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 86) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 87) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 88) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 89) {
            int SW1 = What;
            if (SW1 == 0) {
                return 4;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 90) {
            int SW1 = What;
            if (SW1 == 0) {
                return 3;
            } else if (SW1 == 1) {
                return 0;
            } else if (SW1 == 2) {
                return 0;
            } else if (SW1 == 3) {
                return 0;
            } else if (SW1 == 4) {
                return 0;
            }
        } else if (SW0 == 91) {
            int SW1 = What;
            if (SW1 == 0) {
                return 5;
            } else if (SW1 == 1) {
                return 1;
            } else if (SW1 == 2) {
                return 1;
            } else if (SW1 == 3) {
                return 1;
            } else if (SW1 == 4) {
                // The last DATA row. After the chain, return 0 also covers any index outside 0 to
                // 91.
                return DATA.Count;
            }
        } return 0;
    }  /* End of 'C_Show_tree.RTTI_object_info_field' function */

    /// <summary>
    /// Returns the value of a string field, for indices 0, 6, 25, 30, 47, 49, 59, 65, 67, 82 and
    /// 83, the same set RTTI_object_set_string writes. Every other index, including the three DATA
    /// rows and out-of-range values, gives an empty string. An empty result therefore cannot tell
    /// an empty string field from a non-string one.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
        int SW0 = index;
        if (SW0 == 0) {
            // F_Alias is returned directly. If RTTI_object_set_string stored null in it, null
            // comes back here rather than "".
            return this.F_Alias;
        } else if (SW0 == 1) {
            return "";
        } else if (SW0 == 2) {
            return "";
        } else if (SW0 == 3) {
            return "";
        } else if (SW0 == 4) {
            return "";
        } else if (SW0 == 5) {
            return "";
        } else if (SW0 == 6) {
            // The caption at 6 is the stored field value. Nothing here reads the live window
            // title.
            return this.F_local_caption;
        } else if (SW0 == 7) {
            return "";
        } else if (SW0 == 8) {
            return "";
        } else if (SW0 == 9) {
            return "";
        } else if (SW0 == 10) {
            return "";
        } else if (SW0 == 11) {
            return "";
        } else if (SW0 == 12) {
            return "";
        } else if (SW0 == 13) {
            return "";
        } else if (SW0 == 14) {
            return "";
        } else if (SW0 == 15) {
            return "";
        } else if (SW0 == 16) {
            return "";
        } else if (SW0 == 17) {
            return "";
        } else if (SW0 == 18) {
            return "";
        } else if (SW0 == 19) {
            return "";
        } else if (SW0 == 20) {
            return "";
        } else if (SW0 == 21) {
            return "";
        } else if (SW0 == 22) {
            return "";
        } else if (SW0 == 23) {
            return "";
        } else if (SW0 == 24) {
            return "";
        } else if (SW0 == 25) {
            // Indices 25 and 30, menu_alias and Current_column, are returned as stored, and their
            // setters accept any string.
            return this.F_menu_alias;
        } else if (SW0 == 26) {
            return "";
        } else if (SW0 == 27) {
            return "";
        } else if (SW0 == 28) {
            return "";
        } else if (SW0 == 29) {
            return "";
        } else if (SW0 == 30) {
            return this.F_Current_column;
        } else if (SW0 == 31) {
            return "";
        } else if (SW0 == 32) {
            return "";
        } else if (SW0 == 33) {
            return "";
        } else if (SW0 == 34) {
            return "";
        } else if (SW0 == 35) {
            return "";
        } else if (SW0 == 36) {
            return "";
        } else if (SW0 == 37) {
            return "";
        } else if (SW0 == 38) {
            return "";
        } else if (SW0 == 39) {
            return "";
        } else if (SW0 == 40) {
            return "";
        } else if (SW0 == 41) {
            return "";
        } else if (SW0 == 42) {
            return "";
        } else if (SW0 == 43) {
            return "";
        } else if (SW0 == 44) {
            return "";
        } else if (SW0 == 45) {
            return "";
        } else if (SW0 == 46) {
            return "";
        } else if (SW0 == 47) {
            // Index 47 returns the whole how_to_handle string. Reading one position from it is
            // left to the caller.
            return this.F_how_to_handle;
        } else if (SW0 == 48) {
            return "";
        } else if (SW0 == 49) {
            return this.F_Alias_current_event;
        } else if (SW0 == 50) {
            return "";
        } else if (SW0 == 51) {
            return "";
        } else if (SW0 == 52) {
            return "";
        } else if (SW0 == 53) {
            return "";
        } else if (SW0 == 54) {
            return "";
        } else if (SW0 == 55) {
            return "";
        } else if (SW0 == 56) {
            return "";
        } else if (SW0 == 57) {
            return "";
        } else if (SW0 == 58) {
            return "";
        } else if (SW0 == 59) {
            // Answer at 59 and Ask_caption at 65 are plain strings that RTTI_object_set_string can
            // replace at the same indices.
            return this.F_Answer;
        } else if (SW0 == 60) {
            return "";
        } else if (SW0 == 61) {
            return "";
        } else if (SW0 == 62) {
            return "";
        } else if (SW0 == 63) {
            return "";
        } else if (SW0 == 64) {
            return "";
        } else if (SW0 == 65) {
            return this.F_Ask_caption;
        } else if (SW0 == 66) {
            return "";
        } else if (SW0 == 67) {
            return this.F_Hint;
        } else if (SW0 == 68) {
            return "";
        } else if (SW0 == 69) {
            return "";
        } else if (SW0 == 70) {
            return "";
        } else if (SW0 == 71) {
            return "";
        } else if (SW0 == 72) {
            return "";
        } else if (SW0 == 73) {
            return "";
        } else if (SW0 == 74) {
            return "";
        } else if (SW0 == 75) {
            return "";
        } else if (SW0 == 76) {
            return "";
        } else if (SW0 == 77) {
            return "";
        } else if (SW0 == 78) {
            return "";
        } else if (SW0 == 79) {
            return "";
        } else if (SW0 == 80) {
            return "";
        } else if (SW0 == 81) {
            return "";
        } else if (SW0 == 82) {
            // The two own string fields. Both start as "" from their declarations, so objects from
            // New_nofields also return an empty string here rather than null.
            return this.F_current_subdirectory_path;
        } else if (SW0 == 83) {
            return this.F_size_subdirectory_text;
        } else if (SW0 == 84) {
            return "";
        } else if (SW0 == 85) {
            return "";
        } else if (SW0 == 86) {
            return "";
        } else if (SW0 == 87) {
            return "";
        } else if (SW0 == 88) {
            return "";
        } else if (SW0 == 89) {
            return "";
        } else if (SW0 == 90) {
            return "";
        } else if (SW0 == 91) {
            // The DATA row gives "" as well, because this method does not return the contents of
            // DATA.
            return "";
        } return "";
    }  /* End of 'C_Show_tree.RTTI_object_get_string' function */

    /// <summary>
    /// Stores Value in a bool field and returns true. For any index that is not a bool field, or is
    /// outside 0 to 91, it returns false and changes nothing. The accepted indices are all
    /// base-class fields: 4, 7, 8, 9, 19, 21, 22, 23, 26, 36, 39, 41, 42, 45, 54, 58 and 64. No own
    /// index from 72 to 91 is accepted.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        int SW0 = index;
        if (SW0 == 0) {
            return false;
        } else if (SW0 == 1) {
            return false;
        } else if (SW0 == 2) {
            return false;
        } else if (SW0 == 3) {
            return false;
        } else if (SW0 == 4) {
            // Each accepted branch only stores the value, with no check and no follow-up call, so
            // setting a flag here sets off nothing else inside this method.
            this.F_in_construct = Value;
            return true;
        } else if (SW0 == 5) {
            return false;
        } else if (SW0 == 6) {
            return false;
        } else if (SW0 == 7) {
            // No_frame, No_borders and Custom_colors at 7–9 are independent flags. Setting
            // Custom_colors does not touch the foreground and background longs at 10 and 11.
            this.F_No_frame = Value;
            return true;
        } else if (SW0 == 8) {
            this.F_No_borders = Value;
            return true;
        } else if (SW0 == 9) {
            this.F_Custom_colors = Value;
            return true;
        } else if (SW0 == 10) {
            return false;
        } else if (SW0 == 11) {
            return false;
        } else if (SW0 == 12) {
            return false;
        } else if (SW0 == 13) {
            return false;
        } else if (SW0 == 14) {
            return false;
        } else if (SW0 == 15) {
            return false;
        } else if (SW0 == 16) {
            return false;
        } else if (SW0 == 17) {
            return false;
        } else if (SW0 == 18) {
            return false;
        } else if (SW0 == 19) {
            // local_form_visible is written as a plain field. This method changes no window state.
            this.F_local_form_visible = Value;
            return true;
        } else if (SW0 == 20) {
            return false;
        } else if (SW0 == 21) {
            this.F_Do_not_close = Value;
            return true;
        } else if (SW0 == 22) {
            this.F_is_closed = Value;
            // is_closed and Closed are separate fields at 22 and 23, so setting one here leaves
            // the other as it was.
            return true;
        } else if (SW0 == 23) {
            this.F_Closed = Value;
            return true;
        } else if (SW0 == 24) {
            return false;
        } else if (SW0 == 25) {
            return false;
        } else if (SW0 == 26) {
            this.F_tracking_menu_sel = Value;
            return true;
        } else if (SW0 == 27) {
            return false;
        } else if (SW0 == 28) {
            return false;
        } else if (SW0 == 29) {
            return false;
        } else if (SW0 == 30) {
            return false;
        } else if (SW0 == 31) {
            return false;
        } else if (SW0 == 32) {
            return false;
        } else if (SW0 == 33) {
            return false;
        } else if (SW0 == 34) {
            return false;
        } else if (SW0 == 35) {
            return false;
        } else if (SW0 == 36) {
            // any_change_handling, need_any_change and any_change_while_suspended at 36, 39 and 41
            // are stored independently. The suspended counter at 40 goes through
            // RTTI_object_set_int instead.
            this.F_any_change_handling = Value;
            return true;
        } else if (SW0 == 37) {
            return false;
        } else if (SW0 == 38) {
            return false;
        } else if (SW0 == 39) {
            this.F_need_any_change = Value;
            return true;
        } else if (SW0 == 40) {
            return false;
        } else if (SW0 == 41) {
            this.F_any_change_while_suspended = Value;
            return true;
        } else if (SW0 == 42) {
            this.F_adjust_horizontal_controls = Value;
            return true;
        } else if (SW0 == 43) {
            return false;
        } else if (SW0 == 44) {
            return false;
        } else if (SW0 == 45) {
            // Can_stop_long_operation starts true after New. Setting it false here does not change
            // the In_long_operation counter at 46.
            this.F_Can_stop_long_operation = Value;
            return true;
        } else if (SW0 == 46) {
            return false;
        } else if (SW0 == 47) {
            return false;
        } else if (SW0 == 48) {
            return false;
        } else if (SW0 == 49) {
            return false;
        } else if (SW0 == 50) {
            return false;
        } else if (SW0 == 51) {
            return false;
        } else if (SW0 == 52) {
            return false;
        } else if (SW0 == 53) {
            return false;
        } else if (SW0 == 54) {
            this.F_loaded_bounds = Value;
            return true;
        } else if (SW0 == 55) {
            return false;
        } else if (SW0 == 56) {
            return false;
        } else if (SW0 == 57) {
            return false;
        } else if (SW0 == 58) {
            // Ready at 58 and Ask_app_name at 64 are the last bool fields. Everything after 64
            // returns false.
            this.F_Ready = Value;
            return true;
        } else if (SW0 == 59) {
            return false;
        } else if (SW0 == 60) {
            return false;
        } else if (SW0 == 61) {
            return false;
        } else if (SW0 == 62) {
            return false;
        } else if (SW0 == 63) {
            return false;
        } else if (SW0 == 64) {
            this.F_Ask_app_name = Value;
            return true;
        } else if (SW0 == 65) {
            return false;
        } else if (SW0 == 66) {
            return false;
        } else if (SW0 == 67) {
            return false;
        } else if (SW0 == 68) {
            return false;
        } else if (SW0 == 69) {
            return false;
        } else if (SW0 == 70) {
            return false;
        } else if (SW0 == 71) {
            return false;
        } else if (SW0 == 72) {
            return false;
        } else if (SW0 == 73) {
            return false;
        } else if (SW0 == 74) {
            return false;
        } else if (SW0 == 75) {
            return false;
        } else if (SW0 == 76) {
            return false;
        } else if (SW0 == 77) {
            return false;
        } else if (SW0 == 78) {
            return false;
        } else if (SW0 == 79) {
            return false;
        } else if (SW0 == 80) {
            return false;
        } else if (SW0 == 81) {
            return false;
        } else if (SW0 == 82) {
            return false;
        } else if (SW0 == 83) {
            return false;
        } else if (SW0 == 84) {
            return false;
        } else if (SW0 == 85) {
            return false;
        } else if (SW0 == 86) {
            return false;
        } else if (SW0 == 87) {
            return false;
        } else if (SW0 == 88) {
            return false;
        } else if (SW0 == 89) {
            return false;
        } else if (SW0 == 90) {
            return false;
        } else if (SW0 == 91) {
            // Index 91 is the last DATA row and, like every own index, is rejected here.
            return false;
        } return false;
    }  /* End of 'C_Show_tree.RTTI_object_set_bool' function */

    /// <summary>
    /// Stores a long in an integer field and returns true, or returns false for other indices. The
    /// accepted base indices are 2, 5, 10, 11, 20, 35, 37, 38, 40, 46, 48, 55, 56, 60 and 62, and
    /// the accepted own indices are 80, 81, 87, 88 and 90.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
        int SW0 = index;
        if (SW0 == 0) {
            return false;
        } else if (SW0 == 1) {
            return false;
        } else if (SW0 == 2) {
            // Handle is stored unchanged. So are the other long fields, except the four byte
            // fields at 20, 38, 48 and 55.
            this.F_Handle = Value;
            return true;
        } else if (SW0 == 3) {
            return false;
        } else if (SW0 == 4) {
            return false;
        } else if (SW0 == 5) {
            this.F_local_window_handle = Value;
            return true;
        } else if (SW0 == 6) {
            return false;
        } else if (SW0 == 7) {
            return false;
        } else if (SW0 == 8) {
            return false;
        } else if (SW0 == 9) {
            return false;
        } else if (SW0 == 10) {
            this.F_Custom_foreground = Value;
            return true;
        } else if (SW0 == 11) {
            this.F_Custom_background = Value;
            return true;
        } else if (SW0 == 12) {
            return false;
        } else if (SW0 == 13) {
            return false;
        } else if (SW0 == 14) {
            return false;
        } else if (SW0 == 15) {
            return false;
        } else if (SW0 == 16) {
            return false;
        } else if (SW0 == 17) {
            return false;
        } else if (SW0 == 18) {
            return false;
        } else if (SW0 == 19) {
            return false;
        } else if (SW0 == 20) {
            // The explicit byte cast keeps only the low eight bits in an unchecked context, so a
            // Value of 300 stores 44 and -1 stores 255, and the method still returns true. In a
            // checked context the same cast throws OverflowException.
            this.F_reason_closing = (byte)Value;
            return true;
        } else if (SW0 == 21) {
            return false;
        } else if (SW0 == 22) {
            return false;
        } else if (SW0 == 23) {
            return false;
        } else if (SW0 == 24) {
            return false;
        } else if (SW0 == 25) {
            return false;
        } else if (SW0 == 26) {
            return false;
        } else if (SW0 == 27) {
            return false;
        } else if (SW0 == 28) {
            return false;
        } else if (SW0 == 29) {
            return false;
        } else if (SW0 == 30) {
            return false;
        } else if (SW0 == 31) {
            return false;
        } else if (SW0 == 32) {
            return false;
        } else if (SW0 == 33) {
            return false;
        } else if (SW0 == 34) {
            return false;
        } else if (SW0 == 35) {
            // count_sel_change and level_event take the full long with no range check, so a
            // negative count is stored as given.
            this.F_count_sel_change = Value;
            return true;
        } else if (SW0 == 36) {
            return false;
        } else if (SW0 == 37) {
            this.F_level_event = Value;
            return true;
        } else if (SW0 == 38) {
            // Same narrowing as index 20: Value 256 stores 0.
            this.F_level_inc_on_event_kind = (byte)Value;
            return true;
        } else if (SW0 == 39) {
            return false;
        } else if (SW0 == 40) {
            // suspended_count is replaced outright. To change it by one, the caller must first
            // read it and then write it back here.
            this.F_suspended_count = Value;
            return true;
        } else if (SW0 == 41) {
            return false;
        } else if (SW0 == 42) {
            return false;
        } else if (SW0 == 43) {
            return false;
        } else if (SW0 == 44) {
            return false;
        } else if (SW0 == 45) {
            return false;
        } else if (SW0 == 46) {
            this.F_In_long_operation = Value;
            return true;
        } else if (SW0 == 47) {
            return false;
        } else if (SW0 == 48) {
            // Same byte narrowing: Value 511 stores 255.
            this.F_Current_event = (byte)Value;
            return true;
        } else if (SW0 == 49) {
            return false;
        } else if (SW0 == 50) {
            return false;
        } else if (SW0 == 51) {
            return false;
        } else if (SW0 == 52) {
            return false;
        } else if (SW0 == 53) {
            return false;
        } else if (SW0 == 54) {
            return false;
        } else if (SW0 == 55) {
            // Same narrowing for the form state at 55: 260 stores 4.
            this.F_local_form_state = (byte)Value;
            return true;
        } else if (SW0 == 56) {
            this.F_in_process_count = Value;
            return true;
        } else if (SW0 == 57) {
            return false;
        } else if (SW0 == 58) {
            return false;
        } else if (SW0 == 59) {
            return false;
        } else if (SW0 == 60) {
            // total_adj and anchoring at 60 and 62 are the last integer fields of the base
            // classes. Indices 63 to 79 are all rejected.
            this.F_total_adj = Value;
            return true;
        } else if (SW0 == 61) {
            return false;
        } else if (SW0 == 62) {
            this.F_anchoring = Value;
            return true;
        } else if (SW0 == 63) {
            return false;
        } else if (SW0 == 64) {
            return false;
        } else if (SW0 == 65) {
            return false;
        } else if (SW0 == 66) {
            return false;
        } else if (SW0 == 67) {
            return false;
        } else if (SW0 == 68) {
            return false;
        } else if (SW0 == 69) {
            return false;
        } else if (SW0 == 70) {
            return false;
        } else if (SW0 == 71) {
            return false;
        } else if (SW0 == 72) {
            return false;
        } else if (SW0 == 73) {
            return false;
        } else if (SW0 == 74) {
            return false;
        } else if (SW0 == 75) {
            return false;
        } else if (SW0 == 76) {
            return false;
        } else if (SW0 == 77) {
            return false;
        } else if (SW0 == 78) {
            return false;
        } else if (SW0 == 79) {
            return false;
        } else if (SW0 == 80) {
            // Any long is stored, including -1, the value Do_init_fields_simple gives
            // F_Current_tree. Nothing here compares it with the size of F_All_trees.
            this.F_Current_tree = Value;
            return true;
        } else if (SW0 == 81) {
            this.F_cur = Value;
            return true;
        } else if (SW0 == 82) {
            return false;
        } else if (SW0 == 83) {
            return false;
        } else if (SW0 == 84) {
            return false;
        } else if (SW0 == 85) {
            return false;
        } else if (SW0 == 86) {
            return false;
        } else if (SW0 == 87) {
            // The totals are replaced, not added to: setting Total_dirs to 5 when it holds 3
            // leaves 5.
            this.F_Total_dirs = Value;
            return true;
        } else if (SW0 == 88) {
            this.F_Total_files = Value;
            return true;
        } else if (SW0 == 89) {
            return false;
        } else if (SW0 == 90) {
            // total_runs also takes Value as given. Index 91 and every index after it return
            // false.
            this.F_total_runs = Value;
            return true;
        } else if (SW0 == 91) {
            return false;
        } return false;
    }  /* End of 'C_Show_tree.RTTI_object_set_int' function */

    /// <summary>
    /// Stores a double in a real field and returns true, or returns false otherwise. It accepts
    /// base indices 13, 14, 15, 16 and 33 and own indices 84, 85, 86 and 89. F_Total_size is set
    /// here, not through RTTI_object_set_int like the other totals.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        int SW0 = index;
        if (SW0 == 0) {
            return false;
        } else if (SW0 == 1) {
            return false;
        } else if (SW0 == 2) {
            return false;
        } else if (SW0 == 3) {
            return false;
        } else if (SW0 == 4) {
            return false;
        } else if (SW0 == 5) {
            return false;
        } else if (SW0 == 6) {
            return false;
        } else if (SW0 == 7) {
            return false;
        } else if (SW0 == 8) {
            return false;
        } else if (SW0 == 9) {
            return false;
        } else if (SW0 == 10) {
            return false;
        } else if (SW0 == 11) {
            return false;
        } else if (SW0 == 12) {
            return false;
        } else if (SW0 == 13) {
            // want_width and want_height are stored as given. Nothing here compares them with
            // min_w and min_h at 15 and 16.
            this.F_want_width = Value;
            return true;
        } else if (SW0 == 14) {
            this.F_want_height = Value;
            return true;
        } else if (SW0 == 15) {
            this.F_min_w = Value;
            return true;
        } else if (SW0 == 16) {
            this.F_min_h = Value;
            return true;
        } else if (SW0 == 17) {
            return false;
        } else if (SW0 == 18) {
            return false;
        } else if (SW0 == 19) {
            return false;
        } else if (SW0 == 20) {
            return false;
        } else if (SW0 == 21) {
            return false;
        } else if (SW0 == 22) {
            return false;
        } else if (SW0 == 23) {
            return false;
        } else if (SW0 == 24) {
            return false;
        } else if (SW0 == 25) {
            return false;
        } else if (SW0 == 26) {
            return false;
        } else if (SW0 == 27) {
            return false;
        } else if (SW0 == 28) {
            return false;
        } else if (SW0 == 29) {
            return false;
        } else if (SW0 == 30) {
            return false;
        } else if (SW0 == 31) {
            return false;
        } else if (SW0 == 32) {
            return false;
        } else if (SW0 == 33) {
            // r_vertical_wheel at 33 is the only base-class real field after 16.
            this.F_r_vertical_wheel = Value;
            return true;
        } else if (SW0 == 34) {
            return false;
        } else if (SW0 == 35) {
            return false;
        } else if (SW0 == 36) {
            return false;
        } else if (SW0 == 37) {
            return false;
        } else if (SW0 == 38) {
            return false;
        } else if (SW0 == 39) {
            return false;
        } else if (SW0 == 40) {
            return false;
        } else if (SW0 == 41) {
            return false;
        } else if (SW0 == 42) {
            return false;
        } else if (SW0 == 43) {
            return false;
        } else if (SW0 == 44) {
            return false;
        } else if (SW0 == 45) {
            return false;
        } else if (SW0 == 46) {
            return false;
        } else if (SW0 == 47) {
            return false;
        } else if (SW0 == 48) {
            return false;
        } else if (SW0 == 49) {
            return false;
        } else if (SW0 == 50) {
            return false;
        } else if (SW0 == 51) {
            return false;
        } else if (SW0 == 52) {
            return false;
        } else if (SW0 == 53) {
            return false;
        } else if (SW0 == 54) {
            return false;
        } else if (SW0 == 55) {
            return false;
        } else if (SW0 == 56) {
            return false;
        } else if (SW0 == 57) {
            return false;
        } else if (SW0 == 58) {
            return false;
        } else if (SW0 == 59) {
            return false;
        } else if (SW0 == 60) {
            return false;
        } else if (SW0 == 61) {
            return false;
        } else if (SW0 == 62) {
            return false;
        } else if (SW0 == 63) {
            return false;
        } else if (SW0 == 64) {
            return false;
        } else if (SW0 == 65) {
            return false;
        } else if (SW0 == 66) {
            return false;
        } else if (SW0 == 67) {
            return false;
        } else if (SW0 == 68) {
            return false;
        } else if (SW0 == 69) {
            return false;
        } else if (SW0 == 70) {
            return false;
        } else if (SW0 == 71) {
            return false;
        } else if (SW0 == 72) {
            return false;
        } else if (SW0 == 73) {
            return false;
        } else if (SW0 == 74) {
            return false;
        } else if (SW0 == 75) {
            return false;
        } else if (SW0 == 76) {
            return false;
        } else if (SW0 == 77) {
            return false;
        } else if (SW0 == 78) {
            return false;
        } else if (SW0 == 79) {
            return false;
        } else if (SW0 == 80) {
            return false;
        } else if (SW0 == 81) {
            return false;
        } else if (SW0 == 82) {
            return false;
        } else if (SW0 == 83) {
            return false;
        } else if (SW0 == 84) {
            // max_x and max_y at 84 and 85 take any double, including negative values and NaN.
            this.F_max_x = Value;
            return true;
        } else if (SW0 == 85) {
            this.F_max_y = Value;
            return true;
        } else if (SW0 == 86) {
            // Scale can be set to 0 or a negative value here. After New it starts at 1.0.
            this.F_Scale = Value;
            return true;
        } else if (SW0 == 87) {
            return false;
        } else if (SW0 == 88) {
            return false;
        } else if (SW0 == 89) {
            // Total_size is a double, so a size passed as a long to RTTI_object_set_int at 89
            // returns false and must be passed here instead.
            this.F_Total_size = Value;
            return true;
        } else if (SW0 == 90) {
            return false;
        } else if (SW0 == 91) {
            return false;
        } return false;
    }  /* End of 'C_Show_tree.RTTI_object_set_real' function */

    /// <summary>
    /// Stores a string field and returns true, or returns false for other indices. It accepts
    /// exactly the indices RTTI_object_get_string reads, so a value written at 82 reads back at 82.
    /// Value is stored as given, null included.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        int SW0 = index;
        if (SW0 == 0) {
            this.F_Alias = Value;
            return true;
        } else if (SW0 == 1) {
            return false;
        } else if (SW0 == 2) {
            return false;
        } else if (SW0 == 3) {
            return false;
        } else if (SW0 == 4) {
            return false;
        } else if (SW0 == 5) {
            return false;
        } else if (SW0 == 6) {
            // The caption is stored only in local_caption. No window title is updated by this
            // method.
            this.F_local_caption = Value;
            return true;
        } else if (SW0 == 7) {
            return false;
        } else if (SW0 == 8) {
            return false;
        } else if (SW0 == 9) {
            return false;
        } else if (SW0 == 10) {
            return false;
        } else if (SW0 == 11) {
            return false;
        } else if (SW0 == 12) {
            return false;
        } else if (SW0 == 13) {
            return false;
        } else if (SW0 == 14) {
            return false;
        } else if (SW0 == 15) {
            return false;
        } else if (SW0 == 16) {
            return false;
        } else if (SW0 == 17) {
            return false;
        } else if (SW0 == 18) {
            return false;
        } else if (SW0 == 19) {
            return false;
        } else if (SW0 == 20) {
            return false;
        } else if (SW0 == 21) {
            return false;
        } else if (SW0 == 22) {
            return false;
        } else if (SW0 == 23) {
            return false;
        } else if (SW0 == 24) {
            return false;
        } else if (SW0 == 25) {
            this.F_menu_alias = Value;
            return true;
        } else if (SW0 == 26) {
            return false;
        } else if (SW0 == 27) {
            return false;
        } else if (SW0 == 28) {
            return false;
        } else if (SW0 == 29) {
            return false;
        } else if (SW0 == 30) {
            this.F_Current_column = Value;
            return true;
        } else if (SW0 == 31) {
            return false;
        } else if (SW0 == 32) {
            return false;
        } else if (SW0 == 33) {
            return false;
        } else if (SW0 == 34) {
            return false;
        } else if (SW0 == 35) {
            return false;
        } else if (SW0 == 36) {
            return false;
        } else if (SW0 == 37) {
            return false;
        } else if (SW0 == 38) {
            return false;
        } else if (SW0 == 39) {
            return false;
        } else if (SW0 == 40) {
            return false;
        } else if (SW0 == 41) {
            return false;
        } else if (SW0 == 42) {
            return false;
        } else if (SW0 == 43) {
            return false;
        } else if (SW0 == 44) {
            return false;
        } else if (SW0 == 45) {
            return false;
        } else if (SW0 == 46) {
            return false;
        } else if (SW0 == 47) {
            // Replaces the whole how_to_handle string at 47. It cannot change a single position.
            this.F_how_to_handle = Value;
            return true;
        } else if (SW0 == 48) {
            return false;
        } else if (SW0 == 49) {
            // Alias_current_event at 49 can be written independently of the byte Current_event at
            // 48, which RTTI_object_set_int narrows.
            this.F_Alias_current_event = Value;
            return true;
        } else if (SW0 == 50) {
            return false;
        } else if (SW0 == 51) {
            return false;
        } else if (SW0 == 52) {
            return false;
        } else if (SW0 == 53) {
            return false;
        } else if (SW0 == 54) {
            return false;
        } else if (SW0 == 55) {
            return false;
        } else if (SW0 == 56) {
            return false;
        } else if (SW0 == 57) {
            return false;
        } else if (SW0 == 58) {
            return false;
        } else if (SW0 == 59) {
            this.F_Answer = Value;
            return true;
        } else if (SW0 == 60) {
            return false;
        } else if (SW0 == 61) {
            return false;
        } else if (SW0 == 62) {
            return false;
        } else if (SW0 == 63) {
            return false;
        } else if (SW0 == 64) {
            return false;
        } else if (SW0 == 65) {
            this.F_Ask_caption = Value;
            return true;
        } else if (SW0 == 66) {
            return false;
        } else if (SW0 == 67) {
            this.F_Hint = Value;
            return true;
        } else if (SW0 == 68) {
            return false;
        } else if (SW0 == 69) {
            return false;
        } else if (SW0 == 70) {
            return false;
        } else if (SW0 == 71) {
            return false;
        } else if (SW0 == 72) {
            return false;
        } else if (SW0 == 73) {
            return false;
        } else if (SW0 == 74) {
            return false;
        } else if (SW0 == 75) {
            return false;
        } else if (SW0 == 76) {
            return false;
        } else if (SW0 == 77) {
            return false;
        } else if (SW0 == 78) {
            return false;
        } else if (SW0 == 79) {
            return false;
        } else if (SW0 == 80) {
            return false;
        } else if (SW0 == 81) {
            return false;
        } else if (SW0 == 82) {
            // Index 82 writes F_current_subdirectory_path, which RTTI publishes as
            // "current_subdir".
            this.F_current_subdirectory_path = Value;
            return true;
        } else if (SW0 == 83) {
            // Index 83 writes F_size_subdirectory_text. Index 84 and later are numeric or list
            // rows and return false.
            this.F_size_subdirectory_text = Value;
            return true;
        } else if (SW0 == 84) {
            return false;
        } else if (SW0 == 85) {
            return false;
        } else if (SW0 == 86) {
            return false;
        } else if (SW0 == 87) {
            return false;
        } else if (SW0 == 88) {
            return false;
        } else if (SW0 == 89) {
            return false;
        } else if (SW0 == 90) {
            return false;
        } else if (SW0 == 91) {
            return false;
        } return false;
    }  /* End of 'C_Show_tree.RTTI_object_set_string' function */

    /// <summary>
    /// A typed view of the base field write. The getter casts, so it throws InvalidCastException if
    /// write holds an object of another type. New points write at the object itself, and init_class
    /// points the None object's write at the dummy.
    /// </summary>
    public C_Show_tree Write
    {
        get {
            return (C_Show_tree) write;
        }
        set {
            write = value;
        }
    }  /* End of 'Write' property */

    /// <summary>
    /// Creates a fully initialized instance and returns its hard link. The steps are: construct it
    /// (which installs Methods_C_Show_tree as DO), create the hard and weak links, point Write at
    /// itself, give the methods object its This_obj from the weak link, then fill plain fields
    /// before reference fields.
    /// </summary>
    public static Ref_obj New()
    {
        var Result = new C_Show_tree();
        // The second Ref_obj argument differs between the two links here. New_nofields passes 2
        // for its hard link instead of 0.
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);
        // Pointing write at the object itself means Write returns this same instance for every
        // object created by New.
        Result.Write = Result;
        // Relies on the constructor having already set DO, because Do casts it to
        // Methods_C_Show_tree. The weak link's object is used here, not the hard link's.
        Result.Do.This_obj = Result.weak_link.Obj;
        // Plain fields are set first, then reference fields. Do_init_fields_not_simple reads other
        // classes' NoneObj fields, so their init_class methods must already have run, or it throws
        // NullReferenceException.
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        // Callers receive the hard link, not the bare object. New_owned reads its Obj to attach an
        // owner.
        return Result.hard_link;
    }  /* End of 'C_Show_tree.New' function */

    /// <summary>
    /// Gives every plain field, in the base classes and this class, its starting value. New calls
    /// it and New_nofields does not, so objects from New_nofields keep C# default values for every
    /// field that has no declaration initializer.
    /// </summary>
    public static void Do_init_fields_simple(C_Show_tree Result)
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
        Result.F_want_width = 0.0;
        Result.F_want_height = 0.0;
        Result.F_min_w = 0.0;
        Result.F_min_h = 0.0;
        Result.F_local_form_visible = false;
        Result.F_reason_closing = 0;
        Result.F_Do_not_close = false;
        Result.F_is_closed = false;
        Result.F_Closed = false;
        Result.F_menu_alias = "";
        Result.F_tracking_menu_sel = false;
        Result.F_Current_column = "";
        Result.F_r_vertical_wheel = 0.0;
        Result.F_count_sel_change = 0;
        Result.F_any_change_handling = false;
        Result.F_level_event = 0;
        Result.F_level_inc_on_event_kind = 0;
        Result.F_need_any_change = false;
        Result.F_suspended_count = 0;
        Result.F_any_change_while_suspended = false;
        Result.F_adjust_horizontal_controls = false;
        // Two flags start true rather than false: F_Can_stop_long_operation here and
        // F_Ask_app_name below.
        Result.F_Can_stop_long_operation = true;
        Result.F_In_long_operation = 0;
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
        Result.F_Ask_app_name = true;
        Result.F_Ask_caption = "";
        Result.F_Hint = "";
        // Starts at -1 rather than 0, while F_cur starts at 0. An object from New_nofields holds 0
        // here instead.
        Result.F_Current_tree = -1;
        Result.F_cur = 0;
        Result.F_current_subdirectory_path = "";
        Result.F_size_subdirectory_text = "";
        Result.F_max_x = 0.0;
        Result.F_max_y = 0.0;
        // Starts at 1.0, not 0.0, so multiplying by F_Scale leaves a value unchanged until Scale
        // is set.
        Result.F_Scale = 1.0;
        Result.F_Total_dirs = 0;
        Result.F_Total_files = 0;
        Result.F_Total_size = 0.0;
        Result.F_total_runs = 0;
    }  /* End of 'C_Show_tree.Do_init_fields_simple' function */

    /// <summary>
    /// Gives every reference field a non-null value. Each object list is a new DynAObjHard built
    /// with the None hard link of its element class, each single reference is the None hard link of
    /// its class, and the geometry and key records get fresh St_rect, St_key_info and St_point
    /// objects. Each NoneObj read here must already exist, or .hard_link throws
    /// NullReferenceException.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Show_tree Result)
    {
        // F_Child, F_grayable, F_can_hide and F_stack_senders are all built with C_Control's None
        // link. The two event queues use St_event_q's.
        Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
        // A new rectangle for each instance. The None links assigned below are the same references
        // for every object of this class.
        Result.F_local_form_bounds = C_Geometry.St_rect.New();
        Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
        Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
        Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
        // The arrays of plain values (int, string, bool, byte) are constructed with no None
        // argument.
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
        // F_Box, F_Current_subdir and F_Size_subdir all start at C_Paintbox's None link. F_Timer
        // starts at C_Timer's, F_Refresh at C_Paint_turtle's and F_Main_ at C_Color_commander's.
        Result.F_Box = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Timer = C_Timer.NoneObj_C_Timer.hard_link;
        Result.F_Refresh = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
        Result.F_Current_subdir = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Size_subdir = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        // Both tree lists use C_Tree_dir's None link and are created as two separate lists, at
        // RTTI indices 78 and 79.
        Result.F_All_trees = new DynAObjHard(C_Tree_dir.NoneObj_C_Tree_dir.hard_link);
        Result.F_All_trees_d = new DynAObjHard(C_Tree_dir.NoneObj_C_Tree_dir.hard_link);
    }  /* End of 'C_Show_tree.Do_init_fields_not_simple' function */

    /// <summary>
    /// Builds an object without calling either Do_init method, so only the constructor and the
    /// field initializers run. F_current_subdirectory_path and F_size_subdirectory_text are
    /// therefore "", while F_All_trees, F_All_trees_d and the own Ref_obj fields are null,
    /// F_Current_tree is 0 and F_Scale is 0.0. init_class_C_Show_tree uses it for the None and
    /// dummy objects.
    /// </summary>
    public static Ref_obj New_nofields()
    {
        var Result = new C_Show_tree();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Result.Do.This_obj = Result.weak_link.Obj;
        return Result.hard_link;
    }  /* End of 'C_Show_tree.New_nofields' function */

    /// <summary>
    /// Calls New, then Owned_by(owner) on the created object, and returns the hard link from New,
    /// so the caller gets the same kind of handle as from New.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
        var Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
    }  /* End of 'C_Show_tree.New_owned' function */

    /// <summary>
    /// Creates the class-wide placeholders and must run before NONE_obj_instance or any other code
    /// that reads NoneObj_C_Show_tree. The None object is marked with Is_NONE_object and gets a
    /// hard link Count of -1, and its write points at the dummy. Both placeholders then replace the
    /// Methods_C_Show_tree set by the constructor with Noneclass_C_Show_tree.
    /// </summary>
    public static void init_class_C_Show_tree()
    {
        NoneObj_C_Show_tree = (C_Show_tree) New_nofields().Obj;
        NoneObj_C_Show_tree.hard_link.Count = -1;
        NoneObj_C_Show_tree.Is_NONE_object = true;
        DummyObj_C_Show_tree = (C_Show_tree) New_nofields().Obj;
        // After this assignment, the Write property on the None object returns
        // DummyObj_C_Show_tree.
        NoneObj_C_Show_tree.write = DummyObj_C_Show_tree;
        NoneObj_C_Show_tree.DO = new Noneclass_C_Show_tree(NoneObj_C_Show_tree);
        DummyObj_C_Show_tree.DO = new Noneclass_C_Show_tree(DummyObj_C_Show_tree);
    }  /* End of 'C_Show_tree.init_class_C_Show_tree' function */

    /// <summary>
    /// Returns the base class's None object, C_Form_common.NoneObj_C_Form_common, not this class's.
    /// NONE_obj_instance below returns this class's.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {
        return C_Form_common.NoneObj_C_Form_common;
    }  /* End of 'C_Show_tree.NONE_base_obj' function */

    /// <summary>
    /// Returns the None placeholder's hard link. Throws NullReferenceException if
    /// init_class_C_Show_tree has not run.
    /// </summary>
    public override Ref_obj NONE_obj_instance()
    {
        return NoneObj_C_Show_tree.hard_link;
    }  /* End of 'C_Show_tree.NONE_obj_instance' function */

    /// <summary>
    /// Typed access to DO. The constructor sets DO to Methods_C_Show_tree, so the cast succeeds for
    /// objects from New. init_class gives the two placeholders a Noneclass_C_Show_tree instead.
    /// </summary>
    public Methods_C_Show_tree Do
    {
        get {
            return (Methods_C_Show_tree) DO;
        }
    }  /* End of 'Do' property */

    /// <summary>
    /// Installs the methods object first, so New and New_nofields can use Do straight after
    /// construction.
    /// </summary>
    public C_Show_tree()
    {
        DO = new Methods_C_Show_tree(this);
    }
    /// <summary>
    /// C# runs this before the first instance is created or any static member is used, including
    /// init_class_C_Show_tree, so DATA exists before any RTTI call reads it.
    /// </summary>
    static C_Show_tree()
    {
// DATA is built from a one-element array.
string[] init_str1 = {""};
DATA = new FixAStr(init_str1);
    }
}
}// namespace EvviTor
