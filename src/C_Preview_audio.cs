/*
 * Holds the state of an audio preview: clip path, size, duration, control-button rectangles, mouse
 * and timing snapshots, a raw tag byte buffer, and a static table of numbered genre names. Objects
 * are built through factory methods that create hard and weak reference links, point Write at the
 * object itself and fill fields in two passes. The separate NONE object redirects its writes to a
 * dummy. A set of indexed RTTI overrides lets generic code list, describe, read and set fields by
 * position. The class also has a static helper that draws a label and tag value pair on a canvas.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace EvviTor
{
  public class C_Preview_audio : C_Preview
  {

    /// <summary>
    /// Set once in the static constructor and not changed anywhere else in this class.
    /// </summary>
    public static int First_localize_item_C_Preview_audio;

    /// <summary>
    /// Shared placeholder object made by init_class_C_Preview_audio with a hard count of -1;
    /// NONE_obj_instance hands out its hard link.
    /// </summary>
    public static C_Preview_audio NoneObj_C_Preview_audio;

    /// <summary>
    /// Target of the NONE object's write link, so writes made through the placeholder land here and
    /// leave the placeholder unchanged.
    /// </summary>
    public static C_Preview_audio DummyObj_C_Preview_audio;


    /// <summary>
    /// Quoted names for three control buttons, in the order PREV, NEXT, STOP.
    /// </summary>
    public static string[] Names_E_control_button;
    public AL4.Ref_obj F_Dir_; //Class C_Directory
    /// <summary>
    /// Rectangle list built with the St_rect NONE object's hard link as its default element; RTTI
    /// index 11 reports its Count as the array length.
    /// </summary>
    public AL4.DynAObjHard F_buttons; //Class C_Geometry.St_rect
    /// <summary>
    /// Starts at -1, not 0, in Do_init_fields_simple; RTTI_object_set_int index 12 is the only
    /// indexed setter that writes it.
    /// </summary>
    public Int64 F_button_pressed;
    /// <summary>
    /// Written by RTTI_object_set_real index 13 and reset to 0 when fields are initialised.
    /// </summary>
    public double F_current_p;
    public AL4.Ref_obj F_last_mouse_pos; //Class C_Geometry.St_point
    public AL4.DynAStr F_Played;
    public AL4.DynAStr F_Table_genres;
    /// <summary>
    /// Raw byte buffer whose Count RTTI index 17 reports as its array length.
    /// </summary>
    public AL4.DynAByte F_Tag;
    /// <summary>
    /// The three time fields each get their own new St_date_time in Do_init_fields_not_simple, so
    /// no two objects share one instance.
    /// </summary>
    public AL4.Ref_obj F_Time_play_pressed; //Class C_Date_time.St_date_time
    public AL4.Ref_obj F_Time_start_playing; //Class C_Date_time.St_date_time
    public AL4.Ref_obj F_Time_media_command; //Class C_Date_time.St_date_time

    /// <summary>
    /// Fixed string table filled once in the static constructor and reported by RTTI indices 9 and
    /// 21.
    /// </summary>
    public static AL4.FixAStr DATA;

    /// <summary>
    /// Runs once before first use of the class, so DATA and the button names exist before any
    /// factory or RTTI call reads them.
    /// </summary>
    static C_Preview_audio()
    {
      First_localize_item_C_Preview_audio = 448;
      Names_E_control_button = new string[] { "'PREV'", "'NEXT'", "'STOP'" };
      // Each real entry is a decimal number, a tab, then a genre name, with numbers running 00 to
      // 191 in order. One empty string at each end gives 194 entries in all, so entry i+1 holds
      // number i, e.g. entry 1 is "00\tBlues".
      DATA = new AL4.FixAStr(new string[]
      {
        "",
        "00\tBlues",
        "01\tClassic rock",
        "02\tCountry",
        "03\tDance",
        "04\tDisco",
        "05\tFunk",
        "06\tGrunge",
        "07\tHip-hop",
        "08\tJazz",
        "09\tMetal",
        "10\tNew age",
        "11\tOldies",
        "12\tOther",
        "13\tPop",
        "14\tRhythm and blues",
        "15\tRap",
        "16\tReggae",
        "17\tRock",
        "18\tTechno",
        "19\tIndustrial",
        "20\tAlternative",
        "21\tSka",
        "22\tDeath metal",
        "23\tPranks",
        "24\tSoundtrack",
        "25\tEuro-techno",
        "26\tAmbient",
        "27\tTrip-hop",
        "28\tVocal",
        "29\tJazz & funk",
        "30\tFusion",
        "31\tTrance",
        "32\tClassical",
        "33\tInstrumental",
        "34\tAcid",
        "35\tHouse",
        "36\tGame",
        "37\tSound clip",
        "38\tGospel",
        "39\tNoise",
        "40\tAlternative rock",
        "41\tBass",
        "42\tSoul",
        "43\tPunk",
        "44\tSpace",
        "45\tMeditative",
        "46\tInstrumental pop",
        "47\tInstrumental rock",
        "48\tEthnic",
        "49\tGothic",
        "50\tDarkwave",
        "51\tTechno-industrial",
        "52\tElectronic",
        "53\tPop-folk",
        "54\tEurodance",
        "55\tDream",
        "56\tSouthern rock",
        "57\tComedy",
        "58\tCult",
        "59\tGangsta",
        "60\tTop 40",
        "61\tChristian rap",
        "62\tPop/funk",
        "63\tJungle music",
        "64\tNative US",
        "65\tCabaret",
        "66\tNew wave",
        "67\tPsychedelic",
        "68\tRave",
        "69\tShowtunes",
        "70\tTrailer",
        "71\tLo-fi",
        "72\tTribal",
        "73\tAcid punk",
        "74\tAcid jazz",
        "75\tPolka",
        "76\tRetro",
        "77\tMusical",
        "78\tRock 'n' roll",
        "79\tHard rock",
        "80\tFolk",
        "81\tFolk rock",
        "82\tNational folk",
        "83\tSwing",
        "84\tFast fusion",
        "85\tBebop",
        "86\tLatin",
        "87\tRevival",
        "88\tCeltic",
        "89\tBluegrass",
        "90\tAvantgarde",
        "91\tGothic rock",
        "92\tProgressive rock",
        "93\tPsychedelic rock",
        "94\tSymphonic rock",
        "95\tSlow rock",
        "96\tBig band",
        "97\tChorus",
        "98\tEasy listening",
        "99\tAcoustic",
        "100\tHumour",
        "101\tSpeech",
        "102\tChanson",
        "103\tOpera",
        "104\tChamber music",
        "105\tSonata",
        "106\tSymphony",
        "107\tBooty bass",
        "108\tPrimus",
        "109\tPorn groove",
        "110\tSatire",
        "111\tSlow jam",
        "112\tClub",
        "113\tTango",
        "114\tSamba",
        "115\tFolklore",
        "116\tBallad",
        "117\tPower ballad",
        "118\tRhythmic Soul",
        "119\tFreestyle",
        "120\tDuet",
        "121\tPunk rock",
        "122\tDrum solo",
        "123\tA cappella",
        "124\tEuro-house",
        "125\tDance hall",
        "126\tGoa music",
        "127\tDrum & bass",
        "128\tClub-house",
        "129\tHardcore techno",
        "130\tTerror",
        "131\tIndie",
        "132\tBritpop",
        "133\tNegerpunk",
        "134\tPolsk punk",
        "135\tBeat",
        "136\tChristian gangsta rap",
        "137\tHeavy metal",
        "138\tBlack metal",
        "139\tCrossover",
        "140\tContemporary Christian",
        "141\tChristian rock",
        "142\tMerengue",
        "143\tSalsa",
        "144\tThrash metal",
        "145\tAnime",
        "146\tJpop",
        "147\tSynthpop",
        "148\tChristmas",
        "149\tArt rock",
        "150\tBaroque",
        "151\tBhangra",
        "152\tBig beat",
        "153\tBreakbeat",
        "154\tChillout",
        "155\tDowntempo",
        "156\tDub",
        "157\tEBM",
        "158\tEclectic",
        "159\tElectro",
        "160\tElectroclash",
        "161\tEmo",
        "162\tExperimental",
        "163\tGarage",
        "164\tGlobal",
        "165\tIDM",
        "166\tIllbient",
        "167\tIndustro-Goth",
        "168\tJam Band",
        "169\tKrautrock",
        "170\tLeftfield",
        "171\tLounge",
        "172\tMath rock",
        "173\tNew romantic",
        "174\tNu-breakz",
        "175\tPost-punk",
        "176\tPost-rock",
        "177\tPsytrance",
        "178\tShoegaze",
        "179\tSpace rock",
        "180\tTrop rock",
        "181\tWorld music",
        "182\tNeoclassical",
        "183\tAudiobook",
        "184\tAudio theatre",
        "185\tNeue Deutsche Welle",
        "186\tPodcast",
        "187\tIndie rock",
        "188\tG-Funk",
        "189\tDubstep",
        "190\tGarage rock",
        "191\tPsybient",
        ""
      });
    }

    /// <summary>
    /// Returns this class's fixed type number.
    /// </summary>
    override public int RTTI_object_type() { return 36; }
    #region RTTI_functions
    /// <summary>
    /// Must match the number of cases handled below: indices 0 to 21 give 22 fields, and any index
    /// outside that range falls to a default.
    /// </summary>
    override public int RTTI_object_field_count()
    {
      return 22;
    }
    /***************************/
    override public string RTTI_object_field_name(int index)
    {
      switch (index)
      {
      case 0: return "Main_";
      case 1: return "Path";
      case 2: return "Area";
      case 3: return "Duration";
      case 4: return "Is_preparing";
      case 5: return "Last_time";
      case 6: return "Modified";
      case 7: return "Size";
      case 8: return "Loaded";
      case 9: return "DATA";
      case 10: return "Dir_";
      case 11: return "buttons";
      case 12: return "button_pressed";
      case 13: return "current_p";
      case 14: return "last_mouse_pos";
      case 15: return "Played";
      case 16: return "Table_genres";
      case 17: return "Tag";
      case 18: return "Time_play_pressed";
      case 19: return "Time_start_playing";
      case 20: return "Time_media_command";
      case 21: return "DATA";
      }
      return "";
    }
    /***************************/
    override public int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
      case 0: switch (What)
        {
        case 0: return 6;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 1: switch (What)
        {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 2: switch (What)
        {
        case 0: return 263;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 3: switch (What)
        {
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 4: switch (What)
        {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 5: switch (What)
        {
        case 0: return 221;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 6: switch (What)
        {
        case 0: return 221;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 7: switch (What)
        {
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 8: switch (What)
        {
        case 0: return 179;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 9: switch (What)
        {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        // DATA is fixed after the static constructor, so this returns 194.
        case 4: return DATA.Count;
        default: break;
        }
        break;
      case 10: switch (What)
        {
        case 0: return 48;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 11: switch (What)
        {
        case 0: return 263;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_buttons.Count;
        default: break;
        }
        break;
      case 12: switch (What)
        {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
        }
        break;
      case 13: switch (What)
        {
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
        }
        break;
      case 14: switch (What)
        {
        case 0: return 262;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
        }
        break;
      case 15: switch (What)
        {
        case 0: return 5;
        case 1: return 1;
        case 2: return 0;
        case 3: return 1;
        case 4: return F_Played.Count;
        default: break;
        }
        break;
      case 16: switch (What)
        {
        case 0: return 5;
        case 1: return 1;
        case 2: return 0;
        case 3: return 1;
        case 4: return F_Table_genres.Count;
        default: break;
        }
        break;
      case 17: switch (What)
        {
        case 0: return 180;
        case 1: return 1;
        case 2: return 0;
        case 3: return 1;
        case 4: return F_Tag.Count;
        default: break;
        }
        break;
      case 18: switch (What)
        {
        case 0: return 221;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 19: switch (What)
        {
        case 0: return 221;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 20: switch (What)
        {
        case 0: return 221;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
        }
        break;
      case 21: switch (What)
        {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
        default: break;
        }
        break;
      }
      return 0;
    }
    /***************************/
    override public string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
      case 0: return "";
      case 1: return F_Path;
      case 2: return "";
      case 3: return "";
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
      }
      return "";
    }
    /***************************/
    override public bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: F_Is_preparing = Value; return true;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: F_Loaded = Value; return true;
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
      }
      return false;
    }
    /***************************/
    override public bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array)
    {
      switch (index)
      {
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
      case 12: F_button_pressed = Value; return true;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      }
      return false;
    }
    /***************************/
    override public bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
      {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: F_Duration = Value; return true;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: F_Size = Value; return true;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: F_current_p = Value; return true;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      }
      return false;
    }
    /***************************/
    override public bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index)
      {
      case 0: return false;
      case 1: F_Path = Value;return true;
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
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      }
      return false;
    }
    #endregion
    /// <summary>
    /// Hides the base Write so callers get the derived type. The getter's cast throws if write ever
    /// holds an object of another type.
    /// </summary>
    public new C_Preview_audio Write
    {
      get { return (C_Preview_audio)write; }
      set { write = value; }
    }
    /*************************************/
    public static AL4.Ref_obj New()
    {
      var Result = new C_Preview_audio();
      // The second argument differs from New_nofields (0 here, 2 there), so the two factories
      // produce differently marked hard links.
      Result.hard_link = new AL4.Ref_obj(Result, 0); //hard_link.Count need initialization for every new object
      Result.weak_link = new AL4.Ref_obj(Result, 1);
      Result.Write = Result;

      // Gives the method object a path back to this object through the weak link rather than the
      // hard one.
      Result.Do.This_obj = Result.weak_link.Obj;



      Do_init_fields_simple(Result);

      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    /***************************/
    public static void Do_init_fields_simple(C_Preview_audio Result)
    {
      Result.F_Path = "";
      Result.F_Duration = 0;
      Result.F_Is_preparing = false;
      Result.F_Size = 0;
      Result.F_Loaded = false;
      Result.F_button_pressed = -1;
      Result.F_current_p = 0;
    }
    /***************************/
    public static void Do_init_fields_not_simple(C_Preview_audio Result)
    {
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link; //Class C_Color_commander
      Result.F_Area = C_Geometry.St_rect.New(); //Class C_Geometry.St_rect
      Result.F_Last_time = C_Date_time.St_date_time.New(); //Class C_Date_time.St_date_time
      Result.F_Modified = C_Date_time.St_date_time.New(); //Class C_Date_time.St_date_time
      Result.F_Dir_ = C_Directory.NoneObj_C_Directory.hard_link; //Class C_Directory
      Result.F_buttons = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link); //Class C_Geometry.St_rect
      Result.F_last_mouse_pos = C_Geometry.St_point.New(); //Class C_Geometry.St_point
      Result.F_Played = new AL4.DynAStr();
      Result.F_Table_genres = new AL4.DynAStr();
      Result.F_Tag = new AL4.DynAByte();
      Result.F_Time_play_pressed = C_Date_time.St_date_time.New(); //Class C_Date_time.St_date_time
      Result.F_Time_start_playing = C_Date_time.St_date_time.New(); //Class C_Date_time.St_date_time
      Result.F_Time_media_command = C_Date_time.St_date_time.New(); //Class C_Date_time.St_date_time
    }
    /***************************/
    /// <summary>
    /// This do not initialize object fields -only reference counters are inited, and should be very fast.
    /// </summary>
    /// <returns></returns>
    public static AL4.Ref_obj New_nofields()
    {
      var Result = new C_Preview_audio();
      Result.hard_link = new AL4.Ref_obj(Result, 2); //hard_link.Count is not used and need initialization for every new object
      Result.weak_link = new AL4.Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    /***************************/
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
      AL4.Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /***************************/
    public static void init_class_C_Preview_audio()
    {
      NoneObj_C_Preview_audio = (C_Preview_audio) New_nofields().Obj;
      // A count of -1 marks the placeholder apart from objects made by New.
      NoneObj_C_Preview_audio.hard_link.Count = -1;
      NoneObj_C_Preview_audio.Is_NONE_object = true;
      DummyObj_C_Preview_audio = (C_Preview_audio) New_nofields().Obj;
      // Redirecting write means code that writes through .write on the NONE object changes the
      // dummy instead.
      NoneObj_C_Preview_audio.write = DummyObj_C_Preview_audio;
      // Both placeholders replace the method object the constructor installed with a Noneclass
      // instance bound to themselves.
      NoneObj_C_Preview_audio.DO = new Noneclass_C_Preview_audio(NoneObj_C_Preview_audio);
      DummyObj_C_Preview_audio.DO = new Noneclass_C_Preview_audio(DummyObj_C_Preview_audio);
    }
    /// <summary>
    /// To return NONE class with type same as this_obj has
    /// </summary>
    /// <returns></returns>
    override public AL4.AL4_object NONE_base_obj() { return C_Preview.NoneObj_C_Preview; }
    /***************************/
    override public AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Preview_audio.hard_link;
    }

    /// <summary>
    /// Casts DO, which the constructor sets to a Methods_C_Preview_audio bound to this object.
    /// </summary>
    public new Methods_C_Preview_audio Do
    {
      get
      {
        return (Methods_C_Preview_audio)DO;
      }
    }

    /// <summary>
    /// Every construction path, including New_nofields, goes through here, so DO is set before any
    /// factory code touches Do.
    /// </summary>
    public C_Preview_audio()
    {
      DO = new Methods_C_Preview_audio(this);
    }

    /// <summary>
    /// Out tag in table.
    /// </summary>
    /// <param name="X_C">object of typw C_Canvas.</param>
    /// <param name="X_P">St_point type coordinates.</param>
    /// <param name="X_L">label text.</param>
    /// <param name="X_tag">tag text.</param>
    public static void M_out_tag(AL4.Ref_obj X_C, AL4.Ref_obj X_P, string X_L, string X_tag)
    {
      var P2 = C_Geometry.St_point.New();
      var S = "";
      var P3 = C_Geometry.St_point.New();
      try
      {
        {
          // Reads the size through Obj but writes through write. The finally block below restores
          // the saved size even if drawing the label throws.
          double Old_size = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Size;
          try
          {
            ((C_Font)(((C_Canvas)X_C.Obj).F_Font.Obj.write)).F_Size = 11;
           
            // Ref_dec_hard follows each Object_assign_hard that takes its value from M_Pt; the
            // same pair is used for P3.
            AL4.AL4_object.Object_assign_hard(ref P2, C_Geometry.M_Pt(((C_Geometry.St_point)X_P.Obj).f_X, ((C_Geometry.St_point)X_P.Obj).f_Y + 5).Obj);
            P2.Ref_dec_hard();
            ((C_Canvas)X_C.Obj).Do.M_Text(P2, X_L + ":");
          }
          finally
          {
            ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Size = Old_size;

          }
        }


       // CR and LF are each replaced separately, so a CRLF pair becomes two spaces and the tag is
       // drawn as one line.
       S = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(X_tag, '\r'.ToString(), " "), '\n'.ToString(), " ");

        AL4.AL4_object.Object_assign_hard(ref P3, C_Geometry.M_Pt(((C_Geometry.St_point)X_P.Obj).f_X + 60, ((C_Geometry.St_point)X_P.Obj).f_Y).Obj);
        P3.Ref_dec_hard();
        ((C_Canvas)X_C.Obj).Do.M_Text(P3, S);
      }//try
      finally
      {
        // P2 and P3 are discarded even when a drawing call throws, since both were created before
        // the outer try.
        P2.Discard_struct();
        P3.Discard_struct();
      }
    }//m


  }//class
}//EvviTor
