/*
 * Defines a data object, C_Prototype, that extends C_Sorting with 18 indexed fields. A generic
 * layer can read, describe and write those fields by number through the RTTI_ methods, without
 * knowing the class. Instances come from New (all fields initialised), New_nofields (no fields
 * set) or New_owned (New followed by Owned_by). Each of these wires the object's links, Write and
 * Do before returning its hard link. init_class_C_Prototype builds the shared NONE object and its
 * Dummy, and it must run before NONE_obj_instance is called. St_editor_state is a nested structure
 * with eight value fields; it follows the same creation and NONE pattern, and New gives each
 * C_Prototype a fresh one for Saved_editor.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// The field indexes 0 to 17 mean the same field in RTTI_object_field_name,
  /// RTTI_object_info_field and every get and set method, so adding or moving a field means editing
  /// every switch together with RTTI_object_field_count.
  /// </summary>
  public class C_Prototype: C_Sorting
  {
     //Static current or last instance index initialized as very first (NOT NONE) instance
     public static int    First_localize_item_C_Prototype = 0;

     //Has alse static NONEobject instance of the object for default initialization
     public static new C_Prototype    NoneObj_C_Prototype;

     //Dummy static object for braking circular dalagation in NoneObj
     public static new C_Prototype DummyObj_C_Prototype;

       /// <summary>
       /// A fixed code handed to the reflection layer; it does not depend on any field value.
       /// </summary>
       public override int RTTI_object_type() { return 10; } // Type = "C_Prototype"

       /// <summary>
       /// 18 covers indexes 0 through 17. Each index switch below returns a neutral "", 0 or false
       /// for any index outside that range.
       /// </summary>
       public override int RTTI_object_field_count() { return 18; }

       public override System.String RTTI_object_field_name(int index)
       { switch(index)
         { case 0: return "levels_stack";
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
           // Index 17 repeats the name DATA, and RTTI_object_info_field gives it exactly the same
           // five answers as index 1, both taken from the same static list.
           case 17: return "DATA";
           default: return "";
          }
       }

       /// <summary>
       /// What picks one of five answers, 0 to 4, for the field at index. A What outside that range
       /// leaves the inner switch by break and, like an unknown index, ends in return 0. What 1 is
       /// 1 only for the list fields levels_stack, DATA, History_back and History_forw. What 4 is
       /// their live element count, and 0 for every other field.
       /// </summary>
       public override int RTTI_object_info_field(int index, int What)
       { switch (index)
         {case 0: // levels_stack
             switch (What)
             { case 0: return 3;
               case 1: return 1;
               case 2: return 0;
               case 3: return 0;
               // Reading Count needs F_levels_stack to exist. Do_init_fields_not_simple creates
               // it, but New_nofields does not, so What 4 must not be asked of a bare object.
               case 4: return this.F_levels_stack.Count;
             } break;
           case 1: // DATA
             switch (What)
             { case 0: return 5;
               case 1: return 1;
               case 2: return 1;
               case 3: return 1;
               // DATA is static, so this count is the same for every instance.
               case 4: return DATA.Count;
             } break;
           case 2: // Kind
             switch (What)
             { case 0: return 181;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 3: // Path
             switch (What)
             { case 0: return 5;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 4: // Main_
             switch (What)
             { case 0: return 6;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 5: // Edit_
             switch (What)
             { case 0: return 88;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 6: // Often_refresh
             switch (What)
             { case 0: return 179;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 7: // First_time_scanned
             switch (What)
             { case 0: return 221;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 8: // Is_scanning
             switch (What)
             { case 0: return 179;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 9: // No_more
             switch (What)
             { case 0: return 179;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 10: // Order_by
             switch (What)
             { case 0: return 182;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 11: // Descendant
             switch (What)
             { case 0: return 179;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 12: // History_back
             switch (What)
             { case 0: return 5;
               case 1: return 1;
               case 2: return 0;
               case 3: return 1;
               // The same precondition as levels_stack applies: both history lists exist only
               // after Do_init_fields_not_simple has run.
               case 4: return this.F_History_back.Count;
             } break;
           case 13: // History_forw
             switch (What)
             { case 0: return 5;
               case 1: return 1;
               case 2: return 0;
               case 3: return 1;
               case 4: return this.F_History_forw.Count;
             } break;
           case 14: // Saved_editor
             switch (What)
             { case 0: return 183;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 15: // Background_main
             switch (What)
             { case 0: return 3;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 16: // Percents
             switch (What)
             { case 0: return 3;
               case 1: return 0;
               case 2: return 0;
               case 3: return 1;
               case 4: return 0;
             } break;
           case 17: // DATA
             switch (What)
             { case 0: return 5;
               case 1: return 1;
               case 2: return 1;
               case 3: return 1;
               case 4: return DATA.Count;
             } break;
         }
         return 0;
       }

       /// <summary>
       /// Only Path returns a stored value; every other index, the list fields included, returns
       /// "". Index_in_array is read neither here nor in any setter, so no single element of a list
       /// can be addressed through these methods.
       /// </summary>
       public override System.String RTTI_object_get_string(int index, int Index_in_array)
       { switch(index)
         { case 0: // levels_stack
             return "";
           case 1: // DATA
             return "";
           case 2: // Kind
             return "";
           case 3: // Path
             // RTTI_object_set_string stores whatever it is given, so a null set there comes back
             // here as null.
             return F_Path;
           case 4: // Main_
             return "";
           case 5: // Edit_
             return "";
           case 6: // Often_refresh
             return "";
           case 7: // First_time_scanned
             return "";
           case 8: // Is_scanning
             return "";
           case 9: // No_more
             return "";
           case 10: // Order_by
             return "";
           case 11: // Descendant
             return "";
           case 12: // History_back
             return "";
           case 13: // History_forw
             return "";
           case 14: // Saved_editor
             return "";
           case 15: // Background_main
             return "";
           case 16: // Percents
             return "";
           case 17: // DATA
             return "";
         }
         return "";
       }

       /// <summary>
       /// Each setter returns true only when it has written the field. False means the index does
       /// not take that value type, and nothing changes. The Boolean setter accepts Often_refresh,
       /// Is_scanning, No_more and Descendant.
       /// </summary>
       public override System.Boolean RTTI_object_set_bool(int index, System.Boolean Value, int Index_in_array)
       { switch(index)
         {
           case 0: // levels_stack
             return false;
           case 1: // DATA
             return false;
           case 2: // Kind
             return false;
           case 3: // Path
             return false;
           case 4: // Main_
             return false;
           case 5: // Edit_
             return false;
           case 6: // Often_refresh
             this.F_Often_refresh = Value;
             return true;
           case 7: // First_time_scanned
             return false;
           case 8: // Is_scanning
             this.F_Is_scanning = Value;
             return true;
           case 9: // No_more
             this.F_No_more = Value;
             return true;
           case 10: // Order_by
             return false;
           case 11: // Descendant
             this.F_Descendant = Value;
             return true;
           case 12: // History_back
             return false;
           case 13: // History_forw
             return false;
           case 14: // Saved_editor
             return false;
           case 15: // Background_main
             return false;
           case 16: // Percents
             return false;
           case 17: // DATA
             return false;
         }
         return false;
       }

       /// <summary>
       /// The integer setter accepts Kind, Order_by, Background_main and Percents. For Kind and
       /// Order_by the (byte) cast, in C#'s default unchecked context, keeps only the low 8 bits:
       /// 300 is stored as 44 and -1 as 255, and the setter still returns true.
       /// </summary>
       public override System.Boolean RTTI_object_set_int(int index, System.Int64 Value, int Index_in_array)
       { switch(index)
         {
           case 0: // levels_stack
             return false;
           case 1: // DATA
             return false;
           case 2: // Kind
             this.F_Kind = (byte)(Value);
             return true;
           case 3: // Path
             return false;
           case 4: // Main_
             return false;
           case 5: // Edit_
             return false;
           case 6: // Often_refresh
             return false;
           case 7: // First_time_scanned
             return false;
           case 8: // Is_scanning
             return false;
           case 9: // No_more
             return false;
           case 10: // Order_by
             this.F_Order_by = (byte)(Value);
             return true;
           case 11: // Descendant
             return false;
           case 12: // History_back
             return false;
           case 13: // History_forw
             return false;
           case 14: // Saved_editor
             return false;
           case 15: // Background_main
             // Background_main and Percents are long, so the Int64 value is stored unchanged.
             this.F_Background_main = Value;
             return true;
           case 16: // Percents
             this.F_Percents = Value;
             return true;
           case 17: // DATA
             return false;
         }
         return false;
       }

       /// <summary>
       /// No field takes a real value: every index returns false without writing. The long fields
       /// must go through RTTI_object_set_int.
       /// </summary>
       public override System.Boolean RTTI_object_set_real(int index, System.Double Value, int Index_in_array)
       { switch(index)
         {
           case 0: // levels_stack
             return false;
           case 1: // DATA
             return false;
           case 2: // Kind
             return false;
           case 3: // Path
             return false;
           case 4: // Main_
             return false;
           case 5: // Edit_
             return false;
           case 6: // Often_refresh
             return false;
           case 7: // First_time_scanned
             return false;
           case 8: // Is_scanning
             return false;
           case 9: // No_more
             return false;
           case 10: // Order_by
             return false;
           case 11: // Descendant
             return false;
           case 12: // History_back
             return false;
           case 13: // History_forw
             return false;
           case 14: // Saved_editor
             return false;
           case 15: // Background_main
             return false;
           case 16: // Percents
             return false;
           case 17: // DATA
             return false;
         }
         return false;
       }

       /// <summary>
       /// Path is the only index that accepts a string.
       /// </summary>
       public override System.Boolean RTTI_object_set_string(int index, System.String Value, int Index_in_array)
       { switch(index)
         {
           case 0: // levels_stack
             return false;
           case 1: // DATA
             return false;
           case 2: // Kind
             return false;
           case 3: // Path
             // Path is stored, and the caller is told the set took effect.
             this.F_Path = Value;
             return true;
           case 4: // Main_
             return false;
           case 5: // Edit_
             return false;
           case 6: // Often_refresh
             return false;
           case 7: // First_time_scanned
             return false;
           case 8: // Is_scanning
             return false;
           case 9: // No_more
             return false;
           case 10: // Order_by
             return false;
           case 11: // Descendant
             return false;
           case 12: // History_back
             return false;
           case 13: // History_forw
             return false;
           case 14: // Saved_editor
             return false;
           case 15: // Background_main
             return false;
           case 16: // Percents
             return false;
           case 17: // DATA
             return false;
         }
         return false;
       }

       // Names of enumerated type constants.
       public static String[] Names_E_kind = new String[] {"'COMPUTER'","'FOLDER'","'NETWORK_SERVER'","'SEARCH'"}; // Array

       // Names of enumerated type constants.
       public static String[] Names_E_sort_order = new String[] {"'BY_NAME'","'BY_EXT'","'BY_SIZE'","'BY_DATE'","'BY_DESCR'"}; // Array
       /// <summary>
       /// The constants count 0 to 4 in declaration order and match Names_E_sort_order by position.
       /// For example, SORT_BY_SIZE is 2, and Names_E_sort_order[2] is "'BY_SIZE'", quote marks
       /// included.
       /// </summary>
       public enum E_sort_order { SORT_BY_NAME, SORT_BY_EXT, SORT_BY_SIZE, SORT_BY_DATE, SORT_BY_DESCR }

       /// <summary>
       /// A single static list, built from one empty string and shared by all instances. Both DATA
       /// entries in the RTTI tables read its Count.
       /// </summary>
       public static AL4.FixAStr DATA = new AL4.FixAStr(new String[] {""});

       /// <summary>
       /// Held as a byte, so values written through RTTI_object_set_int wrap into 0..255; the same
       /// holds for F_Order_by.
       /// </summary>
       public byte        F_Kind;
       public String      F_Path = "";
       public AL4.Ref_obj F_Main_;
       public AL4.Ref_obj F_Edit_;
       public bool        F_Often_refresh;
       public AL4.Ref_obj F_First_time_scanned;
       public bool        F_Is_scanning;
       public bool        F_No_more;
       public byte        F_Order_by;
       public bool        F_Descendant;
       public AL4.DynAStr F_History_back;
       public AL4.DynAStr F_History_forw;
       public AL4.Ref_obj F_Saved_editor;
       /// <summary>
       /// Starts at -1 in Do_init_fields_simple, whereas F_Percents starts at 0.
       /// </summary>
       public long        F_Background_main;
       public long        F_Percents;

      /// <summary>
      /// Gives the object that writes should go to. New points it at the object itself, while
      /// init_class_C_Prototype points the NONE object's write at its Dummy.
      /// </summary>
      public C_Prototype Write
      { get { return (C_Prototype)write; }
        set {     write = value; }
      }

      /// <summary>
      /// Casts the DO made in the constructor. init_class_C_Prototype later replaces DO on the NONE
      /// and Dummy objects with Noneclass_C_Prototype instances.
      /// </summary>
      public new Methods_C_Prototype Do
      { get { return (Methods_C_Prototype)DO; }
      }

      public C_Prototype()
      :base()
      {
        // Creating DO here means both New and New_nofields already have a Do object when they
        // assign This_obj.
        DO = new Methods_C_Prototype(this);
      }

      /// <summary>
      /// Full creation: the hard link is made with 0 as its second argument, the weak link with 1,
      /// and Do gets the weak link target before any field is set.
      /// </summary>
      public static AL4.Ref_obj New()
       {
        C_Prototype Result = new C_Prototype();
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Result.Do.This_obj = Result.weak_link.Obj;

        // The simple step resets numbers, flags and Path, and the next step creates the reference
        // and list fields. The two touch different fields, so their order does not change the
        // result.
        Do_init_fields_simple(Result);

        Do_init_fields_not_simple(Result);

        // The link is returned, not the object; callers reach the C_Prototype through .Obj, as
        // New_owned and init_class_C_Prototype do.
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(C_Prototype Result)
      {
        Result.F_Kind = (byte)(0);
        Result.F_Path = "";
        Result.F_Often_refresh = false;
        Result.F_Is_scanning = false;
        Result.F_No_more = false;
        Result.F_Order_by = (byte)(0);
        Result.F_Descendant = false;
        Result.F_Background_main = -1;
        Result.F_Percents = 0;
      }
      public static void Do_init_fields_not_simple(C_Prototype Result)
      {
        Result.F_levels_stack = new AL4.DynAInt();
        // Main_ and Edit_ start as the hard links of other classes' NONE objects instead of null.
        // Those NONE objects must already exist when New runs, or reading hard_link throws.
        Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        Result.F_Edit_ = C_Paint_table.NoneObj_C_Paint_table.hard_link;
        // First_time_scanned, Saved_editor, levels_stack and both history lists are created fresh
        // here, so no two instances share them at creation.
        Result.F_First_time_scanned = C_Date_time.St_date_time.New();
        Result.F_History_back = new AL4.DynAStr();
        Result.F_History_forw = new AL4.DynAStr();
        // Saved_editor comes from St_editor_state.New, so all eight of its fields start at zero or
        // false.
        Result.F_Saved_editor = C_Prototype.St_editor_state.New();
      }

      /// <summary>
      /// Bare creation: no field is initialised, so reference fields stay null and Path stays "".
      /// The hard link gets 2 as its second argument, where New gives 0. Used to build the NONE and
      /// Dummy objects.
      /// </summary>
      public static AL4.Ref_obj New_nofields()
       {
        C_Prototype Result = new C_Prototype();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Result.Do.This_obj = Result.weak_link.Obj;

        return Result.hard_link;
      }

      public static AL4.Ref_obj  New_owned(AL4.Ref_obj owner)
      {
        // The object is fully initialised by New before Owned_by is called on it. The same hard
        // link that New produced is then handed back.
        AL4.Ref_obj Result = C_Prototype.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

        //Static NoneObj creator
      public static  void init_class_C_Prototype()
      { NoneObj_C_Prototype = (C_Prototype)New_nofields().Obj;
        // Only the NONE object gets Count -1 and the NONE flag. The Dummy made next keeps the
        // values New_nofields gave it, which is how the two are told apart.
        NoneObj_C_Prototype.hard_link.Count = -1;
        NoneObj_C_Prototype.Is_NONE_object = true;
        // The Dummy has to exist before the next line, so that the NONE object's write has a
        // target.
        DummyObj_C_Prototype = (C_Prototype)New_nofields().Obj;

        // Writes made through NoneObj_C_Prototype.Write reach the Dummy, so the NONE object's own
        // fields stay as New_nofields left them.
        NoneObj_C_Prototype.write = DummyObj_C_Prototype;
        // Both shared objects swap the Methods_C_Prototype created in their constructor for a
        // Noneclass_C_Prototype. Calling init_class_C_Prototype again replaces both statics with
        // new objects.
        NoneObj_C_Prototype.DO = new Noneclass_C_Prototype(NoneObj_C_Prototype);
        DummyObj_C_Prototype.DO = new Noneclass_C_Prototype(DummyObj_C_Prototype);
      }

      /// <summary>
      /// Hands back the parent class's NONE object. St_editor_state returns null here instead.
      /// </summary>
      public override AL4.AL4_object NONE_base_obj()
       {   return C_Sorting.NoneObj_C_Sorting;
       }

      /// <summary>
      /// Valid only after init_class_C_Prototype has run; before that NoneObj_C_Prototype is null
      /// and reading hard_link throws.
      /// </summary>
      public override AL4.Ref_obj  NONE_obj_instance()
       {   return C_Prototype.NoneObj_C_Prototype.hard_link;
       }

   /// <summary>
   /// Holds only value fields, so its Do_init_fields_not_simple is empty and Clone copies it
   /// completely. New, New_nofields and Clone all build both links with 1 as the second argument,
   /// unlike C_Prototype.New, which gives the hard link 0. No DO is assigned anywhere in this type.
   /// </summary>
   public class St_editor_state: AL4.Structure_any
   {
       /// <summary>
       /// The copy gets its own hard and weak links and a Write that points at itself, so changing
       /// the clone leaves the source untouched. With only value fields, no data is shared between
       /// them.
       /// </summary>
       public override AL4.Ref_obj Clone()
       {
        St_editor_state Cloned = new St_editor_state();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;

        // A field added to St_editor_state must also be copied here, or every clone keeps that
        // field's default value.
        Cloned.f_Saved = this.f_Saved;
        Cloned.f_Top_line = this.f_Top_line;
        Cloned.f_Cur_line = this.f_Cur_line;
        Cloned.f_Content_w = this.f_Content_w;
        Cloned.f_Content_h = this.f_Content_h;
        Cloned.f_Caret_off = this.f_Caret_off;
        Cloned.f_Order_by = this.f_Order_by;
        Cloned.f_Descendant = this.f_Descendant;

        return Cloned.hard_link;
       }


      public bool        f_Saved;
      public long        f_Top_line;
      public long        f_Cur_line;
      public double      f_Content_w;
      public double      f_Content_h;
      public double      f_Caret_off;
      public byte        f_Order_by;
      public bool        f_Descendant;

      /// <summary>
      /// The new modifier hides the base Write and casts write to St_editor_state.
      /// </summary>
      public new St_editor_state Write
      { get { return (St_editor_state)write; }
        set {     write = value; }
      }

      public St_editor_state()
      :base()
      {
      }

      /// <summary>
      /// New and New_nofields give equal results for this type: Do_init_fields_simple writes only
      /// the false and 0 defaults that C# already gives a new object, and the second step does
      /// nothing.
      /// </summary>
      public static AL4.Ref_obj New()
       {
        St_editor_state Result = new St_editor_state();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;


        Do_init_fields_simple(Result);

        Do_init_fields_not_simple(Result);

        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_editor_state Result)
      {
        Result.f_Saved = false;
        Result.f_Top_line = 0;
        Result.f_Cur_line = 0;
        Result.f_Content_w = 0;
        Result.f_Content_h = 0;
        Result.f_Caret_off = 0;
        Result.f_Order_by = (byte)(0);
        Result.f_Descendant = false;
      }
      public static void Do_init_fields_not_simple(St_editor_state Result)
      {
      }

      public static AL4.Ref_obj New_nofields()
       {
        St_editor_state Result = new St_editor_state();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;

        return Result.hard_link;
      }

      public static AL4.Ref_obj  New_owned(AL4.Ref_obj owner)
      {
        // As with C_Prototype.New_owned, the structure is fully initialised before Owned_by is
        // called, and the new hard link is returned.
        AL4.Ref_obj Result = St_editor_state.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

        //Static NoneObj creator
      public static  void init_class_St_editor_state()
      { NoneObj_St_editor_state = (St_editor_state)New_nofields().Obj;
        // Marks the NONE object the same way C_Prototype does and points its write at the Dummy
        // created next. No DO is replaced, because this type sets none.
        NoneObj_St_editor_state.hard_link.Count = -1;
        NoneObj_St_editor_state.Is_NONE_object = true;
        DummyObj_St_editor_state = (St_editor_state)New_nofields().Obj;

        NoneObj_St_editor_state.write = DummyObj_St_editor_state;
      }

      /// <summary>
      /// The structure has no base NONE object, so it returns null where C_Prototype returns
      /// C_Sorting's.
      /// </summary>
      public override AL4.AL4_object NONE_base_obj()
       {   return null;
       }

      /// <summary>
      /// Needs init_class_St_editor_state to have run; until then NoneObj_St_editor_state is null
      /// and reading hard_link throws.
      /// </summary>
      public override AL4.Ref_obj  NONE_obj_instance()
       {   return St_editor_state.NoneObj_St_editor_state.hard_link;
       }

      //Backward Reference to the Defenition of St_editor_state
      public static St_editor_state NoneObj_St_editor_state;

      //Dummy object instance required for some inner initilization issues
      public static St_editor_state DummyObj_St_editor_state;



   }
  }
}
