/*
 * Builds and drives an about dialog. It lays out a paintbox and a memo stacked in one column, with
 * an OK button and a history checkbox in a second column. The memo is filled from the main
 * window's history text, which is parsed into updates and topics. The paintbox is painted with a
 * split two-colour logo and centred text lines. The checkbox decides which of the two stacked
 * controls is hidden, and clicks or mouse-ups end the dialog through M_ready. Every guarded method
 * raises AL4_system.Recursion_counter on entry and lowers it in a finally. At the outermost level
 * (counter 1) a caught exception is reported and swallowed; deeper in, it is rethrown.
 */
using System;
using AL4;


namespace EvviTor
{
  /// <summary>
  /// Methods for a C_About dialog. Every member reaches the dialog's fields through
  /// THIS.hard_link.Obj, and writes go through its .write accessor.
  /// </summary>
  public class Methods_C_About : Methods_C_Dialog
  {
    /// <summary>
    /// Returns C_About.NoneObj_C_About when no object is bound, so callers get a sentinel instead
    /// of null.
    /// </summary>
    public C_About THIS
    {
       get
       {
          if (This_obj == null)
              return C_About.NoneObj_C_About;
          else
              return (C_About) This_obj;
       }
    }


    /// <summary>
    /// Binds this method set to the given dialog object so that THIS resolves to it.
    /// </summary>
    public Methods_C_About(C_About obj_this) : base()
    {
        This_obj = obj_this; 
    }


    /// <summary>
    /// Leaves This_obj unset, so THIS yields the None sentinel until an object is assigned.
    /// </summary>
    public Methods_C_About() : base()
    {
    }


    /// <summary>
    /// Empty hook that CONSTRUCT calls first, before F_in_construct is raised, so an override runs
    /// before any control exists.
    /// </summary>
    public virtual void M_before_CONSTRUCT()
    {
        //Virtual
    }


    /// <summary>
    /// Builds the controls in a fixed order: column A with Memo and List_changes, then COL_BUTTONS
    /// with the OK button and checkbox, then a size, and finally M_after_CONSTRUCT, which needs
    /// List_changes and Main_ to be in place.
    /// </summary>
    public override void CONSTRUCT()
    {
        // The base dialog is constructed before any column or control is added to it.
        base.CONSTRUCT();

        //if recursion_counter>max_recursion_deep then raise recursion fi;
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
        // The guard sits outside the try, so a TooDeepRecursionException thrown here skips this
        // method's finally and leaves the counter unchanged; the caller's own catch handles it.
        AL4_system.Recursion_counter++;

        // Local size records for the two columns; they are discarded in the outer finally whether
        // or not construction succeeds.
        Ref_obj LOC_sizes_A = C_Form.St_sizes_col.New();
        Ref_obj LOC_sizes_before_buttons = C_Form.St_sizes_col.New();

        try
        {
        try
        {
        //m_before_CONSTRUCT();
        this.THIS.Do.M_before_CONSTRUCT();

        // The flag is saved and restored in the inner finally, so a nested construction returns it
        // to the value it had before instead of forcing it to false.
        bool saved_F_in_construct_ = ((C_About) this.THIS.hard_link.Obj).F_in_construct;
        try
        {
        ((C_About) this.THIS.hard_link.Obj.write).F_in_construct = true;

        //Sizes_A <- default_sizes().value.
        AL4_object.Object_assign_hard(ref LOC_sizes_A, C_Form.M_DEFAULT_SIZES().Obj);
        LOC_sizes_A.Ref_dec_hard();

        //m_new_column("A",0,Sizes_A)!;
        this.THIS.Do.M_new_column("A",0,LOC_sizes_A);

        //Memo <- new paintbox("MEMO","");
        AL4_object.Object_assign_hard(ref ((C_About) this.THIS.hard_link.Obj.write).F_Memo, C_Paintbox.M_New_paintbox(this.THIS.hard_link,"MEMO","").Obj);

        //can_hide.add(Memo)!;
        ((C_About) this.THIS.hard_link.Obj).F_can_hide.Add(((C_About) this.THIS.hard_link.Obj).F_Memo);
        ((C_About) this.THIS.hard_link.Obj).F_Memo.Ref_dec_hard();

        //Memo.Do.m_set_anchor_bottom(true)!;
        ((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_anchor_bottom(true);

        //List_changes <- new memo("LIST_CHANGES",3);
        AL4_object.Object_assign_hard(ref ((C_About) this.THIS.hard_link.Obj.write).F_List_changes, C_Memo.M_New_memo(this.THIS.hard_link,"LIST_CHANGES",3L).Obj);

        //can_hide.add(List_changes)!;
        ((C_About) this.THIS.hard_link.Obj).F_can_hide.Add(((C_About) this.THIS.hard_link.Obj).F_List_changes);
        ((C_About) this.THIS.hard_link.Obj).F_List_changes.Ref_dec_hard();

        //List_changes.Do.m_set_anchor_bottom(true)!;
        ((C_Memo) ((C_About) this.THIS.hard_link.Obj).F_List_changes.Obj).Do.M_Set_anchor_bottom(true);

        //Sizes_before_buttons <- default_sizes().value.
        AL4_object.Object_assign_hard(ref LOC_sizes_before_buttons, C_Form.M_DEFAULT_SIZES().Obj);
        LOC_sizes_before_buttons.Ref_dec_hard();

        //m_new_column("COL_BUTTONS",4,sizes_before_buttons)!;
        this.THIS.Do.M_new_column("COL_BUTTONS",4,LOC_sizes_before_buttons);

        //m_set_column_controls_layout(4)!;
        this.THIS.Do.M_Set_column_controls_layout(4);

        //Button_ok <- new_button("OK","OK [ENTER]");
        AL4_object.Object_assign_hard(ref ((C_About) this.THIS.hard_link.Obj.write).F_Button_ok, C_Button.M_New_button(this.THIS.hard_link,"OK","OK [ENTER]").Obj);
        ((C_About) this.THIS.hard_link.Obj).F_Button_ok.Ref_dec_hard();

        //Button_ok.Do.m_make_default()!;
        ((C_Button) ((C_About) this.THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Make_default();

        //Show_history <- new_checkbox("SHOW_HISTORY",Localize_str@[First_localize_item+0]);
        AL4_object.Object_assign_hard(ref ((C_About) this.THIS.hard_link.Obj.write).F_Show_history, C_Checkbox.M_New_checkbox(this.THIS.hard_link,"SHOW_HISTORY",AL4_system.Localize_str[C_About.First_localize_item_C_About + 0]).Obj);
        ((C_About) this.THIS.hard_link.Obj).F_Show_history.Ref_dec_hard();

        //m_set_size(250,120,0)!;
        this.THIS.Do.M_Set_size(250.0,120.0,0);

        //m_after_CONSTRUCT();
        this.THIS.Do.M_after_CONSTRUCT();
        }
        finally
        {
        ((C_About) this.THIS.hard_link.Obj.write).F_in_construct = saved_F_in_construct_;
        }
        }
        catch (OutOfMemoryException _E)
        {
            // OutOfMemory is reported, then rethrown only when an outer guarded frame exists
            // (counter above 1 after this method's own increment); at top level construction just
            // stops with the partly built dialog.
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return;
        }
        catch (TooDeepRecursionException _E)
        {
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return;
        }
        }
        finally
        {
            // Runs on every exit that passed the guard, including early returns, which keeps the
            // counter balanced with the increment above.
            AL4_system.Recursion_counter--;
        LOC_sizes_A.Discard_struct();
        LOC_sizes_before_buttons.Discard_struct();
        }
    }

    
    /// <summary>
    /// Colours, captions, sizes and centres the dialog over Main_, then parses Main_'s history into
    /// F_All_upd and F_version and writes it into List_changes, listing the last stored update
    /// first.
    /// </summary>
    public virtual void M_after_CONSTRUCT()
    {
        //Virtual
        DynAStr Hist = new DynAStr();
        // Working values: Hist holds the raw history lines, LOC_p is the update record being
        // filled, and Ss_s and Str_s are topic strings.
        string Line_s = "";
        Ref_obj LOC_p = C_About.St_update.New();
        long LOC_j = 0L;
        string Ss_s = "";
        string Str_s = "";

        try
        {
        // The colour value passed here is used as given; scaling and centring below depend on
        // F_Main_ already being assigned.
        try
        {
        ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(this.THIS.hard_link,4290822336L);

        //m_set_caption(Localize_str[First_localize_item+1]);
        this.THIS.Do.M_Set_caption(AL4_system.Localize_str[1 + C_About.First_localize_item_C_About]);

        //m_set_size(500*Main_.Scale,150*Main_.Scale,0);
        this.THIS.Do.M_Set_size(500.0 * ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).F_Scale,150.0 * ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).F_Scale,0);

        //m_set_position(Main_.Do.m_left()+safe_div(Main_.Do.m_width()-m_width(),2),
        //               Main_.Do.m_top()+safe_div(Main_.Do.m_height()-m_height(),2),
        //              0);
        this.THIS.Do.M_Set_position(((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Left() + AL4_system.Safe_div(((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Width() - this.THIS.Do.M_Width(),2.0),((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Top() + AL4_system.Safe_div(((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Height() - this.THIS.Do.M_Height(),2.0),0);

        //Hist.delete_range(0,MAXINT);
        Hist.Delete_range(0,2147483647L);

        //Main_.Do.m_get_hist(hist);
        ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Get_hist(Hist);

        // Cut off HISTORY and END.
        if (Hist.get_str(0).IndexOf("HISTORY") >= 0)
        Hist.Delete(0);
        // After an optional HISTORY line is dropped from the front, a trailing line containing END
        // is dropped too, so only header and topic lines remain.
        if (Hist.get_str(Hist.Count - 1).IndexOf("END") >= 0)
        Hist.Delete(Hist.Count - 1);

        // LOC_i_to is taken once, so the loop bound is the line count after the trimming above;
        // only lines starting CREATED or UPDATED open a new record.
        for (int LOC_i = 0,LOC_i_to = Hist.Count; LOC_i < LOC_i_to; LOC_i++)
        {
        //Line_s <- hist@[i];
        Line_s = Hist.get_str(LOC_i);

        //if Line_s starting("CREATED") or Line_s starting("UPDATED") then
        if (C_String_functions.M_Starting(Line_s,"CREATED") || C_String_functions.M_Starting(Line_s,"UPDATED"))
        {
        //Line_s <- trim(substr(Line_s,Line_s.index("ATED")+4,Line_s.maxpos));
        Line_s = C_String_functions.M_Trim(AL4_system.Substring(Line_s,Line_s.IndexOf("ATED") + 4,Line_s.Length - 1));

        //Line_s <- replace(Line_s," VER ",word_version()&" ");
        Line_s = C_String_functions.M_Replace(Line_s," VER "," " + C_About.M_word_version() + " ");

        //Line_s <- replace(Line_s," BY ",Localize_str@[First_localize_item+2]&" ");
        Line_s = C_String_functions.M_Replace(Line_s," BY "," " + AL4_system.Localize_str[2 + C_About.First_localize_item_C_About] + " ");

        // A fresh record for each header keeps the topics of one update from leaking into the
        // next; the header text comes from skipping past "ATED", the ending both keywords share.
        // For example "UPDATED x VER 2 BY y" becomes "x VER 2 BY y" before the two replacements
        // above rewrite its " VER " and " BY " words.
        AL4_object.Object_assign_hard(ref LOC_p, C_About.St_update.New().Obj);

        //p.header <- Line_s;
        ((C_About.St_update) LOC_p.Obj.write).f_Header = Line_s;

        // Count - 1 then ++ makes the bound equal to Count, so the scan for topics runs from the
        // line after the header to the last line, or stops at the next UPDATED line.
        long LOC_j_to = Hist.Count - 1;
        LOC_j_to++;
        // Each ADDED, CHANGED or FIXED line becomes one topic string: its first letter ('A', 'C'
        // or 'F') followed by the text that M_extract_topic gathers after the colon, which may
        // continue over the lines from j+1 on.
        for (LOC_j = LOC_i + 1; LOC_j < LOC_j_to; LOC_j++)
        {
        //Line_s <- trim(hist@[j]);
        Line_s = C_String_functions.M_Trim(Hist.get_str((int) (LOC_j)));

        //if Line_s starting("UPDATED") then leave fi;
        if (C_String_functions.M_Starting(Line_s,"UPDATED"))
        break;

        //if Line_s starting("ADDED") or Line_s starting("CHANGED") or Line_s starting("FIXED") then
        if (C_String_functions.M_Starting(Line_s,"ADDED") || C_String_functions.M_Starting(Line_s,"CHANGED") || C_String_functions.M_Starting(Line_s,"FIXED"))
        {
        //Ss_s <- single_symbol(Line_s,0);
        Ss_s = AL4_system.Single_symbol(Line_s,0);

        //Line_s <- trim(substr(Line_s,Line_s.index(":")+1,Line_s.maxpos));
        Line_s = C_String_functions.M_Trim(AL4_system.Substring(Line_s,Line_s.IndexOf(":") + 1,Line_s.Length - 1));

        //Ss_s <- Ss_s & self.extract_topic(Line_s,j+1,hist);
        Ss_s = Ss_s + this.THIS.Do.M_extract_topic(Line_s,LOC_j + 1L,Hist);

        //p.topic.add(Ss_s)!;
        ((C_About.St_update) LOC_p.Obj.write).f_Topic.Add(Ss_s);
        }
        }

        //All_upd.add(p.clone_expr.val_ref)!;
        ((C_About) this.THIS.hard_link.Obj.write).F_All_upd.Add(((AL4.Structure_any) ((AL4.Structure_any) LOC_p.Obj).Clone().Obj).Clone());
        }
        }

        //version <- All_upd@[All_upd.high].header;
        ((C_About) this.THIS.hard_link.Obj.write).F_version = ((C_About.St_update) ((C_About) this.THIS.hard_link.Obj).F_All_upd.get_obj(((C_About) this.THIS.hard_link.Obj).F_All_upd.Count - 1).Obj).f_Header;

        // The version shown is taken from the header of the last record in F_All_upd. When it
        // contains " VER ", everything before that word is cut off and the word is localized, so
        // "x VER 2" ends as " <word> 2".
        if (((C_About) this.THIS.hard_link.Obj).F_version.IndexOf(" VER ") >= 0)
        {
        ((C_About) this.THIS.hard_link.Obj.write).F_version = AL4_system.Substring(((C_About) this.THIS.hard_link.Obj).F_version,((C_About) this.THIS.hard_link.Obj).F_version.IndexOf(" VER "),((C_About) this.THIS.hard_link.Obj).F_version.Length - 1);

        //version <- replace(version," VER ",word_version()&" ");
        ((C_About) this.THIS.hard_link.Obj.write).F_version = C_String_functions.M_Replace(((C_About) this.THIS.hard_link.Obj).F_version," VER "," " + C_About.M_word_version() + " ");
        }

        //from All_upd.high downto All_upd.low do
        long LOC_j_low = -1L;
        // Walks F_All_upd from its highest index down to 0. Each record writes its header line,
        // then one indented line per topic, then an empty separator line.
        for (LOC_j = ((C_About) this.THIS.hard_link.Obj).F_All_upd.Count - 1; LOC_j > LOC_j_low; LOC_j--)
        {
        ((C_Memo) ((C_About) this.THIS.hard_link.Obj).F_List_changes.Obj).Do.M_Add_line(((C_About.St_update) ((C_About) this.THIS.hard_link.Obj).F_All_upd.get_obj((int) (LOC_j)).Obj).f_Header + "\r\n");

        // LOC_t_to is read once per record, before its topics are walked.
        for (int LOC_t_to = ((C_About.St_update) ((C_About) this.THIS.hard_link.Obj).F_All_upd.get_obj((int) (LOC_j)).Obj).f_Topic.Count,LOC_t = 0; LOC_t < LOC_t_to; LOC_t++)
        {
        Str_s = ((C_About.St_update) ((C_About) this.THIS.hard_link.Obj).F_All_upd.get_obj((int) (LOC_j)).Obj).f_Topic.get_str(LOC_t);

        //alternative
        int LOC_alternative_5 = -1;
        // The first character of a stored topic is the type letter set during parsing; it picks
        // which localized label replaces it.
        string LOC_alternative_5_s = AL4_system.Single_symbol(Str_s,0);
        // Appending '\0' gives the switch a character even for an empty string, and the exact
        // string compare in each case then confirms a single-letter match.
        switch ((LOC_alternative_5_s + '\0')[0])
        {
        case 'A':
          if (LOC_alternative_5_s == "A")
            LOC_alternative_5 = 0;
          break;
        case 'C':
          if (LOC_alternative_5_s == "C")
            LOC_alternative_5 = 1;
          break;
        case 'F':
          if (LOC_alternative_5_s == "F")
            LOC_alternative_5 = 2;
          break;
        }

        //case LOC_alternative_5
        switch (LOC_alternative_5)
        {
        // The label goes in place of the type letter: four spaces, the label, a space, then the
        // topic text from position 1 on.
        case 0:
          Ss_s = "    " + AL4_system.Localize_str[3 + C_About.First_localize_item_C_About] + " " + AL4_system.Substring(Str_s,1,Str_s.Length - 1);
          break;
        case 1:
          Ss_s = "    " + AL4_system.Localize_str[4 + C_About.First_localize_item_C_About] + " " + AL4_system.Substring(Str_s,1,Str_s.Length - 1);
          break;
        case 2:
          Ss_s = "    " + AL4_system.Localize_str[5 + C_About.First_localize_item_C_About] + " " + AL4_system.Substring(Str_s,1,Str_s.Length - 1);
          break;
        }

        ((C_Memo) ((C_About) this.THIS.hard_link.Obj).F_List_changes.Obj).Do.M_Add_line(Ss_s + "\r\n");
        }
        ((C_Memo) ((C_About) this.THIS.hard_link.Obj).F_List_changes.Obj).Do.M_Add_line("\r\n");
        }
        }
        catch (OutOfMemoryException _E)
        {
            // Only OutOfMemory is caught here; this method takes no recursion slot of its own, so
            // the counter test refers to the caller's frames.
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return;
        }
        }
        finally
        {
        // Hist and the record are released on every exit, including after a failed parse.
        Hist.Clear();
        LOC_p.Discard_struct();
        }
    }

    
    /// <summary>
    /// Returns the text between the next pair of double quotes in X_s, starting the search at the
    /// shared F_tpos cursor, and moves F_tpos past the closing quote. For example, with F_tpos 0
    /// and X_s = A: "abc", the quotes at 3 and 7 give Q1_n 4 and the span 4..6, "abc", and F_tpos
    /// becomes 8.
    /// </summary>
    public virtual string M_portion_in_q(string X_s)
    {
        string Result_s = "";
        long Q1_n = 0L;
        long i = 0L;

         // -1 means no opening quote has been seen yet; after one is found it holds the first
         // position inside the quotes.
         Q1_n = -1;
        long _to1 = X_s.Length-1 + 1;
        for (i = ((C_About) this.THIS.hard_link.Obj).F_tpos; i < _to1; i++)
        {
            // The first quote sets the start and the second quote returns at once, so only one
            // quoted portion is taken per call.
            if (      Q1_n < 0 && string.Concat('"').Equals(AL4_system.Single_symbol(X_s,(int) (i)))) {Q1_n = i+1;}
            else
            { if (!(  Q1_n < 0 || !string.Concat('"').Equals(AL4_system.Single_symbol(X_s,(int) (i))))) { Result_s = AL4_system.Substring(X_s,(int) (Q1_n),(int) (i - 1)); ((C_About) this.THIS.hard_link.Obj.write).F_tpos = i+1; return Result_s;}}
        }

        ((C_About) this.THIS.hard_link.Obj.write).F_tpos = X_s.Length;
        // Without a closing quote the cursor is moved to the end of the string and the result
        // stays empty, or keeps whatever it already had.
        return Result_s;
    }


    /// <summary>
    /// Gathers a topic's text from the quoted portions of X_h and, if needed, of the following
    /// history lines from index X_i, stopping at a ';' or '.' after a quote. A ',' after a quote
    /// separates two alternatives; the second is followed only when Main_'s F_Current_lang is "RU",
    /// otherwise the first is kept.
    /// </summary>
    public virtual string M_extract_topic(string X_h, long X_i, AL4.ArrayStr X_hist)
    {
        //if recursion_counter>max_recursion_deep then raise recursion fi;
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
        AL4_system.Recursion_counter++;

        string Result_s = "";
        string Rest_of_h_s = "";
        long i = 0L;

        try
        {

        ((C_About) this.THIS.hard_link.Obj.write).F_tpos = 0L;
        // F_tpos is reset above so the quote scan starts at the beginning of the header line;
        // afterwards it points just past the closing quote.
        Result_s = this.THIS.Do.M_portion_in_q(X_h);
        // A comma right after the first quoted text marks an alternative: the rest after the comma
        // is parsed again by a recursive call for "RU" and otherwise ignored.
        if (C_String_functions.M_Starting(C_String_functions.M_Trim(AL4_system.Single_symbol(X_h,(int) (((C_About) this.THIS.hard_link.Obj).F_tpos))),","))
        {
            Rest_of_h_s = C_String_functions.M_Trim(C_String_functions.M_Remove_starting(C_String_functions.M_Trim(AL4_system.Substring(X_h,(int) (((C_About) this.THIS.hard_link.Obj).F_tpos),X_h.Length - 1)),","));
            if ("RU".Equals(((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).F_Current_lang))
            Result_s = this.THIS.Do.M_extract_topic(Rest_of_h_s,X_i,X_hist);
            return Result_s;
        }

         // A ';' or '.' after the quote ends the topic on this line; the length test keeps an
         // empty remainder from matching, since IndexOf of an empty string returns 0.
         Rest_of_h_s = C_String_functions.M_Trim(AL4_system.Substring(X_h,(int) (((C_About) this.THIS.hard_link.Obj).F_tpos),X_h.Length - 1));
         if (AL4_system.Single_symbol(Rest_of_h_s,0).Length > 0 && (";.").IndexOf(AL4_system.Single_symbol(Rest_of_h_s,0)) >= 0)
         return Result_s;

        // Otherwise the topic continues on the following history lines, each contributing its
        // first quoted portion.
        long _to2 = X_hist.Count - 1 + 1;
        for (i = X_i; i < _to2; i++)
        {
            ((C_About) this.THIS.hard_link.Obj.write).F_tpos = 0L;

            //alternative
            int LOC_alternative_5 = -1;
            // Joins the previous text with the next portion: a trailing '-' is removed so the word
            // continues, a trailing space is kept as it is, and any other ending gets one space
            // added.
            string LOC_alternative_5_s = AL4_system.Single_symbol(Result_s,Result_s.Length - 1);
            switch ((LOC_alternative_5_s + '\0')[0])
            {
            case ' ':
              if (LOC_alternative_5_s == " ")
                LOC_alternative_5 = 1;
              break;
            case '-':
              if (LOC_alternative_5_s == "-")
                LOC_alternative_5 = 0;
              break;
            }

            //case LOC_alternative_5
            switch (LOC_alternative_5)
            {
            case 0:
              Result_s = AL4_system.Substring(Result_s,0,Result_s.Length - 1 - 1);
              break;
            case 1:
              break;
            default:
              Result_s = Result_s + " ";
              break;
            }
            // F_tpos was reset to 0 at the top of this iteration, so each continuation line is
            // scanned for its quote from its first character.
            Result_s = Result_s + this.THIS.Do.M_portion_in_q(X_hist.get_str((int) (i)));

            // Whatever follows the closing quote on this line decides whether to stop, switch to
            // an alternative, or go on to the next line.
            Rest_of_h_s = C_String_functions.M_Trim(AL4_system.Substring(X_hist.get_str((int) (i)),(int) (((C_About) this.THIS.hard_link.Obj).F_tpos),X_hist.get_str((int) (i)).Length - 1));

            //alternative
            int LOC_alternative_9 = -1;
            string LOC_alternative_9_s = AL4_system.Single_symbol(Rest_of_h_s,0);
            switch ((LOC_alternative_9_s + '\0')[0])
            {
            case ',':
              if (LOC_alternative_9_s == ",")
                LOC_alternative_9 = 0;
              break;
            case ';':
              if (LOC_alternative_9_s == ";")
                LOC_alternative_9 = 1;
              break;
            case '.':
              if (LOC_alternative_9_s == ".")
                LOC_alternative_9 = 1;
              break;
            }

            //case LOC_alternative_9
            switch (LOC_alternative_9)
            {
            // The comma alternative continues after the comma and from line i+1; for any other
            // language the text gathered so far is returned.
            case 0:
              if ("RU".Equals(((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).F_Current_lang))
              Result_s = this.THIS.Do.M_extract_topic(AL4_system.Substring(Rest_of_h_s,1,Rest_of_h_s.Length - 1),i + 1,X_hist);
              return Result_s;
            case 1:
              return Result_s;
            }
        }
        // Running out of lines without a terminator returns the text collected so far.
        return Result_s;
        }
        catch (TooDeepRecursionException _E)
        {
            // If the recursion limit is hit in nested alternatives, a top-level call gets an empty
            // topic instead of an exception.
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return "";
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }


    /// <summary>
    /// Only a click whose sender alias is "OK" ends the dialog, with an empty result; clicks on
    /// other controls do nothing here.
    /// </summary>
    public override void M_click()
    {
        //if recursion_counter>max_recursion_deep then raise recursion fi;
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
        AL4_system.Recursion_counter++;

        try
        {
        if ("OK".Equals(this.THIS.Do.M_sender_alias()))
        this.THIS.Do.M_ready("");
        }
        catch (TooDeepRecursionException _E)
        {
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return;
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }


    /// <summary>
    /// Ends the dialog with "ok" on a mouse-up, unless the history is being shown or the mouse-up
    /// came from the checkbox itself, so toggling the checkbox does not close the dialog.
    /// </summary>
    public override void M_mouse_up()
    {
        //if recursion_counter>max_recursion_deep then raise recursion fi;
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
        AL4_system.Recursion_counter++;

        try
        {
        // The condition reads as: not checked and sender is not Show_history; the sender is
        // compared by object identity.
        if (!(((C_Checkbox) ((C_About) this.THIS.hard_link.Obj).F_Show_history.Obj).Do.M_Checked() || (object) this.THIS.Do.M_sender().Obj == (object) ((C_About) this.THIS.hard_link.Obj).F_Show_history.Obj)) { this.THIS.Do.M_ready("ok"); }
        }
        catch (TooDeepRecursionException _E)
        {
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return;
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }


    /// <summary>
    /// Paints the memo paintbox: erases it with a mixed background, draws a large two-letter logo
    /// in four coloured quarters, then draws up to five centred text lines.
    /// </summary>
    public override void M_paint()
    {
        //if recursion_counter>max_recursion_deep then raise recursion fi;
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
        AL4_system.Recursion_counter++;


        // LOC_canvas starts as the None canvas and is pointed at the memo's canvas below; its hard
        // reference is dropped in the outer finally.
        Ref_obj LOC_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
        Ref_obj LOC_size = C_Geometry.St_rect.New();
        double ht_x = 0.0;
        Ref_obj LOC_p1 = C_Geometry.St_point.New();
        Ref_obj LOC_p2 = C_Geometry.St_point.New();
        Ref_obj LOC_p3 = C_Geometry.St_point.New();
        Ref_obj LOC_p4 = C_Geometry.St_point.New();
        long k = 0L;
        string L_s = "";
        double size_y = 0.0;
        Ref_obj LOC_p5 = C_Geometry.St_point.New();

        try
        {
        try
        {
        //canvas_ <- Memo.Canvas;
        AL4_object.Object_assign_hard(ref LOC_canvas, ((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).F_Canvas.Obj);

        ((C_Canvas) LOC_canvas.Obj.write).F_Background = C_Canvas.M_Mix(4278255360L,4290822336L);

        //canvas_.erase;
        ((C_Canvas) LOC_canvas.Obj).Do.M_Erase();

        // Foreground, font face, bold and size are each saved and restored in nested finallies in
        // reverse order, so the logo settings never outlive this block, even on an exception.
        long saved_foreground = ((C_Canvas) LOC_canvas.Obj).F_Foreground;
        try
        {
        ((C_Canvas) LOC_canvas.Obj.write).F_Foreground = C_Canvas.M_Mix(4294901760L,4294967295L);

        string saved_face = ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj).F_Face;
        try
        {
        //canvas_.font.face <- "Arial";
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Face = "Arial";

        bool saved_bold = ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj).F_Bold;
        try
        {
        //canvas_.font.bold <- true;
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Bold = true;

        double saved_size = ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj).F_Size;
        try
        {
        //canvas_.font.size <- 100;
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Size = 100.0;

        //r1 <- canvas_.measure("C");
        AL4_object.Object_assign_hard(ref LOC_size, ((C_Canvas) LOC_canvas.Obj).Do.M_Measure("C").Obj);
        // With the logo glyph measured at size 100, ht_x centres two glyph widths side by side.
        // For example, a memo width of 500 and a glyph width of 60 give (500 - 120) / 2 = 190.
        LOC_size.Ref_dec_hard();

        //ht_x <- safe_div(memo.width-r1.width*2,2);
        ht_x = AL4_system.Safe_div(((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).Do.M_Width() - ((C_Geometry.St_rect) LOC_size.Obj).f_Width * 2.0,2.0);

        //canvas_.clip as cl1 use
        Ref_obj LOC_cl1 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        // The current clip is saved in cl1 and restored in the finally, so each quarter's clip
        // affects only its own text call.
        AL4_object.Object_assign_hard(ref LOC_cl1, ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj);
        try
        {
          //cl1 <- empty_rect; cl1.loc <- pt(ht_x,0); cl1.width <- r1.width; cl1.height <- safe_div(r1.height,2);
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
          // Quarter 1 is the top half of the left glyph: the clip is ht_x..ht_x+width wide and
          // half the measured height tall.
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt(ht_x,0.0).Obj);
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Width = ((C_Geometry.St_rect) LOC_size.Obj).f_Width;
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect) LOC_size.Obj).f_Height,2.0);

          //p1 <- pt(ht_x,0);
          AL4_object.Object_assign_hard(ref LOC_p1, C_Geometry.M_Pt(ht_x,0.0).Obj);
          LOC_p1.Ref_dec_hard();

          //canvas_.text(p1,"C");
          ((C_Canvas) LOC_canvas.Obj).Do.M_Text(LOC_p1,"C");
        }
        finally
        {
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, LOC_cl1.Obj);
        }

        ((C_Canvas) LOC_canvas.Obj.write).F_Foreground = 4278255615L;

        //canvas_.clip as cl2 use
        Ref_obj LOC_cl2 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        // Quarter 2 clips the lower half of the left glyph but draws the text at the same point as
        // quarter 1, so one glyph appears in two colours, split across the middle.
        AL4_object.Object_assign_hard(ref LOC_cl2, ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj);
        try
        {
          //cl2 <- empty_rect; cl2.loc <- pt(ht_x,safe_div(r1.height,2)); cl2.width <- r1.width; cl2.height <- safe_div(r1.height,2);
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt(ht_x,AL4_system.Safe_div(((C_Geometry.St_rect) LOC_size.Obj).f_Height,2.0)).Obj);
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Width = ((C_Geometry.St_rect) LOC_size.Obj).f_Width;
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect) LOC_size.Obj).f_Height,2.0);

          //p2 <- pt(ht_x,0);
          AL4_object.Object_assign_hard(ref LOC_p2, C_Geometry.M_Pt(ht_x,0.0).Obj);
          LOC_p2.Ref_dec_hard();

          //canvas_.text(p2,"C");
          ((C_Canvas) LOC_canvas.Obj).Do.M_Text(LOC_p2,"C");
        }
        finally
        {
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, LOC_cl2.Obj);
        }

        ((C_Canvas) LOC_canvas.Obj.write).F_Foreground = 4294902015L;

        //canvas_.clip as cl3 use
        Ref_obj LOC_cl3 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        // Quarters 3 and 4 repeat the split for the right glyph, one glyph width further right.
        AL4_object.Object_assign_hard(ref LOC_cl3, ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj);
        try
        {
          //cl3 <- empty_rect; cl3.loc <- pt(ht_x+r1.width,0); cl3.width <- r1.width; cl3.height <- safe_div(r1.height,2);
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt(ht_x + ((C_Geometry.St_rect) LOC_size.Obj).f_Width,0.0).Obj);
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Width = ((C_Geometry.St_rect) LOC_size.Obj).f_Width;
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect) LOC_size.Obj).f_Height,2.0);

          //p3 <- pt(ht_x+r1.width,0);
          AL4_object.Object_assign_hard(ref LOC_p3, C_Geometry.M_Pt(ht_x + ((C_Geometry.St_rect) LOC_size.Obj).f_Width,0.0).Obj);
          LOC_p3.Ref_dec_hard();

          //canvas_.text(p3,"C");
          ((C_Canvas) LOC_canvas.Obj).Do.M_Text(LOC_p3,"C");
        }
        finally
        {
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, LOC_cl3.Obj);
        }

        ((C_Canvas) LOC_canvas.Obj.write).F_Foreground = 4294967040L;

        //canvas_.clip as cl4 use
        Ref_obj LOC_cl4 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        AL4_object.Object_assign_hard(ref LOC_cl4, ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj);
        try
        {
          //cl4 <- empty_rect; cl4.loc <- pt(ht_x+r1.width,safe_div(r1.height,2)); cl4.width <- r1.width; cl4.height <- safe_div(r1.height,2);
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
          // The bottom-right clip starts at half height, while the text point stays at y 0,
          // matching quarter 2.
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt(ht_x + ((C_Geometry.St_rect) LOC_size.Obj).f_Width,AL4_system.Safe_div(((C_Geometry.St_rect) LOC_size.Obj).f_Height,2.0)).Obj);
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Width = ((C_Geometry.St_rect) LOC_size.Obj).f_Width;
          ((C_Geometry.St_rect) ((C_Canvas) LOC_canvas.Obj).F_Clip.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect) LOC_size.Obj).f_Height,2.0);

          //p4 <- pt(ht_x+r1.width,0);
          AL4_object.Object_assign_hard(ref LOC_p4, C_Geometry.M_Pt(ht_x + ((C_Geometry.St_rect) LOC_size.Obj).f_Width,0.0).Obj);
          LOC_p4.Ref_dec_hard();

          //canvas_.text(p4,"C");
          ((C_Canvas) LOC_canvas.Obj).Do.M_Text(LOC_p4,"C");
        }
        finally
        {
          // Restores the clip saved before the last quarter; the font and foreground are restored
          // by the enclosing finallies.
          AL4_object.Object_assign_hard(ref ((C_Canvas) LOC_canvas.Obj.write).F_Clip, LOC_cl4.Obj);
        }
        }
        finally
        {
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Size = saved_size;
        }
        }
        finally
        {
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Bold = saved_bold;
        }
        }
        finally
        {
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Face = saved_face;
        }
        }
        finally
        {
        ((C_Canvas) LOC_canvas.Obj.write).F_Foreground = saved_foreground;
        }

        ((C_Font) ((C_Canvas) ((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Face = "Times New Roman";
        ((C_Font) ((C_Canvas) ((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = 12.0 * ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).F_Scale;
        ((C_Canvas) ((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080L);

        //from 0 until 9 do
        long LOC_k_to = 9L + 1;
        // The face, size and foreground set just above stay on the memo's canvas after this method
        // returns, since nothing restores them. The loop runs k from 0 to 9, but only 0, 1, 2, 3
        // and 6 draw a line.
        for (k = 0; k < LOC_k_to; k++)
        {
        // Values above 6 are skipped here, and 4 and 5 reach the default case, leaving two empty
        // rows before the last line.
        if (k > 6 || k < 0)
        continue;

        // Each case picks the text for one row; its vertical place comes from k alone.
        switch ((int) (k))
        {
        case 0:
        L_s = "Color Cat";
        break;
        case 1:
        L_s = "(C) 2020 by John Sample";
        break;
        case 2:
        // Version row: a localized label followed by F_version as computed in M_after_CONSTRUCT.
        L_s = AL4_system.Localize_str[7 + C_About.First_localize_item_C_About] + " " + ((C_About) this.THIS.hard_link.Obj).F_version;
        break;
        case 3:
        // Platform row: whatever text the system functions report for the running platform.
        L_s = C_System_functions.M_Platform_info();
        break;
        // Last row, drawn in italics by the italic flag set below.
        case 6:
        L_s = AL4_system.Localize_str[8 + C_About.First_localize_item_C_About];
        break;
        // Any other k draws nothing.
        default:
        continue;
        }

        //size <- canvas_.measure(L_s);
        AL4_object.Object_assign_hard(ref LOC_size, ((C_Canvas) LOC_canvas.Obj).Do.M_Measure(L_s).Obj);
        // Bold is on only for row 0 and italic only for row 6, so each row resets both flags left
        // by the row before it.
        LOC_size.Ref_dec_hard();

        //canvas_.font.bold <- k=0;
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Bold = k == 0;

        //canvas_.font.italic <- k=6;
        ((C_Font) ((C_Canvas) LOC_canvas.Obj).F_Font.Obj.write).F_Italic = k == 6;

        //size_y <- 14*Main_.Scale*k;
        size_y = 14.0 * ((C_Color_commander) ((C_About) this.THIS.hard_link.Obj).F_Main_.Obj).F_Scale * k;

        //left_x <- safe_div(memo.width-size.width,2);
        ht_x = AL4_system.Safe_div(((C_Paintbox) ((C_About) this.THIS.hard_link.Obj).F_Memo.Obj).Do.M_Width() - ((C_Geometry.St_rect) LOC_size.Obj).f_Width,2.0);

        //p5 <- pt(left_x,size_y);
        AL4_object.Object_assign_hard(ref LOC_p5, C_Geometry.M_Pt(ht_x,size_y).Obj);
        // Rows are 14 * Scale apart and centred by width. For example, at Scale 1, row 6 is at y
        // 84, and a 200-wide line in a 500-wide memo starts at x 150.
        LOC_p5.Ref_dec_hard();

        //canvas_.text(p5,L_s);
        ((C_Canvas) LOC_canvas.Obj).Do.M_Text(LOC_p5,L_s);
        }
        }
        catch (TooDeepRecursionException _E)
        {
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return;
        }
        }
        finally
        {
            // Lowers the counter, releases the canvas reference and discards every geometry
            // record, on every exit after the guard.
            AL4_system.Recursion_counter--;
        LOC_canvas.Ref_dec_hard();
        LOC_size.Discard_struct();
        LOC_p1.Discard_struct();
        LOC_p2.Discard_struct();
        LOC_p3.Discard_struct();
        LOC_p4.Discard_struct();
        LOC_p5.Discard_struct();
        }
    }


    /// <summary>
    /// Answers the framework's question of whether the sending control should be hidden, which
    /// makes the two stacked controls swap: MEMO is hidden while Show_history is checked and
    /// LIST_CHANGES while it is not. Any other sender gives false.
    /// </summary>
    public override bool M_hidden_control()
    {
        //if recursion_counter>max_recursion_deep then raise recursion fi;
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new AL4.TooDeepRecursionException();
        AL4_system.Recursion_counter++;

        bool Result = false;

        try
        {

        //alternative
        int LOC_alternative_1 = -1;
        // The sender alias is matched by its first character and then by the full string; the '\0'
        // suffix keeps an empty alias from failing the index.
        string LOC_alternative_1_s = this.THIS.Do.M_sender_alias();
        switch ((LOC_alternative_1_s + '\0')[0])
        {
        case 'M':
          if (LOC_alternative_1_s == "MEMO")
            LOC_alternative_1 = 0;
          break;
        case 'L':
          if (LOC_alternative_1_s == "LIST_CHANGES")
            LOC_alternative_1 = 1;
          break;
        }

        //case LOC_alternative_1
        switch (LOC_alternative_1)
        {
        case 0:
          Result = ((C_Checkbox) ((C_About) this.THIS.hard_link.Obj).F_Show_history.Obj).Do.M_Checked();
          break;
        case 1:
          Result = !((C_Checkbox) ((C_About) this.THIS.hard_link.Obj).F_Show_history.Obj).Do.M_Checked();
          break;
        }
        // Result stays false when the alias matches neither name.
        return Result;
        }
        catch (TooDeepRecursionException _E)
        {
            AL4_system.Any_exception(_E);
            if (AL4_system.Recursion_counter > 1)
               throw;
            else
               return false;
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }


    /// <summary>
    /// Releases the controls held by hard reference and the weakly held Main_ by pointing them at
    /// None sentinels, and clears the parsed updates before the base teardown runs.
    /// </summary>
    public override void DESTRUCT()
    {
        AL4_object.Object_assign_hard(ref this.THIS.F_Memo, C_Paintbox.NoneObj_C_Paintbox);
        AL4_object.Object_assign_hard(ref this.THIS.F_Button_ok, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref this.THIS.F_List_changes, C_Memo.NoneObj_C_Memo);
        AL4_object.Object_assign_hard(ref this.THIS.F_Show_history, C_Checkbox.NoneObj_C_Checkbox);
        // Main_ is held by a weak reference, so it is reset with the weak assignment, matching how
        // it is held.
        AL4_object.Object_assign_weak(ref this.THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
        this.THIS.F_All_upd.Clear();

        // The base teardown runs last, after this dialog's own references are released.
        base.DESTRUCT();
    }
  } // End of class Methods_C_About
} // End of namespace EvviTor
