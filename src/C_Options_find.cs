/*
 * An AL4 runtime dialog class derived from C_Dialog_common. It holds 46 labels, 46 edits (the
 * letters A to Z and twenty signs), a memo, two checkboxes and a close button as hard links, plus
 * a link to its Find window and two flags. New builds an instance, then Do_init_fields_simple
 * resets every inherited and own plain field, and Do_init_fields_not_simple points every object
 * reference at the NONE object of its class. The init_class methods of all those classes must
 * therefore already have run. The RTTI overrides number the own fields after the base class's, and
 * only the two flags can be written through them. M_nosp turns one edit's content into a token.
 */
using System;
using System.IO;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// The options dialog of Find: the table of characters that a search also finds in place of
  /// each letter and sign (one edit a character), whether translations are used, and whether
  /// file contents are searched. Behaviour is in Methods_C_Options_find.
  /// </summary>
  public class C_Options_find : C_Dialog_common
  {
    public static int First_localize_item_C_Options_find = 760;
    /// <summary>
    /// Both are null until init_class_C_Options_find runs; NONE_obj_instance and writes through the
    /// NONE object depend on them.
    /// </summary>
    public static C_Options_find NoneObj_C_Options_find;
    public static C_Options_find DummyObj_C_Options_find;
    /// <summary>
    /// Hides the base class's DATA; own index 99 in RTTI_object_info_field reports the element
    /// count of this table, not the inherited one.
    /// </summary>
    public static new FixAStr DATA = new FixAStr(new string[] { "" });

    /// <summary>The Find window these options belong to; a weak link.</summary>
    public Ref_obj F_Find_;
    /// <summary>
    /// Both flags start false, here and again in Do_init_fields_simple. They are the only own
    /// fields that RTTI_object_set_bool can change, at own indexes 1 and 2.
    /// </summary>
    public bool F_constructed = false;
    public bool F_loading_tr = false;
    /// <summary>
    /// 46 labels at own indexes 3 to 48; each starts at the C_Label NONE link through New, while
    /// New_nofields leaves them null.
    /// </summary>
    public Ref_obj F_Label_1;
    public Ref_obj F_Label_2;
    public Ref_obj F_Label_3;
    public Ref_obj F_Label_4;
    public Ref_obj F_Label_5;
    public Ref_obj F_Label_6;
    public Ref_obj F_Label_7;
    public Ref_obj F_Label_8;
    public Ref_obj F_Label_9;
    public Ref_obj F_Label_10;
    public Ref_obj F_Label_11;
    public Ref_obj F_Label_12;
    public Ref_obj F_Label_13;
    public Ref_obj F_Label_14;
    public Ref_obj F_Label_15;
    public Ref_obj F_Label_16;
    public Ref_obj F_Label_17;
    public Ref_obj F_Label_18;
    public Ref_obj F_Label_19;
    public Ref_obj F_Label_20;
    public Ref_obj F_Label_21;
    public Ref_obj F_Label_22;
    public Ref_obj F_Label_23;
    public Ref_obj F_Label_24;
    public Ref_obj F_Label_25;
    public Ref_obj F_Label_26;
    public Ref_obj F_Label_27;
    public Ref_obj F_Label_28;
    public Ref_obj F_Label_29;
    public Ref_obj F_Label_30;
    public Ref_obj F_Label_31;
    public Ref_obj F_Label_32;
    public Ref_obj F_Label_33;
    public Ref_obj F_Label_34;
    public Ref_obj F_Label_35;
    public Ref_obj F_Label_36;
    public Ref_obj F_Label_37;
    public Ref_obj F_Label_38;
    public Ref_obj F_Label_39;
    public Ref_obj F_Label_40;
    public Ref_obj F_Label_41;
    public Ref_obj F_Label_42;
    public Ref_obj F_Label_43;
    public Ref_obj F_Label_44;
    public Ref_obj F_Label_45;
    public Ref_obj F_Label_46;
    /// <summary>
    /// 46 edits at own indexes 49 to 94, letters first and then the signs. Each starts at the
    /// C_Edit NONE link, not null, when built through New.
    /// </summary>
    public Ref_obj F_Edit_A;
    public Ref_obj F_Edit_B;
    public Ref_obj F_Edit_C;
    public Ref_obj F_Edit_D;
    public Ref_obj F_Edit_E;
    public Ref_obj F_Edit_F;
    public Ref_obj F_Edit_G;
    public Ref_obj F_Edit_H;
    public Ref_obj F_Edit_I;
    public Ref_obj F_Edit_J;
    public Ref_obj F_Edit_K;
    public Ref_obj F_Edit_L;
    public Ref_obj F_Edit_M;
    public Ref_obj F_Edit_N;
    public Ref_obj F_Edit_O;
    public Ref_obj F_Edit_P;
    public Ref_obj F_Edit_Q;
    public Ref_obj F_Edit_R;
    public Ref_obj F_Edit_S;
    public Ref_obj F_Edit_T;
    public Ref_obj F_Edit_U;
    public Ref_obj F_Edit_V;
    public Ref_obj F_Edit_W;
    public Ref_obj F_Edit_X;
    public Ref_obj F_Edit_Y;
    public Ref_obj F_Edit_Z;
    public Ref_obj F_Edit_amp;
    public Ref_obj F_Edit_apostroph;
    public Ref_obj F_Edit_backslash;
    public Ref_obj F_Edit_close_par;
    public Ref_obj F_Edit_close_sq;
    public Ref_obj F_Edit_comma;
    public Ref_obj F_Edit_dog;
    public Ref_obj F_Edit_dollar;
    public Ref_obj F_Edit_dot;
    public Ref_obj F_Edit_open_par;
    public Ref_obj F_Edit_open_sq;
    public Ref_obj F_Edit_percent;
    public Ref_obj F_Edit_plus;
    public Ref_obj F_Edit_roof;
    public Ref_obj F_Edit_semicolon;
    public Ref_obj F_Edit_sharp;
    public Ref_obj F_Edit_slash;
    public Ref_obj F_Edit_star;
    public Ref_obj F_Edit_tilda;
    public Ref_obj F_Edit_underline;
    /// <summary>
    /// Memo at own index 95, the two checkboxes at 96 and 97, the close button at 98; DATA follows
    /// at 99.
    /// </summary>
    public Ref_obj F_Memo_1;
    public Ref_obj F_Use_translations;
    public Ref_obj F_Use_searching_in_files;
    public Ref_obj F_Button_close;

    public override int RTTI_object_type() { return 113; } // Type = "C_Options_find"

    /// <summary>
    /// The base class's fields come first, under their own indexes; this class's 99 fields and its
    /// DATA follow them, in declaration order. Every RTTI_ method below uses that one numbering.
    /// </summary>
    public override int RTTI_object_field_count() { return base.RTTI_object_field_count() + 100; }

    public override string RTTI_object_field_name(int index)
    { int own = index - base.RTTI_object_field_count();
      // Example: if the base reports 70 fields, index 69 goes to the base and index 70 is own 0,
      // Find_. Index 169 is own 99, DATA, and index 170 is own 100, which matches no case and
      // returns an empty string.
      if (own < 0) return base.RTTI_object_field_name(index);
      switch (own)
      {
        // The names are literals without the F_ prefix of the C# fields, so renaming a C# field
        // does not change what RTTI reports.
        case 0: return "Find_";
        case 1: return "constructed";
        case 2: return "loading_tr";
        case 3: return "Label_1";
        case 4: return "Label_2";
        case 5: return "Label_3";
        case 6: return "Label_4";
        case 7: return "Label_5";
        case 8: return "Label_6";
        case 9: return "Label_7";
        case 10: return "Label_8";
        case 11: return "Label_9";
        case 12: return "Label_10";
        case 13: return "Label_11";
        case 14: return "Label_12";
        case 15: return "Label_13";
        case 16: return "Label_14";
        case 17: return "Label_15";
        case 18: return "Label_16";
        case 19: return "Label_17";
        case 20: return "Label_18";
        case 21: return "Label_19";
        case 22: return "Label_20";
        case 23: return "Label_21";
        case 24: return "Label_22";
        case 25: return "Label_23";
        case 26: return "Label_24";
        case 27: return "Label_25";
        case 28: return "Label_26";
        case 29: return "Label_27";
        case 30: return "Label_28";
        case 31: return "Label_29";
        case 32: return "Label_30";
        case 33: return "Label_31";
        case 34: return "Label_32";
        case 35: return "Label_33";
        case 36: return "Label_34";
        case 37: return "Label_35";
        case 38: return "Label_36";
        case 39: return "Label_37";
        case 40: return "Label_38";
        case 41: return "Label_39";
        case 42: return "Label_40";
        case 43: return "Label_41";
        case 44: return "Label_42";
        case 45: return "Label_43";
        case 46: return "Label_44";
        case 47: return "Label_45";
        case 48: return "Label_46";
        case 49: return "Edit_A";
        case 50: return "Edit_B";
        case 51: return "Edit_C";
        case 52: return "Edit_D";
        case 53: return "Edit_E";
        case 54: return "Edit_F";
        case 55: return "Edit_G";
        case 56: return "Edit_H";
        case 57: return "Edit_I";
        case 58: return "Edit_J";
        case 59: return "Edit_K";
        case 60: return "Edit_L";
        case 61: return "Edit_M";
        case 62: return "Edit_N";
        case 63: return "Edit_O";
        case 64: return "Edit_P";
        case 65: return "Edit_Q";
        case 66: return "Edit_R";
        case 67: return "Edit_S";
        case 68: return "Edit_T";
        case 69: return "Edit_U";
        case 70: return "Edit_V";
        case 71: return "Edit_W";
        case 72: return "Edit_X";
        case 73: return "Edit_Y";
        case 74: return "Edit_Z";
        case 75: return "Edit_amp";
        case 76: return "Edit_apostroph";
        case 77: return "Edit_backslash";
        case 78: return "Edit_close_par";
        case 79: return "Edit_close_sq";
        case 80: return "Edit_comma";
        case 81: return "Edit_dog";
        case 82: return "Edit_dollar";
        case 83: return "Edit_dot";
        case 84: return "Edit_open_par";
        case 85: return "Edit_open_sq";
        case 86: return "Edit_percent";
        case 87: return "Edit_plus";
        case 88: return "Edit_roof";
        case 89: return "Edit_semicolon";
        case 90: return "Edit_sharp";
        case 91: return "Edit_slash";
        case 92: return "Edit_star";
        case 93: return "Edit_tilda";
        case 94: return "Edit_underline";
        case 95: return "Memo_1";
        case 96: return "Use_translations";
        case 97: return "Use_searching_in_files";
        case 98: return "Button_close";
        // DATA is always last. RTTI_object_info_field and RTTI_object_set_bool use these same own
        // numbers, so adding or moving a field means updating all three switches and the count of
        // 100.
        case 99: return "DATA";
      }
      return "";
    }

    public override int RTTI_object_info_field(int index, int What)
    { int own = index - base.RTTI_object_field_count();
      // Same offset as in RTTI_object_field_name; a negative own index is a base field and the
      // base answers it.
      if (own < 0) return base.RTTI_object_info_field(index, What);
      // Each own field answers What 0 to 4. All labels share one What 0 value and all edits
      // another, while the memo, the checkboxes, the button and the flags each have their own.
      // What 3 is 1 for every field, and only DATA has 1 for What 1 and 2 and its element count
      // for What 4. An unknown What or own index breaks out to 0.
      switch (own)
      {
        // The Find window link has its own What 0 value, distinct from every control field.
        case 0: switch (What) { case 0: return 15; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Find_
        // The two bool flags share one What 0 value between them.
        case 1: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // constructed
        case 2: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // loading_tr
        case 3: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_1
        case 4: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_2
        case 5: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_3
        case 6: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_4
        case 7: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_5
        case 8: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_6
        case 9: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_7
        case 10: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_8
        case 11: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_9
        case 12: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_10
        case 13: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_11
        case 14: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_12
        case 15: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_13
        case 16: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_14
        case 17: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_15
        case 18: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_16
        case 19: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_17
        case 20: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_18
        case 21: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_19
        case 22: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_20
        case 23: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_21
        case 24: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_22
        case 25: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_23
        case 26: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_24
        case 27: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_25
        case 28: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_26
        case 29: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_27
        case 30: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_28
        case 31: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_29
        case 32: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_30
        case 33: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_31
        case 34: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_32
        case 35: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_33
        case 36: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_34
        case 37: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_35
        case 38: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_36
        case 39: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_37
        case 40: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_38
        case 41: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_39
        case 42: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_40
        case 43: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_41
        case 44: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_42
        case 45: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_43
        case 46: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_44
        case 47: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_45
        case 48: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_46
        case 49: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_A
        case 50: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_B
        case 51: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_C
        case 52: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_D
        case 53: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_E
        case 54: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_F
        case 55: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_G
        case 56: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_H
        case 57: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_I
        case 58: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_J
        case 59: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_K
        case 60: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_L
        case 61: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_M
        case 62: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_N
        case 63: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_O
        case 64: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_P
        case 65: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_Q
        case 66: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_R
        case 67: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_S
        case 68: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_T
        case 69: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_U
        case 70: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_V
        case 71: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_W
        case 72: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_X
        case 73: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_Y
        case 74: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_Z
        case 75: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_amp
        case 76: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_apostroph
        case 77: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_backslash
        case 78: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_close_par
        case 79: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_close_sq
        case 80: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_comma
        case 81: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_dog
        case 82: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_dollar
        case 83: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_dot
        case 84: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_open_par
        case 85: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_open_sq
        case 86: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_percent
        case 87: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_plus
        case 88: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_roof
        case 89: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_semicolon
        case 90: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_sharp
        case 91: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_slash
        case 92: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_star
        case 93: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_tilda
        case 94: switch (What) { case 0: return 79; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Edit_underline
        case 95: switch (What) { case 0: return 81; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Memo_1
        case 96: switch (What) { case 0: return 78; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Use_translations
        case 97: switch (What) { case 0: return 78; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Use_searching_in_files
        case 98: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_close
        // The only own entry whose What 4 is not 0: it reports how many strings DATA holds.
        case 99: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; // DATA
      }
      return 0;
    }

    public override string RTTI_object_get_string(int index, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      // Base indexes go to the base; every own index, DATA included, falls to the empty switch and
      // yields an empty string.
      if (own < 0) return base.RTTI_object_get_string(index, Index_in_array);
      switch (own)
      {
      }
      return "";
    }

    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      // Base indexes are handed on first, so inherited bool fields stay settable through the base
      // class.
      if (own < 0) return base.RTTI_object_set_bool(index, Value, Index_in_array);
      switch (own)
      {
        // Returns true once the value is stored. Any other own index, the object links included,
        // reaches the false below.
        case 1: this.F_constructed = Value; return true;
        case 2: this.F_loading_tr = Value; return true;
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      // No own field is an integer, so every own index is refused with false.
      if (own < 0) return base.RTTI_object_set_int(index, Value, Index_in_array);
      switch (own)
      {
      }
      return false;
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      // No own field is a real number either; own indexes return false.
      if (own < 0) return base.RTTI_object_set_real(index, Value, Index_in_array);
      switch (own)
      {
      }
      return false;
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      // No own field takes a string; own indexes return false, and base indexes still reach the
      // base setter.
      if (own < 0) return base.RTTI_object_set_string(index, Value, Index_in_array);
      switch (own)
      {
      }
      return false;
    }

    /// <summary>
    /// Hides the base Write; the cast holds because New sets write to the object itself and
    /// init_class sets the NONE object's to the dummy, both of this class.
    /// </summary>
    public new C_Options_find Write
    { get { return (C_Options_find)write; }
      set { write = value; }
    }

    public new Methods_C_Options_find Do
    { get { return (Methods_C_Options_find)DO; }
    }

    public C_Options_find()
      : base()
    {
      // Runs after the base constructor, so this method set replaces any one the base attached;
      // Do's cast depends on that.
      DO = new Methods_C_Options_find(this);
    }

    /// <summary>
    /// Builds the object directly rather than through C_Dialog_common.New, so every inherited field
    /// is set by the two initialisers called below.
    /// </summary>
    public static new Ref_obj New()
    {
      C_Options_find Result = new C_Options_find();
      // Hard link with 0 and weak link with 1; New_nofields differs only in giving the hard link
      // 2.
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      // Set only after both links exist, because the method set reaches the object through the
      // weak link.
      Result.Do.This_obj = Result.weak_link.Obj;

      // Plain fields first, object fields second. The object has no owner yet; New_owned adds one
      // only after New returns.
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Options_find Result)
    {
      // Inherited plain fields are reset here one by one along with the two own flags, since no
      // base initialiser is called.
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
      // One of three fields that start true rather than at the C# default; the others are
      // F_Ask_app_name and F_Center.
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
      Result.F_Center = true;
      Result.F_Hint = "";
      // The two own flags are reset last, after all inherited plain fields.
      Result.F_constructed = false;
      Result.F_loading_tr = false;
    }

    public static void Do_init_fields_not_simple(C_Options_find Result)
    {
      // Each inherited array is built around the NONE link of its element class. A static NoneObj
      // field that is still null here throws NullReferenceException at once, so the init_class
      // methods of these classes must run before New.
      Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      // The geometry and key records each get a fresh instance from their own New rather than a
      // shared NONE object, so no two dialogs share them.
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
      // Plain-value arrays start as new empty dynamic arrays.
      Result.F_columns = new AL4.DynAInt();
      Result.F_aliases = new AL4.DynAStr();
      Result.F_aligns = new AL4.DynABool();
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key = C_Form.St_key_info.New();
      Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new AL4.DynAByte();
      Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
      Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
      Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
      Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
      // Until it is assigned, this link points at the C_Find NONE object, never at null.
      Result.F_Find_ = C_Find.NoneObj_C_Find.hard_link;
      // Every label, edit, memo, checkbox and button link starts at its class's NONE object.
      // Reading through one before it is assigned reaches that NONE object rather than failing on
      // null.
      Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_7 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_8 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_9 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_10 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_11 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_12 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_13 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_14 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_15 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_16 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_17 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_18 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_19 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_20 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_21 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_22 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_23 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_24 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_25 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_26 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_27 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_28 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_29 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_30 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_31 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_32 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_33 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_34 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_35 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_36 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_37 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_38 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_39 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_40 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_41 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_42 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_43 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_44 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_45 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_46 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Edit_A = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_B = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_C = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_D = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_E = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_F = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_G = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_H = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_I = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_J = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_K = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_L = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_M = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_N = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_O = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_P = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_Q = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_R = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_S = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_T = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_U = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_V = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_W = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_X = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_Y = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_Z = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_amp = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_apostroph = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_backslash = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_close_par = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_close_sq = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_comma = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_dog = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_dollar = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_dot = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_open_par = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_open_sq = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_percent = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_plus = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_roof = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_semicolon = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_sharp = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_slash = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_star = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_tilda = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_underline = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Memo_1 = C_Memo.NoneObj_C_Memo.hard_link;
      Result.F_Use_translations = C_Checkbox.NoneObj_C_Checkbox.hard_link;
      Result.F_Use_searching_in_files = C_Checkbox.NoneObj_C_Checkbox.hard_link;
      Result.F_Button_close = C_Button.NoneObj_C_Button.hard_link;
    }

    /// <summary>
    /// No initialiser runs, so the own Ref_obj fields stay null and the flags keep their false
    /// initialisers; init_class builds the NONE and dummy objects this way.
    /// </summary>
    public static new Ref_obj New_nofields()
    {
      C_Options_find Result = new C_Options_find();
      // 2 instead of New's 0 for the hard link.
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    public static new Ref_obj New_owned(Ref_obj owner)
    {
      // A fully initialised object is built first and only then attached to owner; the same hard
      // link is returned.
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    public static void init_class_C_Options_find()
    {
      // Order: the NONE object first with its count forced to -1 and its NONE flag set, then the
      // dummy, then the NONE object's write target redirected to the dummy.
      NoneObj_C_Options_find = (C_Options_find)New_nofields().Obj;
      NoneObj_C_Options_find.hard_link.Count = -1;
      NoneObj_C_Options_find.Is_NONE_object = true;
      DummyObj_C_Options_find = (C_Options_find)New_nofields().Obj;
      NoneObj_C_Options_find.write = DummyObj_C_Options_find;
      // Replaces the constructor's Methods_C_Options_find on both shared objects with the
      // Noneclass set.
      NoneObj_C_Options_find.DO = new Noneclass_C_Options_find(NoneObj_C_Options_find);
      DummyObj_C_Options_find.DO = new Noneclass_C_Options_find(DummyObj_C_Options_find);
    }

    /// <summary>
    /// Points at the base class's NONE object, whereas the native runtime classes return null here
    /// because they have no base NONE object.
    /// </summary>
    public override AL4_object NONE_base_obj() { return C_Dialog_common.NoneObj_C_Dialog_common; }
    /// <summary>
    /// Null until init_class_C_Options_find has run, so an earlier call throws
    /// NullReferenceException.
    /// </summary>
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Options_find.hard_link; }

    /// <summary>
    /// One token of Find's translation string: the key X_Key followed by the text of the edit
    /// X_Edit with its spaces removed, and a space; "" when the edit is empty, so a key without
    /// substitutes is left out (the loader splits the string on spaces).
    /// </summary>
    public static string M_nosp(Ref_obj X_Edit, string X_Key)
    {
      // Only the plain space character is removed; tabs and other whitespace stay in the token.
      // The cast throws InvalidCastException if the link holds a class other than C_Edit.
      string Text = ((C_Edit)X_Edit.Obj).Do.M_Text().Replace(" ", "");
      // An edit holding nothing but spaces also counts as empty and yields no token.
      if ("".Equals(Text)) return "";
      // Example: key "A" with edit text "4 @" becomes "A4@ ". The trailing space ends the token,
      // so several calls can be concatenated directly.
      return X_Key + Text + " ";
    }

  }
}
