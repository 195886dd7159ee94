/*
 * Describes and edits a preview object through integer field indices, on top of C_Preview_text.
 * Callers look up a field's name and its five info codes by index, read the two string fields, and
 * write values through one setter per value kind (bool, long, double, string); each setter returns
 * true only when it stored the value. New wires the object's hard link, weak link and method
 * table, then fills scalar fields before object-valued ones. init_class_C_Preview_descr builds a
 * NONE sentinel and a dummy object with no-op methods, and must run before NONE_obj_instance is
 * used.
 */
using AL4;

namespace EvviTor {
    //---------------------------------------------------------------------------
    public class C_Preview_descr : C_Preview_text {
        public static int First_localize_item_C_Preview_descr = 0;
        /// <summary>
        /// Stays null until init_class_C_Preview_descr runs, so NONE_obj_instance cannot be called
        /// before that.
        /// </summary>
        public static C_Preview_descr NoneObj_C_Preview_descr;
        /// <summary>
        /// Target of writes made through the NONE object: init_class_C_Preview_descr points
        /// NoneObj's write link here, so anything written via NoneObj.Write lands on this object
        /// instead of the sentinel.
        /// </summary>
        public static C_Preview_descr DummyObj_C_Preview_descr;
        /// <summary>
        /// Type code reported to the index-based field machinery; the value is fixed for this
        /// class.
        /// </summary>
        public override int RTTI_object_type() { return 39; }
        /// <summary>
        /// Must equal the number of indices handled below: every switch in this class covers 0 to
        /// 30, so adding or removing a field means editing all of them together.
        /// </summary>
        public override int RTTI_object_field_count() { return 31; }
        /// <summary>
        /// Maps a field index to its name; any index outside 0 to 30 yields an empty string.
        /// Indices 9, 29 and 30 all report "DATA".
        /// </summary>
        public override string RTTI_object_field_name(int index) {
            switch (index) {
                case (0):return "Main_";
                case (1):return "Path";
                case (2):return "Area";
                case (3):return "Duration";
                case (4):return "Is_preparing";
                case (5):return "Last_time";
                case (6):return "Modified";
                case (7):return "Size";
                case (8):return "Loaded";
                case (9):return "DATA";
                case (10):return "Text";
                case (11):return "From_descr";
                case (12):return "Top_line";
                case (13):return "Visible_lines";
                case (14):return "scrollbar";
                case (15):return "thumb";
                case (16):return "Font";
                case (17):return "Lines";
                case (18):return "letter_w";
                case (19):return "letter_h";
                case (20):return "Back_im";
                case (21):return "sel_started";
                case (22):return "start_sel";
                case (23):return "ending_sel";
                case (24):return "Allow_copy";
                case (25):return "Allow_select";
                case (26):return "In_main";
                case (27):return "time_copy";
                case (28):return "shown_COPIED";
                // Indices 29 and 30 repeat both the name and the info codes of index 9, and all
                // three read the same static DATA array.
                case (29):return "DATA";
                case (30):return "DATA";
                default: return "";
            }
        }
        /// <summary>
        /// Returns one of five codes (What 0 to 4) for a field. An unknown What breaks out of the
        /// inner switch and an unknown index skips the outer one; both end at the final return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What) {
            switch (index) {
                case (0):
                    switch (What) {
                        // What 0 values line up with the setter groups. 179 appears exactly at the
                        // bool-writable indices (4, 8, 21, 24, 25, 26, 28). 3 appears at the
                        // long-writable ones (12, 13), and 4 at the double-writable ones (3, 7,
                        // 18, 19). 263 belongs to the three St_rect fields, 221 to the three
                        // St_date_time fields, and 201 to the two St_coord fields.
                        case 0: return 6;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (1):
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (2):
                    switch (What) {
                        case 0: return 263;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (3):
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (4):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (5):
                    switch (What) {
                        case 0: return 221;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (6):
                    switch (What) {
                        case 0: return 221;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (7):
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (8):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (9):
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        // What 1 is 1 exactly where What 4 returns a live count (9, 10, 17, 29,
                        // 30). What 2 is 1 only for 9, 29 and 30, which count the static DATA, so
                        // their count is the same for every instance.
                        case 4: return DATA.Count;
                    }
                    break;
                case (10):
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        // The count is read at call time, so it follows the current length of this
                        // object's F_Text list rather than a stored size.
                        case 4: return F_Text.Count;
                    }
                    break;
                case (11):
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (12):
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (13):
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (14):
                    switch (What) {
                        case 0: return 263;
                        case 1: return 0;
                        case 2: return 0;
                        // What 3 is 0 here and at indices 15, 18, 19, 21, 22, 23, 27 and 28; every
                        // other index reports 1.
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (15):
                    switch (What) {
                        case 0: return 263;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (16):
                    switch (What) {
                        case 0: return 98;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (17):
                    switch (What) {
                        case 0: return 200;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        // Counts the object's current line list. The list is only created in
                        // Do_init_fields_not_simple, so an object made by New_nofields reaches
                        // here with whatever value the field holds before initialization.
                        case 4: return F_Lines.Count;
                    }
                    break;
                case (18):
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (19):
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (20):
                    switch (What) {
                        case 0: return 99;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (21):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (22):
                    switch (What) {
                        case 0: return 201;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (23):
                    switch (What) {
                        case 0: return 201;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (24):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (25):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (26):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case (27):
                    switch (What) {
                        case 0: return 221;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (28):
                    switch (What) {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case (29):
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
                case (30):
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }
            // Fallback for an unknown index or an unknown What value.
            return 0;
        }
        /// <summary>
        /// Only indices 1 (Path) and 11 (From_descr) return a field value; every other index, valid
        /// or not, returns an empty string. Index_in_array is ignored because neither field is an
        /// array.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) {
            switch (index) {
                case (0):
                    return "";
                case (1):
                    // Returns the stored reference as is, so a null written through
                    // RTTI_object_set_string comes back as null.
                    return F_Path;
                case (2):
                    return "";
                case (3):
                    return "";
                case (4):
                    return "";
                case (5):
                    return "";
                case (6):
                    return "";
                case (7):
                    return "";
                case (8):
                    return "";
                case (9):
                    return "";
                case (10):
                    return "";
                case (11):
                    return F_From_descr;
                case (12):
                    return "";
                case (13):
                    return "";
                case (14):
                    return "";
                case (15):
                    return "";
                case (16):
                    return "";
                case (17):
                    return "";
                case (18):
                    return "";
                case (19):
                    return "";
                case (20):
                    return "";
                case (21):
                    return "";
                case (22):
                    return "";
                case (23):
                    return "";
                case (24):
                    return "";
                case (25):
                    return "";
                case (26):
                    return "";
                case (27):
                    return "";
                case (28):
                    return "";
                case (29):
                    return "";
                case (30):
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Stores a bool for indices 4, 8, 21, 24, 25, 26 and 28 and returns true. False tells the
        /// caller the index does not name a bool field of this class, and nothing is changed.
        /// Index_in_array is not used.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
            switch (index) {
                case (0):
                    return false;
                case (1):
                    return false;
                case (2):
                    return false;
                case (3):
                    return false;
                case (4):
                    F_Is_preparing = Value;
                    return true;
                case (5):
                    return false;
                case (6):
                    return false;
                case (7):
                    return false;
                case (8):
                    F_Loaded = Value;
                    return true;
                case (9):
                    return false;
                case (10):
                    return false;
                case (11):
                    return false;
                case (12):
                    return false;
                case (13):
                    return false;
                case (14):
                    return false;
                case (15):
                    return false;
                case (16):
                    return false;
                case (17):
                    return false;
                case (18):
                    return false;
                case (19):
                    return false;
                case (20):
                    return false;
                case (21):
                    F_sel_started = Value;
                    return true;
                case (22):
                    return false;
                case (23):
                    return false;
                case (24):
                    F_Allow_copy = Value;
                    return true;
                case (25):
                    F_Allow_select = Value;
                    return true;
                case (26):
                    F_In_main = Value;
                    return true;
                case (27):
                    return false;
                case (28):
                    F_shown_COPIED = Value;
                    return true;
                case (29):
                    return false;
                case (30):
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Only Top_line (12) and Visible_lines (13) accept an integer; every other index returns
        /// false without changing anything. The value arrives as a long and is assigned unchecked,
        /// with no range test.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
            switch (index) {
                case (0):
                    return false;
                case (1):
                    return false;
                case (2):
                    return false;
                case (3):
                    return false;
                case (4):
                    return false;
                case (5):
                    return false;
                case (6):
                    return false;
                case (7):
                    return false;
                case (8):
                    return false;
                case (9):
                    return false;
                case (10):
                    return false;
                case (11):
                    return false;
                case (12):
                    F_Top_line = Value;
                    return true;
                case (13):
                    F_Visible_lines = Value;
                    return true;
                case (14):
                    return false;
                case (15):
                    return false;
                case (16):
                    return false;
                case (17):
                    return false;
                case (18):
                    return false;
                case (19):
                    return false;
                case (20):
                    return false;
                case (21):
                    return false;
                case (22):
                    return false;
                case (23):
                    return false;
                case (24):
                    return false;
                case (25):
                    return false;
                case (26):
                    return false;
                case (27):
                    return false;
                case (28):
                    return false;
                case (29):
                    return false;
                case (30):
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Writes doubles to Duration (3), Size (7), letter_w (18) and letter_h (19); any other
        /// index returns false and leaves the object unchanged.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
            switch (index) {
                case (0):
                    return false;
                case (1):
                    return false;
                case (2):
                    return false;
                case (3):
                    F_Duration = Value;
                    return true;
                case (4):
                    return false;
                case (5):
                    return false;
                case (6):
                    return false;
                case (7):
                    F_Size = Value;
                    return true;
                case (8):
                    return false;
                case (9):
                    return false;
                case (10):
                    return false;
                case (11):
                    return false;
                case (12):
                    return false;
                case (13):
                    return false;
                case (14):
                    return false;
                case (15):
                    return false;
                case (16):
                    return false;
                case (17):
                    return false;
                case (18):
                    F_letter_w = Value;
                    return true;
                case (19):
                    F_letter_h = Value;
                    return true;
                case (20):
                    return false;
                case (21):
                    return false;
                case (22):
                    return false;
                case (23):
                    return false;
                case (24):
                    return false;
                case (25):
                    return false;
                case (26):
                    return false;
                case (27):
                    return false;
                case (28):
                    return false;
                case (29):
                    return false;
                case (30):
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Returns true after storing a string field, false for any other index.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
            // Path (1) and From_descr (11) are the same two indices the string getter reads back.
            // The value is stored without a null check.
            switch (index) {
                case (0):
                    return false;
                case (1):
                    F_Path = Value;
                    return true;
                case (2):
                    return false;
                case (3):
                    return false;
                case (4):
                    return false;
                case (5):
                    return false;
                case (6):
                    return false;
                case (7):
                    return false;
                case (8):
                    return false;
                case (9):
                    return false;
                case (10):
                    return false;
                case (11):
                    F_From_descr = Value;
                    return true;
                case (12):
                    return false;
                case (13):
                    return false;
                case (14):
                    return false;
                case (15):
                    return false;
                case (16):
                    return false;
                case (17):
                    return false;
                case (18):
                    return false;
                case (19):
                    return false;
                case (20):
                    return false;
                case (21):
                    return false;
                case (22):
                    return false;
                case (23):
                    return false;
                case (24):
                    return false;
                case (25):
                    return false;
                case (26):
                    return false;
                case (27):
                    return false;
                case (28):
                    return false;
                case (29):
                    return false;
                case (30):
                    return false;
            }
            // Reached only for an index outside 0 to 30, since every case above returns.
            return false;
        }
        //-----------------------------------------------------------------------
        public C_Preview_descr Write { get { return (C_Preview_descr)write; } set { write = value; } }

        /// <summary>
        /// Builds a fully initialized instance and returns its hard link. The links come first
        /// because the method table's This_obj is taken from weak_link.Obj. Write is pointed at the
        /// object itself, unlike the NONE sentinel, which redirects to the dummy. Scalar fields are
        /// then filled before object-valued ones.
        /// </summary>
        public static Ref_obj New() {
            C_Preview_descr Result = new C_Preview_descr();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // Do casts the DO table set in the constructor, so the method table already exists at
            // this point and only needs its back reference.
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Sets every scalar field: strings become empty, numbers 0, and letter_w and letter_h both
        /// 10. Allow_copy, Allow_select and In_main start true; the other flags start false.
        /// </summary>
        public static void Do_init_fields_simple(C_Preview_descr Result) {
            Result.F_Path = "";
            Result.F_Duration = 0;
            Result.F_Is_preparing = false;
            Result.F_Size = 0;
            Result.F_Loaded = false;
            Result.F_From_descr = "";
            Result.F_Top_line = 0;
            Result.F_Visible_lines = 0;
            Result.F_letter_w = 10;
            Result.F_letter_h = 10;
            Result.F_sel_started = false;
            Result.F_Allow_copy = true;
            Result.F_Allow_select = true;
            Result.F_In_main = true;
            Result.F_shown_COPIED = false;
        }
        /// <summary>
        /// Gives each object-valued field a usable value. Reference fields point at other classes'
        /// NONE sentinels through their hard links, geometry, time and coordinate fields get fresh
        /// St_ instances, and Text and Lines get new containers. Those classes' NONE objects must
        /// already exist, or dereferencing their hard_link throws a NullReferenceException.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Preview_descr Result) {
            Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
            Result.F_Area = C_Geometry.St_rect.New();
            Result.F_Last_time = C_Date_time.St_date_time.New();
            Result.F_Modified = C_Date_time.St_date_time.New();
            Result.F_Text = new DynAStr();
            Result.F_scrollbar = C_Geometry.St_rect.New();
            Result.F_thumb = C_Geometry.St_rect.New();
            Result.F_Font = C_Font.NoneObj_C_Font.hard_link;
            Result.F_Lines = new DynAObjHard(C_Preview_text.St_line.NoneObj_St_line.hard_link);
            Result.F_Back_im = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_start_sel = C_Preview_text.St_coord.New();
            Result.F_ending_sel = C_Preview_text.St_coord.New();
            Result.F_time_copy = C_Date_time.St_date_time.New();
        }
        /// <summary>
        /// Same link and method wiring as New, but neither init method runs, so this class's fields
        /// are left for the caller to set. The hard link is created with 2 where New passes 0.
        /// </summary>
        public static Ref_obj New_nofields() {
            // fields of this class will be initialized later
            C_Preview_descr Result = new C_Preview_descr();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        /// <summary>
        /// The object is fully built by New before Owned_by attaches it to owner, so the owner
        /// never sees a half-initialized instance.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner) {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        //-----------------------------------------------------------------------
        public static FixAStr DATA = new FixAStr(new string[]{""});
        /// <summary>
        /// Both objects are made with New_nofields, so neither goes through the field init methods.
        /// NONE gets a hard-link count of -1 and Is_NONE_object set. Its write link is redirected
        /// to the dummy. Both replace the method table their constructor created with
        /// Noneclass_C_Preview_descr.
        /// </summary>
        public static void init_class_C_Preview_descr() {
            NoneObj_C_Preview_descr = (C_Preview_descr)New_nofields().Obj;
            NoneObj_C_Preview_descr.hard_link.Count = -1;
            NoneObj_C_Preview_descr.Is_NONE_object = true;
            DummyObj_C_Preview_descr = (C_Preview_descr)New_nofields().Obj;
            NoneObj_C_Preview_descr.write = DummyObj_C_Preview_descr;
            // Swapping DO after construction is what makes calls on the sentinels inert; the Do
            // property still works because Noneclass_C_Preview_descr derives from
            // Methods_C_Preview_descr.
            NoneObj_C_Preview_descr.DO = new Noneclass_C_Preview_descr(NoneObj_C_Preview_descr);
            DummyObj_C_Preview_descr.DO = new Noneclass_C_Preview_descr(DummyObj_C_Preview_descr);
        }

        //-----------------------------------------------------------------------
        public override AL4_object NONE_base_obj() {
            // Returns the parent class's sentinel, not this class's NoneObj.
            return C_Preview_text.NoneObj_C_Preview_text;
        }
        /// <summary>
        /// Dereferences the static sentinel, so it throws until init_class_C_Preview_descr has run.
        /// </summary>
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Preview_descr.hard_link; }
        /// <summary>
        /// The cast succeeds both for the constructor's Methods_C_Preview_descr and for the
        /// Noneclass table installed on the sentinels.
        /// </summary>
        public Methods_C_Preview_descr Do { get { return (Methods_C_Preview_descr)DO; } }

        //---------------------------------------------------------------------------
        public C_Preview_descr() { DO = new Methods_C_Preview_descr(this); }
    }
    //---------------------------------------------------------------------------
    public class Noneclass_C_Preview_descr : Methods_C_Preview_descr {
        //---------------------------------------------------------------------------
        public Noneclass_C_Preview_descr(C_Preview_descr obj_this) : base(obj_this) { }
        //---------------------------------------------------------------------------

        public override void Erase() { }
        /// <summary>
        /// The sentinel overrides read no field: Erase and M_want_text do nothing, M_font_face
        /// returns an empty string and M_font_bold returns false. This matters because the
        /// sentinels' fields were never set by the init methods.
        /// </summary>
        public override void M_want_text() { }
        public override string M_font_face() { return ""; }
        public override bool M_font_bold() { return false; }
    }
    //---------------------------------------------------------------------------
}
