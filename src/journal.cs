/*
 * Describes a journal object to a field-by-index reflection layer and creates journal instances.
 * The RTTI methods map indices 0 to 25 to names, to type information and to typed setters and
 * getters. Those indices cover both inherited fields and the ones declared here. New builds a
 * fully set-up journal, and init_class_C_Journal creates the shared NONE and dummy journals. The
 * NONE journal's writes go to the dummy, and its methods come from Noneclass_C_Journal, whose
 * overrides do nothing. St_cached_record pairs an index with a journal item for the cache, and
 * M_Read_int reads a four-byte integer from a stream.
 */
namespace EvviTor
{
  using System.Windows.Forms;
  using AL4;

  public class C_Journal : C_Prototype  {
    public static int First_localize_item_C_Journal;
    /// <summary>
    /// Shared placeholder returned by NONE_obj_instance; init_class_C_Journal gives it a reference
    /// count of -1.
    /// </summary>
    public static C_Journal NoneObj_C_Journal;
    /// <summary>
    /// Receives any writes made through the NONE journal, because init_class_C_Journal points the
    /// NONE journal's write at it.
    /// </summary>
    public static C_Journal DummyObj_C_Journal;
    public double F_known;
    public long F_count_lines;
    /// <summary>
    /// Starts at -1, as do F_resizing_col, F_Selected and F_Background_main.
    /// </summary>
    public long F_down_col;
    public bool F_popped_menu;
    public long F_resizing_col;
    /// <summary>
    /// Created with the NONE cached record as its default element; its current count is reported
    /// for RTTI index 23.
    /// </summary>
    public DynAObjHard F_Cache;
    public long F_Selected;
    /// <summary>
    /// The static constructor sets it to a single empty string; its count is reported for indices
    /// 1, 17 and 25.
    /// </summary>
    public static FixAStr DATA;

    /// <summary>
    /// A field count of 26 matches the index range 0 to 25 that every RTTI switch below handles.
    /// </summary>
    public override int RTTI_object_type() { return 22; }
    public override int RTTI_object_field_count() { return 26; }
    /// <summary>
    /// Indices 0 to 17 name fields this class does not declare itself, and 18 to 24 name its own
    /// fields; DATA is named at 1, 17 and 25. Out-of-range indices give an empty name.
    /// </summary>
    public override string RTTI_object_field_name(int index) {
      switch(index) {
        case 0: return "levels_stack";
        case 1: return "DATA";
        case 2: return "Kind";
        case 3: return "Path";
        case 4: return "Main_";
        case 5: return "Edit_";
        case 6: return "Often_refresh";
        case 7: return "First_time_scanned";
        case 8: return "Is_scanning";
        case 9: return "No_more";
        case 10: return "Order_by";
        case 11: return "Descendant";
        case 12: return "History_back";
        case 13: return "History_forw";
        case 14: return "Saved_editor";
        case 15: return "Background_main";
        case 16: return "Percents";
        case 17: return "DATA";
        case 18: return "known";
        case 19: return "count_lines";
        case 20: return "down_col";
        case 21: return "popped_menu";
        case 22: return "resizing_col";
        case 23: return "Cache";
        case 24: return "Selected";
        case 25: return "DATA";

        default: return "";
      }
    }

    /// <summary>
    /// What selects a property. 0 gives a type code. 1 returns 1 exactly for the collection fields.
    /// 2 returns 1 only for the DATA entries. 3 returns 0 for levels_stack and for indices 18 to
    /// 22. 4 gives a collection's live element count and 0 otherwise. Any other index or What falls
    /// through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What) {
      switch(index) {
        case 0: switch(What) {
          case 0: return 3;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          // Counts are read when called, so they follow the current length of each collection.
          case 4: return F_levels_stack.Count;
        }
        break;
        case 1: switch(What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        }
        break;
        case 2: switch(What) {
          case 0: return 181;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 3: switch(What) {
          case 0: return 5;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 4: switch(What) {
          case 0: return 6;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 5: switch(What) {
          case 0: return 88;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 6: switch(What) {
          case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 7: switch(What) {
          case 0: return 221;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 8: switch(What) {
          case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 9: switch(What) {
          case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 10: switch(What) {
          case 0: return 182;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 11: switch(What) {
          case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 12: switch(What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 0;
          case 3: return 1;
          case 4: return F_History_back.Count;
        }
        break;
        case 13: switch(What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 0;
          case 3: return 1;
          case 4: return F_History_forw.Count;
        }
        break;
        case 14: switch(What) {
          case 0: return 183;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 15: switch(What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 16: switch(What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 17: switch(What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        }
        break;
        case 18: switch(What) {
          case 0: return 4;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
        case 19: switch(What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
        case 20: switch(What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
        case 21: switch(What) {
          case 0: return 179;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
        case 22: switch(What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
        case 23: switch(What) {
          case 0: return 193;
          case 1: return 1;
          case 2: return 0;
          case 3: return 1;
          case 4: return F_Cache.Count;
        }
        break;
        case 24: switch(What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
        case 25: switch(What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        }
        break;
      }
      return 0;
    }

    /// <summary>
    /// Only index 3 yields a value, F_Path; every other index gives an empty string, and
    /// Index_in_array is ignored.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array) {
      switch(index) {
        case 0: return "";
        case 1: return "";
        case 2: return "";
        case 3: return F_Path;
        case 4: return "";
        case 5: return "";
        case 6: return "";
        case 7: return "";
        case 8: return "";
        case 9: return "";
        case 10: return "";
        case 11: return "";
        case 12: return "";
        case 13: return "";
        case 14: return "";
        case 15: return "";
        case 16: return "";
        case 17: return "";
        case 18: return "";
        case 19: return "";
        case 20: return "";
        case 21: return "";
        case 22: return "";
        case 23: return "";
        case 24: return "";
        case 25: return "";

        default: return "";
      }
    }

    /// <summary>
    /// Setters return true only when they stored the value. Here the writable booleans are indices
    /// 6, 8, 9, 11 and 21; every other index returns false and changes nothing.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch(index) {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: F_Often_refresh = Value; return true;
        case 7: return false;
        case 8: F_Is_scanning = Value; return true;
        case 9: F_No_more = Value; return true;
        case 10: return false;
        case 11: F_Descendant = Value; return true;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: return false;
        case 16: return false;
        case 17: return false;
        case 18: return false;
        case 19: return false;
        case 20: return false;
        case 21: F_popped_menu = Value; return true;
        case 22: return false;
        case 23: return false;
        case 24: return false;
        case 25: return false;


        default: return false;
      }
    }

    /// <summary>
    /// The writable integer indices are 2, 10, 15, 16, 19, 20, 22 and 24; Index_in_array is ignored
    /// by every setter.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
      switch(index) {
        case 0: return false;
        case 1: return false;
        // F_Kind is a byte, so the long keeps only its low eight bits; for example, 300 is stored
        // as 44. The same applies to F_Order_by.
        case 2: F_Kind = (byte)Value; return true;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
        case 9: return false;
        case 10: F_Order_by = (byte)Value; return true;
        case 11: return false;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: F_Background_main = Value; return true;
        case 16: F_Percents = Value; return true;
        case 17: return false;
        case 18: return false;
        case 19: F_count_lines = Value; return true;
        case 20: F_down_col = Value; return true;
        case 21: return false;
        case 22: F_resizing_col = Value; return true;
        case 23: return false;
        case 24: F_Selected = Value; return true;
        case 25: return false;


        default: return false;
      }
    }

    /// <summary>
    /// Only index 18, F_known, accepts a real value.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch(index) {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
        case 9: return false;
        case 10: return false;
        case 11: return false;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: return false;
        case 16: return false;
        case 17: return false;
        case 18: F_known = Value; return true;
        case 19: return false;
        case 20: return false;
        case 21: return false;
        case 22: return false;
        case 23: return false;
        case 24: return false;
        case 25: return false;


        default: return false;
      }
    }

    /// <summary>
    /// Only index 3, F_Path, accepts a string; the other indices return false, with no default
    /// case.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch(index) {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: F_Path = Value; return true;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
        case 9: return false;
        case 10: return false;
        case 11: return false;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: return false;
        case 16: return false;
        case 17: return false;
        case 18: return false;
        case 19: return false;
        case 20: return false;
        case 21: return false;
        case 22: return false;
        case 23: return false;
        case 24: return false;
        case 25: return false;

      }
      return false;
    }

    /// <summary>
    /// Typed access to the inherited write field; New sets it to the object itself.
    /// </summary>
    public new C_Journal Write {
      get {
        return (C_Journal)(write) ;
      }
      set {
        write = value ;
      }
    }

    /// <summary>
    /// Creates hard and weak links to the same object, points write at the object itself and binds
    /// Do to it. It then sets value fields before reference fields and returns the hard link.
    /// </summary>
    public static Ref_obj New() {
      C_Journal Result = new C_Journal();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;

      Do_init_fields_simple(Result);

      Do_init_fields_not_simple(Result);

      return Result.hard_link;
    }

    /// <summary>
    /// Value fields start at zero, false or an empty string, except the four fields set to -1.
    /// </summary>
    public static void Do_init_fields_simple(C_Journal Result) {
      Result.F_Kind = 0;
      Result.F_Path = "";
      Result.F_Often_refresh = false;
      Result.F_Is_scanning = false;
      Result.F_No_more = false;
      Result.F_Order_by = 0;
      Result.F_Descendant = false;
      Result.F_Background_main = (-1);
      Result.F_Percents = 0;
      Result.F_known = 0;
      Result.F_count_lines = 0;
      Result.F_down_col = (-1);
      Result.F_popped_menu = false;
      Result.F_resizing_col = (-1);
      Result.F_Selected = (-1);

    }

    /// <summary>
    /// Reference fields point at the NONE objects of their classes instead of null. The NONE
    /// objects of C_Color_commander, C_Paint_table and St_cached_record must already exist, or
    /// reading their hard_link throws.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Journal Result) {
      Result.F_levels_stack = new DynAInt();
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      Result.F_Edit_ = C_Paint_table.NoneObj_C_Paint_table.hard_link;
      Result.F_First_time_scanned = C_Date_time.St_date_time.New();
      Result.F_History_back = new DynAStr();
      Result.F_History_forw = new DynAStr();
      Result.F_Saved_editor = C_Prototype.St_editor_state.New();
      Result.F_Cache = new DynAObjHard(C_Journal.St_cached_record.NoneObj_St_cached_record.hard_link);
    }

    /// <summary>
    /// Skips field initialisation and passes 2 instead of 0 for the hard link; in this class it is
    /// used only for the NONE and dummy journals.
    /// </summary>
    public static Ref_obj New_nofields() {
      C_Journal Result = new C_Journal();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Same as New, then hands ownership to owner through Owned_by.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner) {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// Must run before anything asks for NoneObj_C_Journal. Both the NONE and the dummy journal get
    /// a Noneclass_C_Journal methods object, so calls to its overridden methods do nothing.
    /// </summary>
    public static void init_class_C_Journal() {
      NoneObj_C_Journal = (C_Journal)New_nofields().Obj;
      NoneObj_C_Journal.hard_link.Count = -1;
      NoneObj_C_Journal.Is_NONE_object = true;
      DummyObj_C_Journal = (C_Journal)New_nofields().Obj;
      NoneObj_C_Journal.write = DummyObj_C_Journal;
      NoneObj_C_Journal.DO = new Noneclass_C_Journal(NoneObj_C_Journal);
      DummyObj_C_Journal.DO = new Noneclass_C_Journal(DummyObj_C_Journal);
    }
    public override AL4_object NONE_base_obj() { return C_Prototype .NoneObj_C_Prototype   ;}
    public override Ref_obj NONE_obj_instance() {
      return NoneObj_C_Journal.hard_link;
    }

    /// <summary>
    /// The cast holds for ordinary journals, which get Methods_C_Journal in the constructor, and
    /// for the NONE and dummy journals, whose Noneclass_C_Journal derives from it.
    /// </summary>
    public new Methods_C_Journal Do { get { return (Methods_C_Journal)DO; } }

    public C_Journal()
      : base() {
            DO = new Methods_C_Journal (this);    
    }

    /// <summary>
    /// Assembles four bytes, least significant first; for example, bytes 0x10, 0x27, 0x00, 0x00
    /// give 0x2710, which is 10000.
    /// </summary>
    public static long M_Read_int(Ref_obj X_S) {
      long Result = 0;
      long Index_ = 0;
      long i__end_ = 3;
      long i__step_ = 1;
      // Raising the bound from 3 to 4 makes Index_ run from 0 to 3, one pass per byte, with shifts
      // of 0, 8, 16 and 24.
      i__end_ += 1;
      Index_ = 0;
      for (; Index_ < i__end_ ; Index_ += i__step_) {
        Result |= ((C_Stream)X_S.Obj).Do.M_Read_byte()  <<  (int)(8*Index_);
      }
      return Result;
    }

    /// <summary>
    /// Sets the localisation start value and gives DATA its single empty entry before the class is
    /// first used.
    /// </summary>
    static C_Journal() {
      First_localize_item_C_Journal = 339;
      DATA = new FixAStr(new string[]{""});

    }
    public class St_cached_record : Structure_any {
      /// <summary>
      /// Makes a deep copy: f_Item is cloned too, so the copy never shares its journal item with
      /// the original.
      /// </summary>
      public override Ref_obj Clone() {
        St_cached_record Result = new St_cached_record();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Result.f_Index = f_Index;
        // The cast requires f_Item to reference a structure; New gives it a fresh St_journal_item.
        Result.f_Item = ((Structure_any) f_Item.Obj).Clone();
        return Result.hard_link;
      }
      public new St_cached_record Write {
        get {
          return (St_cached_record)(write) ;
        }
        set {
          write = value ;
        }
      }
      public long f_Index;
      public Ref_obj f_Item;
      public static St_cached_record NoneObj_St_cached_record;
      public static St_cached_record DummyObj_St_cached_record;


      /// <summary>
      /// Both links are created with 1, unlike the 0 in C_Journal.New; f_Index is set before
      /// f_Item.
      /// </summary>
      public static Ref_obj New() {
        St_cached_record Result = new St_cached_record();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;

        Do_init_fields_simple(Result);

        Do_init_fields_not_simple(Result);

        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_cached_record Result) {
        Result.f_Index = 0;

      }

      public static void Do_init_fields_not_simple(St_cached_record Result) {
        Result.f_Item = C_Journal_writer.St_journal_item.New();
      }

      /// <summary>
      /// Leaves f_Index at its default and f_Item null; only init_class_St_cached_record uses it
      /// here.
      /// </summary>
      public static Ref_obj New_nofields() {
        St_cached_record Result = new St_cached_record();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner) {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      /// <summary>
      /// Follows the same NONE pattern as the journal but without a methods object; the NONE
      /// record's writes go to the dummy.
      /// </summary>
      public static void init_class_St_cached_record() {
        NoneObj_St_cached_record = (St_cached_record)New_nofields().Obj;
        NoneObj_St_cached_record.hard_link.Count = -1;
        NoneObj_St_cached_record.Is_NONE_object = true;
        DummyObj_St_cached_record = (St_cached_record)New_nofields().Obj;
        NoneObj_St_cached_record.write = DummyObj_St_cached_record;
      }

      /// <summary>
      /// Has no base structure, so there is no base NONE object to return.
      /// </summary>
      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() {
        return NoneObj_St_cached_record.hard_link;
      }

    }
  }
  
  /// <summary>
  /// Every override here is empty or returns 0, false or an empty string, so these calls on the
  /// NONE and dummy journals change nothing.
  /// </summary>
  public class Noneclass_C_Journal : Methods_C_Journal {
    public Noneclass_C_Journal(C_Journal obj_this ) : base( obj_this) {}

    public override void Erase() {
    }

    public override string M_Class_name() {
      return "" ;
    }

    public override string M_Label() {
      return "" ;
    }

    public override void M_Adjust() {
    }

    public override long M_Count() {
      return 0 ;
    }

    public override bool M_Refresh() {
      return false ;
    }

    public override void M_Mouse_down(Ref_obj X_M,byte X_B) {
    }

    public override void M_Mouse_up(Ref_obj X_M,byte X_B) {
    }

    public override void M_Menu_item(string X_Item) {
    }

    public override bool M_Keyboard() {
      return false ;
    }

    public override void M_Mouse_move(Ref_obj X_M) {
    }

    public override void M_Mouse_wheel(double X_Wheel) {
    }

    public override void M_Scrolled() {
    }

    /// <summary>
    /// Returns 0 whatever X_Index is.
    /// </summary>
    public override long M_Read_rec(long X_Index) {
      return 0 ;
    }

    public override void M_Get_line() {
    }

    public override void M_Paint_content() {
    }

    public override double M_Paint_status() {
      return 0 ;
    }

  }
}
