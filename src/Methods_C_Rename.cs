/*
 * Drives a dialog that edits new names for a list of files and folders and collects the results in
 * F_Rename. M_shown splits each entry of F_Files into parallel F_Names and F_Ext lists, where an
 * extension equal to the path separator marks a folder; every later method relies on these three
 * lists staying aligned by index. With one file the dialog edits a memo. With several, it paints
 * its own two-column editor for names and extensions and handles keys, mouse and timers itself,
 * keeping caret and selection in F_cur, F_start_sel, F_end_sel and F_on_ext. Edits pass through
 * M_do_char, which records undo snapshots, while M_get_numbered expands '#' numbering on the fly.
 */
using System;
using System.Collections.Generic;
using AL4;

namespace EvviTor
{
/// <summary>
/// Method holder for a C_Rename object: all state lives in the C_Rename instance reached through
/// THIS and THIS.hard_link, and the methods call each other through THIS.Do. Most event handlers
/// raise AL4_system.Recursion_counter, throw TooDeepRecursionException once it is already above
/// Max_recursion_deep, and undo the increment in finally.
/// </summary>
public class Methods_C_Rename : Methods_C_Dialog
{
   public C_Rename THIS
   {
      // Never returns null: with no linked object it yields C_Rename.NoneObj_C_Rename, so calls
      // made before linking reach that None object instead of failing with a null reference.
      get { 
      if ( This_obj == null ) return C_Rename.NoneObj_C_Rename;
      return (C_Rename)This_obj; }
   }

   /// <summary>
   /// Binds these methods to the given C_Rename; THIS and every method read and write that object's
   /// fields.
   /// </summary>
   public Methods_C_Rename( C_Rename obj_this ): base()
   {
      This_obj = obj_this;
   }

   /// <summary>
   /// Leaves This_obj unset, so THIS returns the NoneObj object until This_obj is assigned.
   /// </summary>
   public
   Methods_C_Rename(): base()
   {
   }

   /// <summary>
   /// Empty hook that CONSTRUCT runs right after the base construction and before any control is
   /// created; a derived class can override it.
   /// </summary>
   public
   virtual void M_before_CONSTRUCT()
   {
   }

   public override
   void CONSTRUCT()
   {
      // Base construction runs before the recursion check, so it is not counted here; the
      // increment below is undone in the outer finally even when a later step throws.
      base.CONSTRUCT();
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      // Three size records for the columns; each is released with Discard_struct in the outer
      // finally, whether or not construction completes.
      Ref_obj col1_sz = C_Form.St_sizes_col.New();
      Ref_obj colb_sz = C_Form.St_sizes_col.New();
      Ref_obj sizes_col = C_Form.St_sizes_col.New();
      try
      {
         THIS.Do.M_before_CONSTRUCT();
        // F_in_construct is saved here and restored in the inner finally, so a nested CONSTRUCT
        // leaves the flag as its caller had it, while it stays true for the whole time the
        // controls are created and configured.
        bool Old_inC = ((C_Rename) THIS.hard_link.Obj).F_in_construct;

        try
        {
         ((C_Rename) THIS.hard_link.Obj.write).F_in_construct = true;
         // Columns are created in the order COL_A, COL_B, COL_1, each just before the controls
         // built after it. Every new object stored in a field is followed by Ref_dec_hard on that
         // field, a pattern repeated for each control below.
         AL4_object.Object_assign_hard( ref col1_sz, C_Form.M_DEFAULT_SIZES().Obj );
         col1_sz.Ref_dec_hard();
         THIS.Do.M_new_column( "COL_A", 0, col1_sz );

         // The refocus timer (argument 100) starts inactive; M_do_char switches it on when the
         // Cancel button holds focus during typing, and M_timer switches it off again after moving
         // focus to OK.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Timer_refocus, C_Timer.M_New_timer( THIS.hard_link, "TIMER_REFOCUS", 100 ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Timer_refocus.Ref_dec_hard();
         ((C_Timer) ((C_Rename) THIS.hard_link.Obj).F_Timer_refocus.Obj).Do.M_Set_active( false );

         // The blink timer (argument 1000) stays active; every tick flips F_blink, which M_paint
         // uses to swap the colors of the two caret halves.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Timer_blink, C_Timer.M_New_timer( THIS.hard_link, "TIMER_BLINK", 1000 ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Timer_blink.Ref_dec_hard();

         // F_Edit is the custom-painted multi-file editor and F_Memo the single-file editor; both
         // join F_can_hide, and M_hidden_control hides exactly one of them depending on M_Single.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Edit, C_Paint_lines.M_New_paint_lines( THIS.hard_link, "EDIT", "VF" ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_can_hide.Add( ((C_Rename) THIS.hard_link.Obj).F_Edit );
         ((C_Rename) THIS.hard_link.Obj).F_Edit.Ref_dec_hard();
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_anchor_bottom( true );
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_font_face( "Courier New" );
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_font_size( 12.0 );

         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Memo, C_Memo.M_New_memo( THIS.hard_link, "MEMO", 2 ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_can_hide.Add( ((C_Rename) THIS.hard_link.Obj).F_Memo );
         ((C_Rename) THIS.hard_link.Obj).F_Memo.Ref_dec_hard();
         ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_anchor_bottom( true );
         ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_font_face( "Courier New" );
         ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_font_size( 12.0 );

         // COL_B holds the OK and Cancel buttons; M_shown later sets its height to 30 times the
         // main window's scale.
         AL4_object.Object_assign_hard( ref colb_sz, C_Form.M_DEFAULT_SIZES().Obj );
         colb_sz.Ref_dec_hard();
         THIS.Do.M_new_column( "COL_B", 4, colb_sz );
         THIS.Do.M_Set_column_controls_layout( 4 );

         // OK joins F_grayable so M_disabled can switch it off while nothing has changed or any
         // name is bad; the Enter handling in M_key_down also checks its enabled state before
         // accepting.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Button_ok, C_Button.M_New_button( THIS.hard_link, "OK", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 0] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_grayable.Add( ((C_Rename) THIS.hard_link.Obj).F_Button_ok );
         ((C_Rename) THIS.hard_link.Obj).F_Button_ok.Ref_dec_hard();
         ((C_Button) ((C_Rename) THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Make_default();

         // Cancel is not grayable; when clicked it still runs M_prepare_results before M_ready,
         // unlike the key handled as cancel in M_key_down.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button( THIS.hard_link, "CANCEL", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 1] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard();
         ((C_Button) ((C_Rename) THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();

         // COL_1 gets a fresh size record with a width of 140 and holds the numbering and
         // date/time controls; M_column_hidden hides it in single-file mode.
         AL4_object.Object_assign_hard( ref sizes_col, C_Form.St_sizes_col.New().Obj );
         ((C_Form.St_sizes_col) sizes_col.Obj.write).f_Width = 140.0;
         THIS.Do.M_new_column( "COL_1", 2, sizes_col );

         // The numbering checkbox starts checked. M_nnn_checked reads it through the F_checked_set
         // cache, so any loop that must see a fresh state resets F_checked_set first.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Numbers_nnn, C_Checkbox.M_New_checkbox( THIS.hard_link, "NUMBERS_NNN", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 2] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_grayable.Add( ((C_Rename) THIS.hard_link.Obj).F_Numbers_nnn );
         ((C_Rename) THIS.hard_link.Obj).F_Numbers_nnn.Ref_dec_hard();
         ((C_Checkbox) ((C_Rename) THIS.hard_link.Obj).F_Numbers_nnn.Obj).Do.M_Set_check( true );

         // The label is built by hand instead of through a factory: create, weak link back to this
         // form, alias, CONSTRUCT, then localized text. It joins neither F_grayable nor
         // F_can_hide.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj );
         AL4_object.Object_assign_weak( ref ((C_Label) ((C_Rename) THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj );
         ((C_Label) ((C_Rename) THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
         ((C_Control) ((C_Rename) THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
         ((C_Label) ((C_Rename) THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 3] );

         // The starting number defaults to "1"; M_get_numbered adds each row's index to the
         // integer read from this text, so row 0 gets the start value itself.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Edit_initial_num, C_Edit.M_New_edit( THIS.hard_link, "INITIAL_NUM" ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_grayable.Add( ((C_Rename) THIS.hard_link.Obj).F_Edit_initial_num );
         ((C_Rename) THIS.hard_link.Obj).F_Edit_initial_num.Ref_dec_hard();
       ((C_Edit) ((C_Rename) THIS.hard_link.Obj).F_Edit_initial_num.Obj).Do.M_Set_text( "1" );

         // The four insert buttons have the aliases DATE, TIME, 12H_TIME and MODIFIED, which
         // M_click passes unchanged to M_insert_date_time.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Button_insert_date, C_Button.M_New_button( THIS.hard_link, "DATE", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 4] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Button_insert_date.Ref_dec_hard();

         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Button_insert_time, C_Button.M_New_button( THIS.hard_link, "TIME", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 5] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Button_insert_time.Ref_dec_hard();

         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Button_insert_12H_time, C_Button.M_New_button( THIS.hard_link, "12H_TIME", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 6] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Button_insert_12H_time.Ref_dec_hard();

         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_Button_modified_time, C_Button.M_New_button( THIS.hard_link, "MODIFIED", AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 7] ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_Button_modified_time.Ref_dec_hard();

         // Initial size 500 by 200. M_after_CONSTRUCT runs last and still inside the inner try, so
         // it sees F_in_construct set.
         THIS.Do.M_Set_size( 500.0, 200.0, 0 );
         THIS.Do.M_after_CONSTRUCT();
        }
        finally { ((C_Rename) THIS.hard_link.Obj.write).F_in_construct = Old_inC; }

      }
      catch ( OutOfMemoryException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         // The decrement comes after the catch clauses, so inside them a counter above 1 means an
         // outer counted call exists and the exception is rethrown to it; at the top level it is
         // only reported through Any_exception.
         AL4_system.Recursion_counter -= 1;
         col1_sz.Discard_struct();
         colb_sz.Discard_struct();
         sizes_col.Discard_struct();
      }
   }

   public virtual
   void M_after_CONSTRUCT()
   {
      // The caption uses localized item 8, after items 0 to 7 used for the controls in CONSTRUCT.
      THIS.Do.M_Set_caption( AL4_system.Localize_str[C_Rename.First_localize_item_C_Rename + 8] );
   }

   /// <summary>
   /// Single-file mode holds for exactly one entry only; an empty F_Files gives false, so the
   /// multi-file editor is used with zero rows.
   /// </summary>
   public virtual
   bool M_Single()
   {
      bool R_Result = false;
      R_Result = ((C_Rename) THIS.hard_link.Obj).F_Files.Count == 1;
      return R_Result;
   }

   /// <summary>
   /// Prepares the dialog each time it is shown: scales fonts, rebuilds F_Names and F_Ext from a
   /// sorted F_Files, and sets up either the memo or the editor before calling the base method.
   /// </summary>
   public override
   void M_shown()
   {
      // Temporary lists back the FixAStr view used for sorting and are handed back with
      // release_temp_lists in finally.
      List<AL4.ArrayAny> temps = AL4.ArrayAny.allocate_list_temps();

      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
      double small_font = 0.0;
      string s = "";
      try
      {
         // Fonts follow the main window's F_Scale: the memo gets 12 times the scale, every other
         // child 10 times. With F_Scale 1.5 the memo ends at 18 and the rest at 15.
         for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Child.Count, i = 0; i < count; i++ )
         {
            AL4_object.Object_assign_hard( ref c, ((C_Rename) THIS.hard_link.Obj).F_Child.get_obj( i ).Obj );
            small_font = ( (object) c.Obj == (object) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj ? 12.0 : 10.0 );
            ((C_Control) c.Obj).Do.M_Set_font_size( small_font * ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).F_Scale );
         }

         // COL_B's height grows with the same scale, 30 at scale 1.
         THIS.Do.M_Set_column_height_by_alias( "COL_B", 30.0 * ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).F_Scale );
         ((C_Rename) THIS.hard_link.Obj).F_Names.Clear();
         ((C_Rename) THIS.hard_link.Obj).F_Ext.Clear();
         // F_Files is sorted in place before F_Names and F_Ext are rebuilt, so index i refers to
         // the same entry in all three lists from here on.
         C_Sorting.M_Sort_str( AL4.FixAStr.new_FixAStr( temps, ((C_Rename) THIS.hard_link.Obj).F_Files, 0, ((C_Rename) THIS.hard_link.Obj).F_Files.Count - 1 ) );

         for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Files.Count, i = 0; i < count; i++ )
         {
            s = ((C_Rename) THIS.hard_link.Obj).F_Files.get_str( i );
            // An entry ending in the path separator is a folder: its name loses that separator and
            // its extension slot holds the separator itself, the marker every later method tests.
            // A file splits into the entry with an empty extension and the extension without its
            // dot, e.g. "notes.txt" gives "notes" and "txt".
            if ( C_String_functions.M_Ending( s, C_String_functions.M_Path_sep() ) )
            {
               ((C_Rename) THIS.hard_link.Obj.write).F_Names.Add( C_String_functions.M_Remove_ending( s, C_String_functions.M_Path_sep() ) );
               ((C_Rename) THIS.hard_link.Obj.write).F_Ext.Add( C_String_functions.M_Path_sep() );
            }
            else
            {
               ((C_Rename) THIS.hard_link.Obj.write).F_Names.Add( C_File_path.M_Change_ext( s, "" ) );
               ((C_Rename) THIS.hard_link.Obj.write).F_Ext.Add( C_String_functions.M_Remove_starting( C_File_path.M_Ext( s ), "." ) );
            }
         }

         // In single mode the memo shows the whole entry with trailing separators removed and
         // receives focus, while M_hidden_control hides F_Edit.
         if ( THIS.Do.M_Single() )
         {
            ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_text( C_String_functions.M_Remove_trailing( ((C_Rename) THIS.hard_link.Obj).F_Files.get_str( 0 ), C_String_functions.M_Path_sep() ) );
            THIS.Do.M_Set_active( ((C_Rename) THIS.hard_link.Obj).F_Memo );
         }
         else
         {
            ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count( ((C_Rename) THIS.hard_link.Obj).F_Files.Count );
            ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line( (long)0 );
            ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line( (long)0 );
            ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_line_height( 18.0 * ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).F_Scale );
            ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = false;
            ((C_Rename) THIS.hard_link.Obj.write).F_cur = (long)0;
            ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)0;
            ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = THIS.Do.M_max_len( false );
            ((C_Rename) THIS.hard_link.Obj).F_Undo_stack.Clear();
            ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_caret_offset( -4.0 );
            // In multi mode the editor shows one line per file at 18 times the scale, the caret
            // starts in the name column at 0 with the span 0 to the widest name length selected,
            // and the undo stack is emptied so undo cannot reach an earlier showing.
            THIS.Do.M_Set_active( ((C_Rename) THIS.hard_link.Obj).F_Edit );
         }

         // The base M_shown runs only after focus and editor state are set.
         base.M_shown();
      }
      catch ( OutOfMemoryException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
         // c still holds a hard reference to the last child visited; it is dropped here.
         c.Ref_dec_hard();
        ArrayAny.release_temp_lists( temps );
     }
   }

   public override
   bool M_disabled()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      bool R_Result = false;
      try
      {
         // Only the grayable controls are answered; any other sender gets false.
         switch ( THIS.Do.M_sender_alias() )
         {
            case "OK":
               // OK is disabled when no target name differs from its original entry or when any
               // target name fails M_any_bad.
               R_Result = !THIS.Do.M_any_changed() || THIS.Do.M_any_bad();
               break;
            case "NUMBERS_NNN":
               // The numbering controls need at least two files; M_get_numbered also leaves '#'
               // alone unless F_Files has more than one entry.
               R_Result = ((C_Rename) THIS.hard_link.Obj).F_Files.Count <= 1;
               break;
            case "INITIAL_NUM":
               R_Result = ((C_Rename) THIS.hard_link.Obj).F_Files.Count <= 1;
               break;
         }

         return R_Result;
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; return false; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Reports whether any target name differs from its original entry. Names are trimmed before
   /// comparing, so padding added by the alignment keys does not count as a change on its own, and
   /// '#' placeholders are compared unexpanded.
   /// </summary>
   public virtual
   bool M_any_changed()
   {
      bool R_Result = false;

      string G_name = "";
      string G_dest = "";

      // In single mode the trimmed memo text is compared with the entry; the loop below then still
      // runs over the single row.
      if ( THIS.Do.M_Single() )
      {
         R_Result = !((C_Rename) THIS.hard_link.Obj).F_Files.get_str( 0 ).Equals( C_String_functions.M_Trim( ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Get_text() ) );
      }

      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Files.Count, i = 0; i < count; i++ )
      {
         G_name = ((C_Rename) THIS.hard_link.Obj).F_Files.get_str( i );
         G_dest = C_String_functions.M_Trim( ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i ) );

         // The target is rebuilt as name, dot and extension, or name and separator for a folder,
         // the form M_shown split apart. Example: entry "a.txt" with name "b" and extension "txt"
         // gives "b.txt", which differs, so the method returns true at once.
         if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i ) ) )
         {
            G_dest += "." + ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
         }
         else
         {
            G_dest += C_String_functions.M_Path_sep();
         }

         if ( !G_dest.Equals( G_name ) )
         {
            R_Result = true;
            return R_Result;
         }
      }

      return R_Result;
   }

   /// <summary>
   /// Reports whether any target name is invalid or clashes. In single mode it checks only the memo
   /// text as row 0; otherwise every row's numbered name is tested, so the answer reflects '#'
   /// expansion with the current checkbox and start value.
   /// </summary>
   public virtual
   bool M_any_bad()
   {
      bool R_Result = false;

      DynABool this_names = new DynABool();
      string G_name = "";
      DynAStr sp = new DynAStr();
      try
      {

      if ( THIS.Do.M_Single() )
      {
         R_Result = THIS.Do.M_is_bad( ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Get_text(), (long)(0) );
         return R_Result;
      }

      // this_names is emptied and sized for 4096 flags; each current name plus extension sets the
      // flag at index M_hash_12 of that text.
      this_names.Delete_range( 0, (long)int.MaxValue );
      this_names.Allocate( 4096 );
      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         G_name = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i ) ) )
         {
            G_name += "." + ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
         }
         this_names.set_bool( (int) C_Rename.M_hash_12( G_name ), true );
      }

      ((C_Rename) THIS.hard_link.Obj.write).F_checked_set = false;
      // F_checked_set was reset just above, so the first M_get_numbered call in this loop reads
      // the checkbox fresh and the rest reuse that value.
      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         G_name = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         sp.Delete_range( 0, (long)int.MaxValue );
         // M_get_numbered clears sp itself and fills item 0 with the name and item 1 with the
         // extension.
         THIS.Do.M_get_numbered( i, sp );
         G_name = sp.get_str( 0 );
         if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i ) ) )
         {
            G_name += "." + sp.get_str( 1 );
         }
         // A numbered name always goes to the full M_is_bad check. An unnumbered name goes to it
         // only when its hash slot was flagged by the current names above.
         if ( ( !sp.get_str( 0 ).Equals( ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i ) ) || this_names.get_bool( (int) C_Rename.M_hash_12( G_name ) ) ) && THIS.Do.M_is_bad( G_name, i ) )
         {
            R_Result = true;
            return R_Result;
         }
      }

      return R_Result;

      }
      finally
      {
         // Both work lists are cleared whether the method returns early in single mode, from
         // inside the loop, or at the end.
         this_names.Clear();
         sp.Clear();
      }
   }

   /// <summary>
   /// True when at least one row is a file, i.e. its extension slot holds something other than the
   /// folder marker; the forward caret move uses it to decide whether the caret may enter the
   /// extension column. No rows gives false.
   /// </summary>
   public virtual
   bool M_any_ext()
   {
      bool R_Result = false;

      string G_name = "";

      for ( int i = ((C_Rename) THIS.hard_link.Obj).F_Ext.Count - 1; i >= 0; i-- )
      {
         G_name = ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
         if ( !C_String_functions.M_Path_sep().Equals( G_name ) )
         {
            R_Result = true;
            return R_Result;
         }
      }

      return R_Result;
   }

   /// <summary>
   /// Decides whether X_Name is unusable for row X_Index: it contains a forbidden character, it
   /// appears in F_Cat, or it equals another row's numbered name. X_Index must be a valid index
   /// into F_Files and F_Names.
   /// </summary>
   public virtual
   bool M_is_bad( string X_Name, long X_Index )
   {
      bool R_Result = false;

      DynAStr sp = new DynAStr();
      string sx = "";
      long k = 0;
      string sy = "";
      try
      {

      sp.Delete_range( 0, (long)int.MaxValue );
      sx = X_Name;
      // For a folder row a trailing separator is removed first, so the separator itself is not
      // tested as a character or compared.
      if ( C_String_functions.M_Ending( ((C_Rename) THIS.hard_link.Obj).F_Files.get_str( (int)X_Index ), C_String_functions.M_Path_sep() ) )
      {
         sx = C_String_functions.M_Remove_ending( sx, C_String_functions.M_Path_sep() );
      }

      long last = sx.Length - 1;
      for ( k = 0; k <= last; ++k )
      {
         // The length test guards the lookup: IndexOf with an empty string returns 0, which would
         // mark an empty symbol as forbidden.
         if ( AL4_system.Single_symbol( sx, (int)k ).Length > 0 && ":<>*?/|\\".IndexOf( AL4_system.Single_symbol( sx, (int)k ) ) >= 0 )
         {
            R_Result = true;
            return R_Result;
         }
      }
      // The F_Cat lookup uses the unstripped X_Name, while the duplicate test below uses the
      // stripped sx.
      if ( ((C_Rename) THIS.hard_link.Obj).F_Cat.IndexOf( X_Name ) >= 0 )
      {
         R_Result = true;
         return R_Result;
      }

      ((C_Rename) THIS.hard_link.Obj.write).F_checked_set = false;
      // Every other row is expanded with M_get_numbered and compared exactly with sx, so the
      // comparison is case-sensitive and costs one expansion per row on each call; folder rows get
      // no separator appended, matching the stripped sx.
      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         sy = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         if ( i != X_Index )
         {
            THIS.Do.M_get_numbered( i, sp );
            sy = sp.get_str( 0 );
            if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i ) ) )
            {
               sy += "." + sp.get_str( 1 );
            }
            if ( sy.Equals( sx ) )
            {
               R_Result = true;
               return R_Result;
            }
         }
      }

      return R_Result;

      }
      finally { sp.Clear(); }
   }

   /// <summary>
   /// Fills F_Rename with one final name per row, in F_Files order, for the caller to read after
   /// M_ready. F_checked_set is reset first so numbering uses the checkbox state at this moment.
   /// </summary>
   public virtual
   void M_prepare_results()
   {
      string line = "";
      DynAStr sp = new DynAStr();
      try
      {

      ((C_Rename) THIS.hard_link.Obj).F_Rename.Clear();
      ((C_Rename) THIS.hard_link.Obj.write).F_checked_set = false;
      if ( THIS.Do.M_Single() )
      {
         // In single mode the memo text is trimmed, every CR LF pair, CR and LF becomes a space,
         // and backslashes are dropped, so a multi-line memo yields a one-line name; e.g.
         // "new\r\nname" becomes "new name".
         line = C_String_functions.M_Replace_all( C_String_functions.M_Trim( ((C_Memo) ((C_Rename) THIS.hard_link.Obj).F_Memo.Obj).Do.M_Get_text() ), "" + '\r' + '\n', " " );
         line = C_String_functions.M_Replace_all( C_String_functions.M_Replace_all( C_String_functions.M_Replace_all( line, "" + '\r', " " ), "" + '\n', " " ), "\\", "" );
         ((C_Rename) THIS.hard_link.Obj.write).F_Rename.Add( line );
         return;
      }
      // In multi mode name and extension are each trimmed after '#' expansion; a folder row gets
      // no separator appended, unlike the form compared in M_any_changed.
      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         line = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         sp.Delete_range( 0, (long)int.MaxValue );
         THIS.Do.M_get_numbered( i, sp );
         line = C_String_functions.M_Trim( sp.get_str( 0 ) );
         if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i ) ) )
         {
            line += "." + C_String_functions.M_Trim( sp.get_str( 1 ) );
         }
         ((C_Rename) THIS.hard_link.Obj.write).F_Rename.Add( line );
      }

      }
      catch ( OutOfMemoryException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally { sp.Clear(); }
   }

   /// <summary>
   /// OK and Cancel both build F_Rename and then call M_ready with their alias, so the caller tells
   /// them apart by that alias; the four insert buttons add text at the caret and then call
   /// M_Any_change.
   /// </summary>
   public override
   void M_click()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
         switch ( THIS.Do.M_sender_alias() )
         {
            case "OK":
               THIS.Do.M_prepare_results();
               THIS.Do.M_ready( THIS.Do.M_sender_alias() );
               break;
            case "CANCEL":
               THIS.Do.M_prepare_results();
               THIS.Do.M_ready( THIS.Do.M_sender_alias() );
               break;
            case "DATE":
               THIS.Do.M_insert_date_time( THIS.Do.M_sender_alias() );
               THIS.Do.M_Any_change();
               break;
            case "TIME":
               THIS.Do.M_insert_date_time( THIS.Do.M_sender_alias() );
               THIS.Do.M_Any_change();
               break;
            case "12H_TIME":
               THIS.Do.M_insert_date_time( THIS.Do.M_sender_alias() );
               THIS.Do.M_Any_change();
               break;
            case "MODIFIED":
               THIS.Do.M_insert_date_time( THIS.Do.M_sender_alias() );
               THIS.Do.M_Any_change();
               break;
         }
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Builds the text for X_what and passes it to M_do_char, so it lands at the caret in every row
   /// or replaces the selection, and can be undone. Colons are turned into hyphens because M_is_bad
   /// rejects ':' in names.
   /// </summary>
   public virtual
   void M_insert_date_time( string X_what )
   {
      string s = "";
      Ref_obj dt = C_Date_time.St_date_time.New();
      Ref_obj dd = C_Date_time.St_date_time.New();
      Ref_obj dt_file = C_Date_time.St_date_time.New();
      Ref_obj dt_nohypens = C_Date_time.St_date_time.New();
      try
      {

      switch ( X_what )
      {
         case "DATE":
            AL4_object.Object_assign_hard( ref dt, C_Date_time.M_Now().Obj );
            dt.Ref_dec_hard();
            AL4_object.Object_assign_hard( ref dd, C_Date_time.M_Only_date( dt ).Obj );
            dd.Ref_dec_hard();
            s = C_Date_time.M_S( dd );
            // The date string is cut at its first space, trimmed and prefixed with one space.
            s = " " + C_String_functions.M_Trim( AL4_system.Substring( s, 0, s.IndexOf( " " ) ) );
            THIS.Do.M_do_char( s );
            break;
         case "TIME":
            AL4_object.Object_assign_hard( ref dt_file, C_Date_time.M_Now().Obj );
            dt_file.Ref_dec_hard();
            // Colons in the formatted time become hyphens, e.g. 14:05:09 turns into 14-05-09; the
            // same happens for the 12-hour form below.
            s = C_String_functions.M_Replace_all( C_Date_time.M_Format( dt_file, " [HH:mm:ss]" ), ":", "-" );
            THIS.Do.M_do_char( s );
            break;
         case "12H_TIME":
            AL4_object.Object_assign_hard( ref dt_nohypens, C_Date_time.M_Now().Obj );
            dt_nohypens.Ref_dec_hard();
            s = C_String_functions.M_Replace_all( C_Date_time.M_Format( dt_nohypens, " [hh aaaa:mm:ss]" ), ":", "-" );
            THIS.Do.M_do_char( s );
            break;
         case "MODIFIED":
            // MODIFIED is passed as a marker, not as text: M_handle_key replaces it per row with
            // that file's own modification time, so each row can receive a different value.
            THIS.Do.M_do_char( "MODIFIED" );
            break;
      }

      }
      finally
      {
         dt.Discard_struct();
         dd.Discard_struct();
         dt_file.Discard_struct();
         dt_nohypens.Discard_struct();
      }
   }

   /// <summary>
   /// Length of the longest name (X_ext false) or extension (true), or 0 with no rows. It is the
   /// column width in letters used by painting, caret limits and the alignment keys; names "ab" and
   /// "abcd" give 4.
   /// </summary>
   public virtual
   long M_max_len( bool X_ext )
   {
      long R_Result = 0;

      string s = "";

      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         s = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         if ( X_ext ) s = ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
         if ( s.Length > R_Result )
         {
            R_Result = s.Length;
         }
      }

      return R_Result;
   }

   /// <summary>
   /// Draws the multi-file editor onto F_Edit's canvas: for every visible row a name box and an
   /// extension box, each with text, selection, caret and an edge shade where it runs past the
   /// visible area. It also stores F_size_letter, F_r_edit_n and F_r_edit_e, so the mouse handlers
   /// use the geometry of the latest paint.
   /// </summary>
   public override
   void M_paint()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Ref_obj r = C_Geometry.St_rect.New();
      long max_w = 0;
      long max_h = 0;
      double top = 0.0;
      string s = "";
      DynAStr sp = new DynAStr();
      string name = "";
      double left = 0.0;
      double y = 0.0;
      long first_sel = 0;
      long last_sel = 0;
      double h = 0.0;
      Ref_obj r_work = C_Geometry.St_rect.New();
      Ref_obj v = C_Geometry.St_rect.New();
      Ref_obj vv = C_Geometry.St_rect.New();
      long shadow = 0;
      Ref_obj r_shadow = C_Geometry.St_rect.New();
      bool on_edit = false;
      Ref_obj v_name = C_Geometry.St_rect.New();
      Ref_obj vv_name = C_Geometry.St_rect.New();
      long k = 0;
      Ref_obj v_shadow = C_Geometry.St_rect.New();
      Ref_obj p = C_Geometry.St_point.New();
      Ref_obj p_before = C_Geometry.St_point.New();
      Ref_obj r_sel = C_Geometry.St_rect.New();
      Ref_obj p_sel = C_Geometry.St_point.New();
      Ref_obj p_after = C_Geometry.St_point.New();
      Ref_obj caret_top = C_Geometry.St_point.New();
      Ref_obj caret_mid = C_Geometry.St_point.New();
      Ref_obj caret_mid2 = C_Geometry.St_point.New();
      Ref_obj caret_bottom = C_Geometry.St_point.New();
      Ref_obj p_dot = C_Geometry.St_point.New();
      Ref_obj r_r = C_Geometry.St_rect.New();
      Ref_obj v_ext = C_Geometry.St_rect.New();
      Ref_obj vv_ext = C_Geometry.St_rect.New();
      Ref_obj v_ext_shadow = C_Geometry.St_rect.New();
      Ref_obj p_ext = C_Geometry.St_point.New();
      Ref_obj p_ext_before = C_Geometry.St_point.New();
      Ref_obj r_ext_sel = C_Geometry.St_rect.New();
      Ref_obj p_ext_sel = C_Geometry.St_point.New();
      Ref_obj p_ext_after = C_Geometry.St_point.New();
      Ref_obj ext_caret_top = C_Geometry.St_point.New();
      Ref_obj ext_caret_mid = C_Geometry.St_point.New();
      Ref_obj ext_caret_mid2 = C_Geometry.St_point.New();
      Ref_obj ext_caret_bottom = C_Geometry.St_point.New();
      try
      {
         // The canvas comes from F_Edit and is cleared with the themed background before drawing.
         AL4_object.Object_assign_hard( ref canvas, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Canvas.Obj );
         ((C_Canvas) canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295L);
         ((C_Canvas) canvas.Obj).Do.M_Erase();
         ((C_Canvas) canvas.Obj).Do.M_Reset_transform();
         // Shifting by the visible area's origin lets rows be laid out from top 0 in content
         // coordinates, so scrolling changes only the offset.
         AL4_object.Object_assign_hard( ref r, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
         r.Ref_dec_hard();
         ((C_Canvas) canvas.Obj).Do.M_Offset( -((C_Geometry.St_point) ((C_Geometry.St_rect) r.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point) ((C_Geometry.St_rect) r.Obj).f_Loc.Obj).f_Y );
         ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj.write).F_Face = "Courier New";
         ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj.write).F_Size = 11.0 * ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).F_Scale;
         ((C_Font) ((C_Canvas) canvas.Obj).F_Font.Obj.write).F_Bold = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).F_All_bold;
         // All caret and selection math assumes a fixed-width font: the width of "A" in Courier
         // New at 11 times the scale is taken as the width of every character.
         AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_size_letter, ((C_Canvas) canvas.Obj).Do.M_Measure( "A" ).Obj );
         ((C_Rename) THIS.hard_link.Obj).F_size_letter.Ref_dec_hard();
         // Both boxes have the same width in every row, set by the longest name and the longest
         // extension.
         max_w = THIS.Do.M_max_len( false );
         max_h = THIS.Do.M_max_len( true );
         top = 0.0;
         ((C_Rename) THIS.hard_link.Obj.write).F_checked_set = false;
         // F_checked_set was reset just before this loop, so the checkbox is read once per paint
         // and a change to it shows on the next repaint.
         for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
         {
            s = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
            ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080L);
            sp.Delete_range( 0, (long)int.MaxValue );
            THIS.Do.M_get_numbered( i, sp );
            s = sp.get_str( 0 );
            name = s;
            if ( !C_String_functions.M_Path_sep().Equals( sp.get_str( 1 ) ) )
            {
               name += "." + sp.get_str( 1 );
            }

            ((C_Canvas) canvas.Obj.write).F_Foreground = 4278190080L;
            // A row whose target name fails M_is_bad gets a different foreground color.
            if ( THIS.Do.M_is_bad( name, i ) )
            {
               ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190335L);
            }
            left = 0.0;
            y = 0.0;
            // Boxes are 2 units shorter than a line so adjacent rows keep a gap.
            h = ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Line_height - 2.0;

            AL4_object.Object_assign_hard( ref r_work, C_Geometry.St_rect.New().Obj );
            AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) r_work.Obj.write).f_Loc, C_Geometry.M_Pt( 0.0, top ).Obj );
            ((C_Geometry.St_rect) r_work.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect) r_work.Obj.write).f_Width = max_w * ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width + 3.0;
            ((C_Geometry.St_rect) r_work.Obj.write).f_Height = h;
            AL4_object.Object_assign_hard( ref v, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
            v.Ref_dec_hard();
            // Rows wholly above the visible area only advance top, and the loop stops at the first
            // row starting below the visible bottom. With line height 20 and visible top 100, rows
            // at 0 to 60 are skipped and the row at 80 is drawn.
            if ( top < C_Geometry.M_Top( v ) - ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Line_height )
            {
               top += ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Line_height;
               continue;
            }

            AL4_object.Object_assign_hard( ref vv, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
            vv.Ref_dec_hard();
            if ( top > C_Geometry.M_Bottom( vv ) ) break;

            // The name box of each drawn row is saved in F_r_edit_n, so after the loop it holds
            // the last drawn row's box; the mouse code compares only x against it, which works
            // because all rows share the same horizontal layout.
            AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_r_edit_n, ((Structure_any) r_work.Obj).Clone().Obj );
            ((C_Rename) THIS.hard_link.Obj).F_r_edit_n.Ref_dec_hard();

            AL4_object.Object_assign_hard( ref r_shadow, C_Geometry.St_rect.New().Obj );
            on_edit = false;
            THIS.Do.M_max_len( on_edit );

            long old_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
            try
            {
            ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080L);

            ((C_Canvas) canvas.Obj).Do.M_Rect( r_work );

            AL4_object.Object_assign_hard( ref v_name, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
            v_name.Ref_dec_hard();
            AL4_object.Object_assign_hard( ref vv_name, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
            vv_name.Ref_dec_hard();
            // A shade is drawn when the box runs past the visible right edge. For the name box
            // on_edit is false, so only the first test counts; the extension box is shaded only if
            // the name box does not already overflow.
            if ( C_Geometry.M_Right( r_work ) > C_Geometry.M_Right( v_name ) && ( !on_edit || !( C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ) > C_Geometry.M_Right( vv_name ) ) ) )
            {
               long old_background = ((C_Canvas) canvas.Obj).F_Background;
               try
               {
               shadow = C_Canvas.M_Mix( ((C_Canvas) canvas.Obj).F_Background, ((C_Canvas) canvas.Obj).F_Foreground );
               // Five strips near the visible right edge: strip k starts at right − 10 + 2k and is
               // 10 − 2k wide, so k = 1 covers 8 units and k = 5 none, while the background is
               // mixed toward the shade once more each step and restored afterwards.
               for ( k = 1; k <= 5; ++k )
               {
                  AL4_object.Object_assign_hard( ref r_shadow, C_Geometry.St_rect.New().Obj );
                  AL4_object.Object_assign_hard( ref v_shadow, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
                  v_shadow.Ref_dec_hard();
                  AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) r_shadow.Obj.write).f_Loc, C_Geometry.M_Pt( C_Geometry.M_Right( v_shadow ) - 10.0 + k * 2, C_Geometry.M_Top( r_work ) ).Obj );
                  ((C_Geometry.St_rect) r_shadow.Obj).f_Loc.Ref_dec_hard();
                  ((C_Geometry.St_rect) r_shadow.Obj.write).f_Height = ((C_Geometry.St_rect) r_work.Obj).f_Height;
                  ((C_Geometry.St_rect) r_shadow.Obj.write).f_Width = 10 - k * 2;

                  ((C_Canvas) canvas.Obj.write).F_Background = C_Canvas.M_Mix( ((C_Canvas) canvas.Obj).F_Background, shadow );
                  long old_shadow_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
                  try
                  {
                  ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Canvas) canvas.Obj).F_Background;
                  ((C_Canvas) canvas.Obj).Do.M_Rect( r_shadow );
                  }
                  finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_shadow_foreground; }
               }
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Background = old_background; }
            }

            // The outline is drawn again with the brush set to 1; brush and foreground are
            // restored by the finally blocks.
            byte old_brush = ((C_Canvas) canvas.Obj).F_Brush;
            try
            {
            ((C_Canvas) canvas.Obj.write).F_Brush = 1;
            ((C_Canvas) canvas.Obj).Do.M_Rect( r_work );
            }
            finally { ((C_Canvas) canvas.Obj.write).F_Brush = old_brush; }
            }
            finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_foreground; }

            Ref_obj old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            AL4_object.Object_assign_hard( ref old_clip, ((C_Canvas) canvas.Obj).F_Clip.Obj );
            try
            {

            // Text is clipped to the box shrunk by 1 on each side, so long names cannot spill into
            // the extension box; the old clip is put back afterwards.
            AL4_object.Object_assign_hard( ref ((C_Canvas) canvas.Obj.write).F_Clip, C_Geometry.M_Inflate( r_work, -1.0, -1.0 ).Obj );
            ((C_Canvas) canvas.Obj).F_Clip.Ref_dec_hard();
            left = C_Geometry.M_Left( r_work ) + 1.0;
            y = C_Geometry.M_Top( r_work ) + 1.0;

            long old_text_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
            try
            {
            if ( THIS.Do.M_is_bad( name, i ) )
            {
               ((C_Canvas) canvas.Obj.write).F_Foreground = 4278190335L;
            }
            // The selection is shown only in the column that owns it (F_on_ext equal to on_edit)
            // and only when it is not empty; otherwise the whole text is drawn at once. The same
            // range is drawn in every row, since all rows are edited together.
            if ( ((C_Rename) THIS.hard_link.Obj).F_start_sel == ((C_Rename) THIS.hard_link.Obj).F_end_sel || ((C_Rename) THIS.hard_link.Obj).F_on_ext != on_edit )
            {
               AL4_object.Object_assign_hard( ref p, C_Geometry.M_Pt( left, y ).Obj );
               p.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Text( p, s );
            }
            else
            {
               first_sel = ((C_Rename) THIS.hard_link.Obj).F_start_sel;
               last_sel = ((C_Rename) THIS.hard_link.Obj).F_end_sel;
               // With a selection 2 to 5, characters 0–1 are drawn first and left moves by 2
               // letter widths, then a highlight 3 letters wide is filled with characters 2–4
               // drawn on it, left moves 3 more, and the rest follows.
               if ( first_sel > 0 )
               {
                  AL4_object.Object_assign_hard( ref p_before, C_Geometry.M_Pt( left, y ).Obj );
                  p_before.Ref_dec_hard();
                  ((C_Canvas) canvas.Obj).Do.M_Text( p_before, AL4_system.Substring( s, 0, (int)(first_sel - 1) ) );
                  left += ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * first_sel;
               }

               long old_sel_background = ((C_Canvas) canvas.Obj).F_Background;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Background = 4286578688L;
               AL4_object.Object_assign_hard( ref r_sel, C_Geometry.St_rect.New().Obj );
               AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) r_sel.Obj.write).f_Loc, C_Geometry.M_Pt( left, y ).Obj );
               ((C_Geometry.St_rect) r_sel.Obj).f_Loc.Ref_dec_hard();
               ((C_Geometry.St_rect) r_sel.Obj.write).f_Width = ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * ( last_sel - first_sel );
               ((C_Geometry.St_rect) r_sel.Obj.write).f_Height = h;
               ((C_Canvas) canvas.Obj).Do.M_Rect( r_sel );
               long old_sel_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Foreground = 4294967295L;
               AL4_object.Object_assign_hard( ref p_sel, C_Geometry.M_Pt( left, y ).Obj );
               p_sel.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Text( p_sel, AL4_system.Substring( s, (int)first_sel, (int)(last_sel - 1) ) );
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_sel_foreground; }
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Background = old_sel_background; }

               left += ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * ( last_sel - first_sel );

               // The remainder after the selection is drawn only when it is not empty.
               if ( AL4_system.CompareSubstrWithStr( s, (int)last_sel, s.Length - 1, "" ) != 0 )
               {
                  AL4_object.Object_assign_hard( ref p_after, C_Geometry.M_Pt( left, y ).Obj );
                  p_after.Ref_dec_hard();
                  ((C_Canvas) canvas.Obj).Do.M_Text( p_after, AL4_system.Substring( s, (int)last_sel, s.Length - 1 ) );
               }
            }
            }
            finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_text_foreground; }

            }
            finally { AL4_object.Object_assign_hard( ref ((C_Canvas) canvas.Obj.write).F_Clip, old_clip.Obj ); }

            // The caret appears only in the active column, at the box's left edge + 1 plus F_cur
            // letter widths, as two 2-unit lines meeting at mid-height; F_blink decides which half
            // gets which color, so the halves swap on every blink tick.
            if ( on_edit == ((C_Rename) THIS.hard_link.Obj).F_on_ext )
            {
               double old_left = left;
               try
               {
               left = C_Geometry.M_Left( r_work ) + 1.0 + ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * ((C_Rename) THIS.hard_link.Obj).F_cur;
               double pen_width = ((C_Canvas) canvas.Obj).F_Pen_width;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Pen_width = 2.0;
               long old_caret_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Foreground = 4281571839L;
               if ( ((C_Rename) THIS.hard_link.Obj).F_blink == 0 )
               {
                  ((C_Canvas) canvas.Obj.write).F_Foreground = 4294901760L;
               }
               AL4_object.Object_assign_hard( ref caret_top, C_Geometry.M_Pt( left, y ).Obj );
               caret_top.Ref_dec_hard();
               AL4_object.Object_assign_hard( ref caret_mid, C_Geometry.M_Pt( left, y + AL4_system.Safe_div( h, 2.0 ) ).Obj );
               caret_mid.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Line( caret_top, caret_mid );

               ((C_Canvas) canvas.Obj.write).F_Foreground = 4294901760L;
               if ( ((C_Rename) THIS.hard_link.Obj).F_blink == 0 )
               {
                  ((C_Canvas) canvas.Obj.write).F_Foreground = 4281571839L;
               }
               AL4_object.Object_assign_hard( ref caret_mid2, C_Geometry.M_Pt( left, y + AL4_system.Safe_div( h, 2.0 ) ).Obj );
               caret_mid2.Ref_dec_hard();
               AL4_object.Object_assign_hard( ref caret_bottom, C_Geometry.M_Pt( left, y + h ).Obj );
               caret_bottom.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Line( caret_mid2, caret_bottom );
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_caret_foreground; }
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Pen_width = pen_width; }
               }
               finally { left = old_left; }
            }

            // A dot between the boxes marks rows that have an extension; folder rows get none.
            if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i ) ) )
            {
               long old_dot_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080L);
               AL4_object.Object_assign_hard( ref p_dot, C_Geometry.M_Pt( C_Geometry.M_Right( r_work ) + 1.0, C_Geometry.M_Top( r_work ) + 1.0 ).Obj );
               p_dot.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Text( p_dot, "." );
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_dot_foreground; }
            }

            // The extension box starts 8 units right of the name box, is the widest extension in
            // letters plus 3 wide, and is saved in F_r_edit_e for hit testing.
            AL4_object.Object_assign_hard( ref r_r, ((Structure_any) r_work.Obj).Clone().Obj );
            r_r.Ref_dec_hard();
            AL4_object.Object_assign_hard( ref r_work, C_Geometry.St_rect.New().Obj );
            AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) r_work.Obj.write).f_Loc, C_Geometry.M_Pt( C_Geometry.M_Right( r_r ) + 8.0, C_Geometry.M_Top( r_r ) ).Obj );
            ((C_Geometry.St_rect) r_work.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect) r_work.Obj.write).f_Width = max_h * ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width + 3.0;
            ((C_Geometry.St_rect) r_work.Obj.write).f_Height = h;

            AL4_object.Object_assign_hard( ref ((C_Rename) THIS.hard_link.Obj.write).F_r_edit_e, ((Structure_any) r_work.Obj).Clone().Obj );
            ((C_Rename) THIS.hard_link.Obj).F_r_edit_e.Ref_dec_hard();
            // From here the same drawing steps repeat for the extension text with on_edit true.
            s = sp.get_str( 1 );

            on_edit = true;
            THIS.Do.M_max_len( on_edit );

            long old_ext_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
            try
            {
            ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080L);

            ((C_Canvas) canvas.Obj).Do.M_Rect( r_work );

            AL4_object.Object_assign_hard( ref v_ext, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
            v_ext.Ref_dec_hard();
            AL4_object.Object_assign_hard( ref vv_ext, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
            vv_ext.Ref_dec_hard();
            if ( C_Geometry.M_Right( r_work ) > C_Geometry.M_Right( v_ext ) && ( !on_edit || !( C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ) > C_Geometry.M_Right( vv_ext ) ) ) )
            {
               long old_ext_background = ((C_Canvas) canvas.Obj).F_Background;
               try
               {
               shadow = C_Canvas.M_Mix( ((C_Canvas) canvas.Obj).F_Background, ((C_Canvas) canvas.Obj).F_Foreground );
               for ( k = 1; k <= 5; ++k )
               {
                  AL4_object.Object_assign_hard( ref r_shadow, C_Geometry.St_rect.New().Obj );
                  AL4_object.Object_assign_hard( ref v_ext_shadow, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj );
                  v_ext_shadow.Ref_dec_hard();
                  AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) r_shadow.Obj.write).f_Loc, C_Geometry.M_Pt( C_Geometry.M_Right( v_ext_shadow ) - 10.0 + k * 2, C_Geometry.M_Top( r_work ) ).Obj );
                  ((C_Geometry.St_rect) r_shadow.Obj).f_Loc.Ref_dec_hard();
                  ((C_Geometry.St_rect) r_shadow.Obj.write).f_Height = ((C_Geometry.St_rect) r_work.Obj).f_Height;
                  ((C_Geometry.St_rect) r_shadow.Obj.write).f_Width = 10 - k * 2;

                  ((C_Canvas) canvas.Obj.write).F_Background = C_Canvas.M_Mix( ((C_Canvas) canvas.Obj).F_Background, shadow );
                  long old_ext_shadow_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
                  try
                  {
                  ((C_Canvas) canvas.Obj.write).F_Foreground = ((C_Canvas) canvas.Obj).F_Background;
                  ((C_Canvas) canvas.Obj).Do.M_Rect( r_shadow );
                  }
                  finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_ext_shadow_foreground; }
               }
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Background = old_ext_background; }
            }

            byte old_ext_brush = ((C_Canvas) canvas.Obj).F_Brush;
            try
            {
            ((C_Canvas) canvas.Obj.write).F_Brush = 1;
            ((C_Canvas) canvas.Obj).Do.M_Rect( r_work );
            }
            finally { ((C_Canvas) canvas.Obj.write).F_Brush = old_ext_brush; }
            }
            finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_ext_foreground; }

            Ref_obj old_ext_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            AL4_object.Object_assign_hard( ref old_ext_clip, ((C_Canvas) canvas.Obj).F_Clip.Obj );
            try
            {

            AL4_object.Object_assign_hard( ref ((C_Canvas) canvas.Obj.write).F_Clip, C_Geometry.M_Inflate( r_work, -1.0, -1.0 ).Obj );
            ((C_Canvas) canvas.Obj).F_Clip.Ref_dec_hard();
            left = C_Geometry.M_Left( r_work ) + 1.0;
            y = C_Geometry.M_Top( r_work ) + 1.0;

            long old_ext_text_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
            try
            {
            if ( THIS.Do.M_is_bad( name, i ) )
            {
               ((C_Canvas) canvas.Obj.write).F_Foreground = 4278190335L;
            }
            if ( ((C_Rename) THIS.hard_link.Obj).F_start_sel == ((C_Rename) THIS.hard_link.Obj).F_end_sel || ((C_Rename) THIS.hard_link.Obj).F_on_ext != on_edit )
            {
               AL4_object.Object_assign_hard( ref p_ext, C_Geometry.M_Pt( left, y ).Obj );
               p_ext.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Text( p_ext, s );
            }
            else
            {
               first_sel = ((C_Rename) THIS.hard_link.Obj).F_start_sel;
               last_sel = ((C_Rename) THIS.hard_link.Obj).F_end_sel;
               if ( first_sel > 0 )
               {
                  AL4_object.Object_assign_hard( ref p_ext_before, C_Geometry.M_Pt( left, y ).Obj );
                  p_ext_before.Ref_dec_hard();
                  ((C_Canvas) canvas.Obj).Do.M_Text( p_ext_before, AL4_system.Substring( s, 0, (int)(first_sel - 1) ) );
                  left += ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * first_sel;
               }

               long old_ext_sel_background = ((C_Canvas) canvas.Obj).F_Background;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Background = 4286578688L;
               AL4_object.Object_assign_hard( ref r_ext_sel, C_Geometry.St_rect.New().Obj );
               AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect) r_ext_sel.Obj.write).f_Loc, C_Geometry.M_Pt( left, y ).Obj );
               ((C_Geometry.St_rect) r_ext_sel.Obj).f_Loc.Ref_dec_hard();
               ((C_Geometry.St_rect) r_ext_sel.Obj.write).f_Width = ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * ( last_sel - first_sel );
               ((C_Geometry.St_rect) r_ext_sel.Obj.write).f_Height = h;
               ((C_Canvas) canvas.Obj).Do.M_Rect( r_ext_sel );
               long old_ext_sel_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Foreground = 4294967295L;
               AL4_object.Object_assign_hard( ref p_ext_sel, C_Geometry.M_Pt( left, y ).Obj );
               p_ext_sel.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Text( p_ext_sel, AL4_system.Substring( s, (int)first_sel, (int)(last_sel - 1) ) );
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_ext_sel_foreground; }
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Background = old_ext_sel_background; }

               left += ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * ( last_sel - first_sel );

               if ( AL4_system.CompareSubstrWithStr( s, (int)last_sel, s.Length - 1, "" ) != 0 )
               {
                  AL4_object.Object_assign_hard( ref p_ext_after, C_Geometry.M_Pt( left, y ).Obj );
                  p_ext_after.Ref_dec_hard();
                  ((C_Canvas) canvas.Obj).Do.M_Text( p_ext_after, AL4_system.Substring( s, (int)last_sel, s.Length - 1 ) );
               }
            }
            }
            finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_ext_text_foreground; }

            }
            finally { AL4_object.Object_assign_hard( ref ((C_Canvas) canvas.Obj.write).F_Clip, old_ext_clip.Obj ); }

            if ( on_edit == ((C_Rename) THIS.hard_link.Obj).F_on_ext )
            {
               double old_ext_left = left;
               try
               {
               left = C_Geometry.M_Left( r_work ) + 1.0 + ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width * ((C_Rename) THIS.hard_link.Obj).F_cur;
               double ext_pen_width = ((C_Canvas) canvas.Obj).F_Pen_width;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Pen_width = 2.0;
               long old_ext_caret_foreground = ((C_Canvas) canvas.Obj).F_Foreground;
               try
               {
               ((C_Canvas) canvas.Obj.write).F_Foreground = 4281571839L;
               if ( ((C_Rename) THIS.hard_link.Obj).F_blink == 0 )
               {
                  ((C_Canvas) canvas.Obj.write).F_Foreground = 4294901760L;
               }
               AL4_object.Object_assign_hard( ref ext_caret_top, C_Geometry.M_Pt( left, y ).Obj );
               ext_caret_top.Ref_dec_hard();
               AL4_object.Object_assign_hard( ref ext_caret_mid, C_Geometry.M_Pt( left, y + AL4_system.Safe_div( h, 2.0 ) ).Obj );
               ext_caret_mid.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Line( ext_caret_top, ext_caret_mid );

               ((C_Canvas) canvas.Obj.write).F_Foreground = 4294901760L;
               if ( ((C_Rename) THIS.hard_link.Obj).F_blink == 0 )
               {
                  ((C_Canvas) canvas.Obj.write).F_Foreground = 4281571839L;
               }
               AL4_object.Object_assign_hard( ref ext_caret_mid2, C_Geometry.M_Pt( left, y + AL4_system.Safe_div( h, 2.0 ) ).Obj );
               ext_caret_mid2.Ref_dec_hard();
               AL4_object.Object_assign_hard( ref ext_caret_bottom, C_Geometry.M_Pt( left, y + h ).Obj );
               ext_caret_bottom.Ref_dec_hard();
               ((C_Canvas) canvas.Obj).Do.M_Line( ext_caret_mid2, ext_caret_bottom );
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Foreground = old_ext_caret_foreground; }
               }
               finally { ((C_Canvas) canvas.Obj.write).F_Pen_width = ext_pen_width; }
               }
               finally { left = old_ext_left; }
            }

            // top advances by the full line height, so row i starts at i times the line height.
            top += ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Line_height;
         }

      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         // All local rectangles and points are discarded and the canvas reference released however
         // the paint ended.
         AL4_system.Recursion_counter -= 1;
         canvas.Ref_dec_hard();
         r.Discard_struct();
         sp.Clear();
         r_work.Discard_struct();
         v.Discard_struct();
         vv.Discard_struct();
         r_shadow.Discard_struct();
         v_name.Discard_struct();
         vv_name.Discard_struct();
         v_shadow.Discard_struct();
         p.Discard_struct();
         p_before.Discard_struct();
         r_sel.Discard_struct();
         p_sel.Discard_struct();
         p_after.Discard_struct();
         caret_top.Discard_struct();
         caret_mid.Discard_struct();
         caret_mid2.Discard_struct();
         caret_bottom.Discard_struct();
         p_dot.Discard_struct();
         r_r.Discard_struct();
         v_ext.Discard_struct();
         vv_ext.Discard_struct();
         v_ext_shadow.Discard_struct();
         p_ext.Discard_struct();
         p_ext_before.Discard_struct();
         r_ext_sel.Discard_struct();
         p_ext_sel.Discard_struct();
         p_ext_after.Discard_struct();
         ext_caret_top.Discard_struct();
         ext_caret_mid.Discard_struct();
         ext_caret_mid2.Discard_struct();
         ext_caret_bottom.Discard_struct();
      }
   }

   /// <summary>
   /// Returns the numbering checkbox state, read once and cached in F_checked_state until
   /// F_checked_set is reset. Loops that expand many names reset the flag first, so each pass sees
   /// the current checkbox without querying it per row.
   /// </summary>
   public virtual
   bool M_nnn_checked()
   {
      bool R_Result = false;

      if ( !((C_Rename) THIS.hard_link.Obj).F_checked_set )
      {
         ((C_Rename) THIS.hard_link.Obj.write).F_checked_set = true;
         ((C_Rename) THIS.hard_link.Obj.write).F_checked_state = ((C_Checkbox) ((C_Rename) THIS.hard_link.Obj).F_Numbers_nnn.Obj).Do.M_Checked();
      }
      R_Result = ((C_Rename) THIS.hard_link.Obj).F_checked_state;

      return R_Result;
   }

   /// <summary>
   /// Writes row X_Index's name, with '#' placeholders replaced by digits, into X_Sp item 0 and its
   /// extension into item 1. A '#' is replaced only where the original name has a different
   /// character at that position, only with the checkbox on, and only with more than one file.
   /// </summary>
   public virtual
   void M_get_numbered( long X_Index, ArrayStr X_Sp )
   {
      string N = "";
      string L_start = "";
      long nnum = 0;
      long k = 0;
      string snum = "";
      try
      {

      X_Sp.Clear();
      N = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( (int)X_Index );
      if ( THIS.Do.M_nnn_checked() && "#".Length > 0 && N.IndexOf( "#" ) >= 0 )
      {
         // L_start is the original name without extension, lined up with N: when N ends with a
         // space it is padded on the right to N's length, when N starts with one it is padded on
         // the left, matching the alignment keys so positions compare one to one.
         L_start = ((C_Rename) THIS.hard_link.Obj).F_Files.get_str( (int)X_Index );
         if ( !C_String_functions.M_Path_sep().Equals( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( (int)X_Index ) ) )
         {
            L_start = C_File_path.M_Change_ext( L_start, "" );
         }

         if ( C_String_functions.M_Ending( N, " " ) )
         {
            L_start += C_String_functions.M_Repeat( " ", N.Length - L_start.Length );
         }
         else if ( " ".Equals( AL4_system.Single_symbol( N, 0 ) ) )
         {
            L_start = C_String_functions.M_Repeat( " ", N.Length - L_start.Length ) + L_start;
         }

         nnum = 0;
         if ( ((C_Rename) THIS.hard_link.Obj).F_Files.Count > 1 )
         {
            // nnum counts the typed '#' positions. Example: original "img" and name "img_##"
            // differ at positions 4 and 5, both holding '#', so nnum is 2.
            long last = N.Length - 1;
            for ( k = 0; k <= last; ++k )
            {
              if ( !AL4_system.Single_symbol( L_start, (int)k ).Equals( AL4_system.Single_symbol( N, (int)k ) ) && "#".Equals( AL4_system.Single_symbol( N, (int)k ) ) )
               {
                  nnum += 1;
               }
            }
         }
         if ( nnum > 0 )
         {
            // The number is the integer in the start field plus the row index, formatted by M_S0
            // with nnum as argument; with start 1 and row 4 the number is 5.
            snum = C_String_functions.M_S0( AL4_system.Int( ((C_Edit) ((C_Rename) THIS.hard_link.Obj).F_Edit_initial_num.Obj).Do.M_Text() ) + X_Index, nnum );
            if ( snum.Length > nnum )
            {
               snum = AL4_system.Substring( snum, (int)(snum.Length - 1 - nnum + 1), (int)nnum );
            }
            nnum = 0;

            long last = N.Length - 1;
            for ( k = 0; k <= last; ++k )
            {
              if ( !AL4_system.Single_symbol( L_start, (int)k ).Equals( AL4_system.Single_symbol( N, (int)k ) ) && "#".Equals( AL4_system.Single_symbol( N, (int)k ) ) )
               {
                  // The counter is reused as an index into snum, so the k-th typed '#' from the
                  // left gets the k-th character of the number.
                  N = AL4_system.Change_single_symbol( N, (int)k, AL4_system.Single_symbol( snum, (int)nnum ) );
                  nnum += 1;
               }
            }
         }
      }
      // Names without typed '#' pass through unchanged; the extension is never numbered.
      X_Sp.Add( N );
      X_Sp.Add( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( (int)X_Index ) );

      }
      catch ( OutOfMemoryException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
   }

   /// <summary>
   /// Handles editing keys of the multi-file editor by their f_Special code. After the switch it
   /// repaints and calls M_Any_change, except on the two early returns when the caret cannot move;
   /// the result is 0 in every path.
   /// </summary>
   public override
   byte M_key_down()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      byte R_Result = 0;

      long ss = 0;
      bool add_change = false;
      string line = "";
      DynAStr sp = new DynAStr();
      try
      {
            switch ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Special )
            {
               // Code 46 sends the '\f' marker, which M_handle_key treats as removing the
               // character at the caret.
               case 46:
                  THIS.Do.M_do_char( "" + '\f' );
                  break;
               // Code 37 moves the caret back. Without Shift the selection is cleared first; at
               // position 0 of the extension column the caret jumps to the end of the name column,
               // and at 0 of the name column nothing happens.
               case 37:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)0;
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = (long)0;
                  }
                  if ( ((C_Rename) THIS.hard_link.Obj).F_cur > 0 )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_cur = ((C_Rename) THIS.hard_link.Obj).F_cur - 1;
                  }
                  else if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext && !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = false;
                     ((C_Rename) THIS.hard_link.Obj.write).F_cur = THIS.Do.M_max_len( false );
                  }
                  else
                  {
                     return R_Result;
                  }
                  // With Shift an existing selection shrinks at its end while the caret is still
                  // inside it, or else extends its start to the caret; with no selection a
                  // one-letter selection cur to cur + 1 begins, e.g. caret 5 moving to 4 gives
                  // 4–5.
                  if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift && ((C_Rename) THIS.hard_link.Obj).F_start_sel < ((C_Rename) THIS.hard_link.Obj).F_end_sel )
                  {
                     if ( ((C_Rename) THIS.hard_link.Obj).F_start_sel <= ((C_Rename) THIS.hard_link.Obj).F_cur )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_end_sel - 1;
                     }
                     else
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
                     }
                  }
                  else
                  {
                     if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
                        ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_cur + 1;
                     }
                  }
                  break;
               // Code 39 moves forward: at the end of the name column it enters the extension
               // column at 0 if any row has an extension, otherwise it advances while below the
               // column's widest length, and past that it returns without repainting.
               case 39:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)0;
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = (long)0;
                  }
                  if ( ((C_Rename) THIS.hard_link.Obj).F_cur == THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext ) && !((C_Rename) THIS.hard_link.Obj).F_on_ext && THIS.Do.M_any_ext() )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = true;
                     ((C_Rename) THIS.hard_link.Obj.write).F_cur = 0;
                  }
                  else if ( ((C_Rename) THIS.hard_link.Obj).F_cur < THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext ) )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_cur = ((C_Rename) THIS.hard_link.Obj).F_cur + 1;
                  }
                  else
                  {
                     return R_Result;
                  }
                  // With Shift the selection end follows the caret, or a new selection cur − 1 to
                  // cur starts.
                  if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift && ((C_Rename) THIS.hard_link.Obj).F_start_sel < ((C_Rename) THIS.hard_link.Obj).F_end_sel )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
                  }
                  else
                  {
                     if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_cur - 1;
                        ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
                     }
                  }
                  break;
               // Code 36 aligns the active column left and puts the caret at 0. If any entry
               // already ends with a space, entries are only trimmed; otherwise they are trimmed
               // and padded on the right to the former widest length, so "a" and "abc" become "a
               // " and "abc", and a second press removes the padding.
               case 36:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)0;
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = (long)0;
                  }
                  ss = THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
                  add_change = THIS.Do.M_any_ending_spaces( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
                  for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
                  {
                     line = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
                     if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext )
                     {
                        line = ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
                     }
                     line = C_String_functions.M_Trim( line );
                     if ( !add_change )
                     {
                        line += C_String_functions.M_Repeat( " ", ss - line.Length );
                     }
                     if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_Ext.set_str( i, line );
                     }
                     else
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_Names.set_str( i, line );
                     }
                  }
                  // With Shift the selection now starts at 0; the caret ends at 0 in every case.
                  if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift && ((C_Rename) THIS.hard_link.Obj).F_start_sel < ((C_Rename) THIS.hard_link.Obj).F_end_sel )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_start_sel + 1;
                     ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)(0);
                  }
                  else
                  {
                     if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)(0);
                        ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
                     }
                  }
                  ((C_Rename) THIS.hard_link.Obj.write).F_cur = (long)0;
                  break;
               // Code 35 aligns right: each entry is trimmed and padded on the left to the widest
               // length measured before trimming, and the caret moves to the end; "a" and "abc"
               // become "  a" and "abc".
               case 35:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = (long)0;
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = (long)0;
                  }
                  ss = THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
                  for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
                  {
                     line = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
                     if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext )
                     {
                        line = ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
                     }
                     line = C_String_functions.M_Trim( line );
                     line = C_String_functions.M_Repeat( " ", ss - line.Length ) + line;
                     if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_Ext.set_str( i, line );
                     }
                     else
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_Names.set_str( i, line );
                     }
                  }
                  if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift && ((C_Rename) THIS.hard_link.Obj).F_start_sel < ((C_Rename) THIS.hard_link.Obj).F_end_sel )
                  {
                     ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
                  }
                  else
                  {
                     if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
                        ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
                     }
                  }
                  ((C_Rename) THIS.hard_link.Obj.write).F_cur = THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
                  break;
               // Code 90 with Ctrl undoes the last M_do_char change. The snapshot is CR LF
               // separated: all names, all extensions, then F_on_ext, F_end_sel, F_start_sel and
               // F_cur, so those last four are read from the end.
               case 90:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl || ((C_Rename) THIS.hard_link.Obj).F_Undo_stack.Count <= 0 )
                  {
                     break;
                  }

                  sp.Delete_range( 0, (long)int.MaxValue );
                  C_String_functions.M_Split( sp, ((C_Rename) THIS.hard_link.Obj).F_Undo_stack.get_str( ((C_Rename) THIS.hard_link.Obj).F_Undo_stack.Count - 1 ), "" + '\r' + '\n' );
                  ((C_Rename) THIS.hard_link.Obj.write).F_cur = AL4_system.Int( sp.get_str( sp.Count - 1 ) );
                  ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = AL4_system.Int( sp.get_str( sp.Count - 1 - 1 ) );
                  ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = AL4_system.Int( sp.get_str( sp.Count - 1 - 2 ) );
                  ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = "TRUE".Equals( sp.get_str( sp.Count - 1 - 3 ) );
                  {
                     // With the four state items removed, the rest splits in half into names and
                     // extensions. Two rows give 8 items; 4 remain, names from items 0–1 and
                     // extensions from items 2–3.
                     long first_removed = AL4_system.imax( sp.Count - 1 - 3, (long)0 );
                     for ( int k = sp.Count - 1; k >= first_removed; --k )
                     {
                        sp.Delete( k );
                     }
                  }
                  {
                     long half = AL4_system.Safe_div_int( sp.Count, (long)2 );
                     for ( long k = 0; k < half; ++k )
                     {
                        ((C_Rename) THIS.hard_link.Obj.write).F_Names.set_str( (int)k, sp.get_str( (int)k ) );
                        ((C_Rename) THIS.hard_link.Obj.write).F_Ext.set_str( (int)k, sp.get_str( (int)(k + AL4_system.Safe_div_int( sp.Count, (long)2 )) ) );
                     }
                  }
                  ((C_Rename) THIS.hard_link.Obj).F_Undo_stack.Delete( ((C_Rename) THIS.hard_link.Obj).F_Undo_stack.Count - 1 );
                  break;
               // Code 67 with Ctrl copies the selected range of row 0 only, from the name or
               // extension column; all rows share one selection range.
               case 67:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl )
                  {
                     break;
                  }
                  if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext )
                  {
                     C_Clipboard.M_Text_to_clipboard( AL4_system.Substring( ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( 0 ), (int)((C_Rename) THIS.hard_link.Obj).F_start_sel, (int)(((C_Rename) THIS.hard_link.Obj).F_end_sel - 1) ) );
                  }
                  else
                  {
                     C_Clipboard.M_Text_to_clipboard( AL4_system.Substring( ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( 0 ), (int)((C_Rename) THIS.hard_link.Obj).F_start_sel, (int)(((C_Rename) THIS.hard_link.Obj).F_end_sel - 1) ) );
                  }
                  break;
               // Code 86 with Ctrl pastes clipboard text with CR and LF turned into spaces through
               // M_do_char, so it is inserted in every row and can be undone.
               case 86:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl )
                  {
                     break;
                  }
                  THIS.Do.M_do_char( C_String_functions.M_Replace_all( C_String_functions.M_Replace_all( C_Clipboard.M_Text_from_clipboard(), "" + '\r', " " ), "" + '\n', " " ) );
                  break;
               // Codes 68, 84 and 77 with Ctrl insert date, time and modification time as the
               // buttons do; 84 with Ctrl and Shift inserts the 12-hour time.
               case 68:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl )
                  {
                     break;
                  }
                  THIS.Do.M_insert_date_time( "DATE" );
                  break;
               case 84:
                  if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Shift )
                  {
                     THIS.Do.M_insert_date_time( "12H_TIME" );
                     break;
                  }
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl )
                  {
                     break;
                  }
                  THIS.Do.M_insert_date_time( "TIME" );
                  break;
               case 77:
                  if ( !((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl )
                  {
                     break;
                  }
                  THIS.Do.M_insert_date_time( "MODIFIED" );
                  break;
               // Code 13 accepts only while OK is enabled, i.e. something changed and no name is
               // bad; code 27 cancels without building F_Rename.
               case 13:
                  if ( !((C_Button) ((C_Rename) THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Enabled() )
                  {
                     break;
                  }
                  THIS.Do.M_prepare_results();
                  THIS.Do.M_ready( "OK" );
                  break;
               case 27:
                  THIS.Do.M_ready( "CANCEL" );
                  break;
            }
            ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
            THIS.Do.M_Any_change();
            return R_Result;

      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; return 0; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
         sp.Clear();
      }
   }

   /// <summary>
   /// True when any name (X_in_ext false) or extension (true) ends with a space; code 36 uses it to
   /// switch between padding and trimming.
   /// </summary>
   public virtual
   bool M_any_ending_spaces( bool X_in_ext )
   {
      bool R_Result = false;

      string s = "";

      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         s = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         if ( X_in_ext ) s = ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );
         if ( C_String_functions.M_Ending( s, " " ) )
         {
            R_Result = true;
            return R_Result;
         }
      }

      return R_Result;
   }

   /// <summary>
   /// A press with button 1 on F_Edit places the caret in whichever box the x position falls in,
   /// with an empty selection, and stores that position in F_cur_by_mouse as the drag anchor. Only
   /// x is tested against the boxes saved by M_paint.
   /// </summary>
   public override
   void M_mouse_down()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      double ms_x = 0.0;
      Ref_obj p = C_Geometry.St_point.New();
      Ref_obj r = C_Geometry.St_rect.New();
      try
      {
         if ( THIS.Do.M_mouse_button() == 1 && (object) THIS.Do.M_sender().Obj == (object) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj )
         {
            ((C_Rename) THIS.hard_link.Obj.write).F_is_down = true;
            AL4_object.Object_assign_hard( ref p, THIS.Do.M_mouse().Obj );
            p.Ref_dec_hard();
            AL4_object.Object_assign_hard( ref r, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj );
            r.Ref_dec_hard();
            ms_x = ((C_Geometry.St_point) p.Obj).f_X - C_Geometry.M_Left( r );
            ((C_Rename) THIS.hard_link.Obj.write).F_down_mouse_x = ms_x;
            // The caret index is the offset into the box divided by the letter width and
            // truncated: with the box at 0, letter width 8 and x 27 it is 3.375 → 3. In the
            // extension box F_on_ext is set to true only after the shared steps.
            if ( ms_x >= C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ) && ms_x < C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ) )
            {
               ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = false;
               ((C_Rename) THIS.hard_link.Obj.write).F_cur = (long) System.Math.Truncate( AL4_system.Safe_div( ms_x - C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ), ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width ) );
               ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
               ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
               ((C_Rename) THIS.hard_link.Obj.write).F_cur_by_mouse = ((C_Rename) THIS.hard_link.Obj).F_cur;
            }
            else if ( ms_x >= C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e ) && ms_x < C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e ) )
            {
               ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = false;
               ((C_Rename) THIS.hard_link.Obj.write).F_cur = (long) System.Math.Truncate( AL4_system.Safe_div( ms_x - C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e ), ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width ) );
               ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
               ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_cur;
               ((C_Rename) THIS.hard_link.Obj.write).F_cur_by_mouse = ((C_Rename) THIS.hard_link.Obj).F_cur;

               ((C_Rename) THIS.hard_link.Obj.write).F_on_ext = true;
            }
         }
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
         p.Discard_struct();
         r.Discard_struct();
      }
   }

   /// <summary>
   /// Ends a drag; M_mouse_move does nothing once F_is_down is false.
   /// </summary>
   public override
   void M_mouse_up()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
         ((C_Rename) THIS.hard_link.Obj.write).F_is_down = false;
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// While the button is held, x is clamped into the box of the active column, so a drag cannot
   /// cross into the other column, and the selection spans from the anchor F_cur_by_mouse to the
   /// new caret in either direction: anchor 5 dragged to 2 gives 2 to 5.
   /// </summary>
   public override
   void M_mouse_move()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      double ms_x = 0.0;
      Ref_obj p = C_Geometry.St_point.New();
      Ref_obj r = C_Geometry.St_rect.New();
      long new_cur = 0;
      try
      {
         if ( !((C_Rename) THIS.hard_link.Obj).F_is_down ) return;

         AL4_object.Object_assign_hard( ref p, THIS.Do.M_mouse().Obj );
         p.Ref_dec_hard();
         AL4_object.Object_assign_hard( ref r, ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj );
         r.Ref_dec_hard();
         ms_x = ((C_Geometry.St_point) p.Obj).f_X - C_Geometry.M_Left( r );
         if ( !((C_Rename) THIS.hard_link.Obj).F_on_ext )
         {
            // Clamping to the right edge allows a caret one past the last letter: a 4-letter box
            // 4·8 + 3 = 35 wide yields at most 35 / 8 → 4.
            if ( ms_x < C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ) ) ms_x = C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n );
            if ( ms_x > C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ) ) ms_x = C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n );

            new_cur = (long) System.Math.Truncate( AL4_system.Safe_div( ms_x - C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_n ), ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width ) );
            ((C_Rename) THIS.hard_link.Obj.write).F_cur = new_cur;
            ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = C_Sorting.M_Min1( ((C_Rename) THIS.hard_link.Obj).F_cur_by_mouse, new_cur );
            ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = C_Sorting.M_Max1( ((C_Rename) THIS.hard_link.Obj).F_cur_by_mouse, new_cur );
         }
         else
         {
            if ( ms_x < C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e ) ) ms_x = C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e );
            if ( ms_x > C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e ) ) ms_x = C_Geometry.M_Right( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e );
            new_cur = (long) System.Math.Truncate( AL4_system.Safe_div( ms_x - C_Geometry.M_Left( ((C_Rename) THIS.hard_link.Obj).F_r_edit_e ), ((C_Geometry.St_rect) ((C_Rename) THIS.hard_link.Obj).F_size_letter.Obj).f_Width ) );
            ((C_Rename) THIS.hard_link.Obj.write).F_cur = new_cur;
            ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = C_Sorting.M_Min1( ((C_Rename) THIS.hard_link.Obj).F_cur_by_mouse, new_cur );
            ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = C_Sorting.M_Max1( ((C_Rename) THIS.hard_link.Obj).F_cur_by_mouse, new_cur );
         }
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
         p.Discard_struct();
         r.Discard_struct();
      }
   }

   /// <summary>
   /// Scrolls F_Edit by whole rows: the wheel value is negated, multiplied by 12 and truncated, and
   /// a result of 0 still moves one row, +1 when the negated value is positive and −1 otherwise.
   /// Wheel −0.25 gives 0.25 and 3 rows.
   /// </summary>
   public override
   bool M_mouse_wheel()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      bool R_Result = false;

      double os = 0.0;
      long rows = 0;
      long new_row = 0;
      try
      {
         os = -THIS.Do.M_vertical_wheel();
         rows = (long) System.Math.Truncate( os * 12 );
         if ( rows == 0 )
         {
            if ( os > 0 )
            {
               rows = 1;
            }
            else
            {
               rows = -1;
            }
         }

         // The new top line is clamped to 0 … lines count − visible lines + 1; 50 lines with 10
         // visible allow at most 41. If it does not change the method returns false, otherwise it
         // moves the top and current line and returns true.
         new_row = ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + rows;
         if ( new_row > ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Lines_count - ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 1 )
         {
            new_row = ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).F_Lines_count - ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 1;
         }
         if ( new_row < 0 )
         {
            new_row = (long)(0);
         }

         if ( new_row == ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() )
         {
            return R_Result;
         }

         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line( new_row );
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line( ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() );
         R_Result = true;
         return R_Result;
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; return false; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Typed characters reach the editor only when the sender is F_Edit. With Ctrl held, or for the
   /// escape, carriage return and tab characters, it returns 1 and inserts nothing; '\f' is dropped
   /// because it is the internal forward-delete marker, and anything else goes to M_do_char.
   /// </summary>
   public override
   byte M_key_press()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      byte R_Result = 0;
      try
      {
         if ( (object) THIS.Do.M_sender().Obj != (object) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj ) return R_Result;
         if ( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl || AL4_system.ArrayContains( new string[]{ "" + '\u001B', "" + '\r', "" + '\t' }, ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Char ) )
         {
            R_Result = 1;
            return R_Result;
         }

         if ( ( "" + '\f' ).Equals( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Char ) )
         {
            return R_Result;
         }
         THIS.Do.M_do_char( ((C_Form.St_key_info) ((C_Rename) THIS.hard_link.Obj).F_Key.Obj).f_Char );
         THIS.Do.M_Any_change();
         return R_Result;
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; return 0; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Applies one edit to every row at once in the active column: insertion through M_handle_key,
   /// or removal of the shared selection. The state is snapshotted before and after, the old
   /// snapshot goes onto F_Undo_stack when they differ, and caret and selection changes are staged
   /// in the F_new_ fields and committed at the end.
   /// </summary>
   public virtual
   void M_do_char( string X_Char )
   {
      List<AL4.ArrayAny> temps = AL4.ArrayAny.allocate_list_temps();

      long max_letter = 0;
      string all = "";
      string new_name = "";
      string line = "";
      string ext = "";
      bool all_sel = false;
      string new_all = "";
      try
      {

      max_letter = THIS.Do.M_max_len( ((C_Rename) THIS.hard_link.Obj).F_on_ext );
      ((C_Rename) THIS.hard_link.Obj.write).F_new_cur = ((C_Rename) THIS.hard_link.Obj).F_cur;
      ((C_Rename) THIS.hard_link.Obj.write).F_new_start_sel = ((C_Rename) THIS.hard_link.Obj).F_start_sel;
      ((C_Rename) THIS.hard_link.Obj.write).F_new_end_sel = ((C_Rename) THIS.hard_link.Obj).F_end_sel;
      // Snapshot layout read back by the undo key: all names, all extensions, then F_on_ext,
      // F_end_sel, F_start_sel and F_cur, joined with CR LF.
      all = C_String_functions.M_Merge1( AL4.FixAStr.new_FixAStr( temps, ((C_Rename) THIS.hard_link.Obj).F_Names, 0, ((C_Rename) THIS.hard_link.Obj).F_Names.Count - 1 ), "" + '\r' + '\n' ) + "" + '\r' + '\n' + C_String_functions.M_Merge1( AL4.FixAStr.new_FixAStr( temps, ((C_Rename) THIS.hard_link.Obj).F_Ext, 0, ((C_Rename) THIS.hard_link.Obj).F_Ext.Count - 1 ), "" + '\r' + '\n' ) + "" + '\r' + '\n' + AL4_system.Str( ((C_Rename) THIS.hard_link.Obj).F_on_ext ) + "" + '\r' + '\n' + AL4_system.Str( (double)((C_Rename) THIS.hard_link.Obj).F_end_sel ) + "" + '\r' + '\n' + AL4_system.Str( (double)((C_Rename) THIS.hard_link.Obj).F_start_sel ) + "" + '\r' + '\n' + AL4_system.Str( (double)((C_Rename) THIS.hard_link.Obj).F_cur );

      for ( int count = ((C_Rename) THIS.hard_link.Obj).F_Names.Count, i = 0; i < count; i++ )
      {
         line = ((C_Rename) THIS.hard_link.Obj).F_Names.get_str( i );
         new_name = line;
         ext = ((C_Rename) THIS.hard_link.Obj).F_Ext.get_str( i );

         // In the extension column folder rows are skipped, so they keep the separator marker and
         // never get extension text.
         if ( !C_String_functions.M_Path_sep().Equals( ext ) || !((C_Rename) THIS.hard_link.Obj).F_on_ext )
         {
         all_sel = false;
         // With a selection the selected range is cut from this row's text and the caret moves to
         // the selection start. F_cur itself changes here, so M_handle_key and the later rows
         // already see the new caret, while F_end_sel stays until the commit and later rows are
         // cut the same way.
         if ( ((C_Rename) THIS.hard_link.Obj).F_start_sel < ((C_Rename) THIS.hard_link.Obj).F_end_sel )
         {
            all_sel = true;
            if ( !((C_Rename) THIS.hard_link.Obj).F_on_ext )
            {
               new_name = AL4_system.Substring( new_name, 0, (int)(((C_Rename) THIS.hard_link.Obj).F_start_sel - 1) ) + AL4_system.Substring( new_name, (int)((C_Rename) THIS.hard_link.Obj).F_end_sel, new_name.Length - 1 );
            }
            else if ( ((C_Rename) THIS.hard_link.Obj).F_on_ext )
            {
               ext = AL4_system.Substring( ext, 0, (int)(((C_Rename) THIS.hard_link.Obj).F_start_sel - 1) ) + AL4_system.Substring( ext, (int)((C_Rename) THIS.hard_link.Obj).F_end_sel, ext.Length - 1 );
            }

            ((C_Rename) THIS.hard_link.Obj.write).F_new_end_sel = ((C_Rename) THIS.hard_link.Obj).F_start_sel;
            ((C_Rename) THIS.hard_link.Obj.write).F_cur = ((C_Rename) THIS.hard_link.Obj).F_start_sel;
            ((C_Rename) THIS.hard_link.Obj.write).F_new_cur = ((C_Rename) THIS.hard_link.Obj).F_cur;
         }
         // Backspace or the '\f' marker with a selection only removes the selection; any other
         // input, or any input without a selection, goes to M_handle_key. Length is tested first
         // because IndexOf with an empty string returns 0.
         if ( X_Char.Length <= 0 || ( "" + '\b' + '\f' ).IndexOf( X_Char ) < 0 || !all_sel )
         {
            if ( !((C_Rename) THIS.hard_link.Obj).F_on_ext )
            {
               new_name = THIS.Do.M_handle_key( i, new_name, max_letter, X_Char );
            }
            else
            {
               ext = THIS.Do.M_handle_key( i, ext, max_letter, X_Char );
            }
         }

         // Typing while Cancel has focus starts the refocus timer, which later moves focus to OK.
         if ( (object) THIS.Do.M_Get_active().Obj == (object) ((C_Rename) THIS.hard_link.Obj).F_Button_cancel.Obj )
         {
            ((C_Timer) ((C_Rename) THIS.hard_link.Obj).F_Timer_refocus.Obj).Do.M_Set_active( true );
         }
         ((C_Rename) THIS.hard_link.Obj.write).F_Names.set_str( i, new_name );
         ((C_Rename) THIS.hard_link.Obj.write).F_Ext.set_str( i, ext );
         }
      }

      // Without a selection, Backspace moves the caret back one position, even if M_handle_key
      // set F_new_cur differently.
      if ( ( "" + '\b' ).Equals( X_Char ) && !all_sel && ((C_Rename) THIS.hard_link.Obj).F_cur > 0 )
      {
         ((C_Rename) THIS.hard_link.Obj.write).F_new_cur = ((C_Rename) THIS.hard_link.Obj).F_cur - 1;
      }

      // An unchanged snapshot, such as a forward delete with the caret at the end of every row,
      // records no undo step.
      new_all = C_String_functions.M_Merge1( AL4.FixAStr.new_FixAStr( temps, ((C_Rename) THIS.hard_link.Obj).F_Names, 0, ((C_Rename) THIS.hard_link.Obj).F_Names.Count - 1 ), "" + '\r' + '\n' ) + "" + '\r' + '\n' + C_String_functions.M_Merge1( AL4.FixAStr.new_FixAStr( temps, ((C_Rename) THIS.hard_link.Obj).F_Ext, 0, ((C_Rename) THIS.hard_link.Obj).F_Ext.Count - 1 ), "" + '\r' + '\n' ) + "" + '\r' + '\n' + AL4_system.Str( ((C_Rename) THIS.hard_link.Obj).F_on_ext ) + "" + '\r' + '\n' + AL4_system.Str( (double)((C_Rename) THIS.hard_link.Obj).F_end_sel ) + "" + '\r' + '\n' + AL4_system.Str( (double)((C_Rename) THIS.hard_link.Obj).F_start_sel ) + "" + '\r' + '\n' + AL4_system.Str( (double)((C_Rename) THIS.hard_link.Obj).F_cur );
      if ( !new_all.Equals( all ) )
      {
         ((C_Rename) THIS.hard_link.Obj.write).F_Undo_stack.Add( all );
      }
      ((C_Rename) THIS.hard_link.Obj.write).F_cur = ((C_Rename) THIS.hard_link.Obj).F_new_cur;
      ((C_Rename) THIS.hard_link.Obj.write).F_start_sel = ((C_Rename) THIS.hard_link.Obj).F_new_start_sel;
      ((C_Rename) THIS.hard_link.Obj.write).F_end_sel = ((C_Rename) THIS.hard_link.Obj).F_new_end_sel;
      ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

      }
      catch ( OutOfMemoryException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
        // The temp lists behind the FixAStr views are released on every exit.
        ArrayAny.release_temp_lists( temps );
      }
   }

   /// <summary>
   /// Edits one row's text X_S at caret F_cur and returns the new text: backspace removes the
   /// character before the caret, '\f' the one at it, and anything else is inserted.
   /// F_new_start_sel and F_new_end_sel are both set to F_new_cur, collapsing the selection.
   /// </summary>
   public virtual
   string M_handle_key( long X_Index, string X_S, long X_M_len, string X_Char )
   {
      string R_Result = "";

      string s = "";
      string xc = "";
      Ref_obj fd = C_File_path.St_file_detail.New();
      Ref_obj dt = C_Date_time.St_date_time.New();
      long c = 0;
      try
      {

      xc = X_Char;
      if ( "MODIFIED".Equals( X_Char ) )
      {
         // For the MODIFIED marker the inserted text becomes this row's file modification time,
         // read from F_Path with a trailing slash plus the entry, with colons turned into hyphens.
         AL4_object.Object_assign_hard( ref fd, C_File_path.M_File_detail( C_String_functions.M_Trailing_slash( ((C_Rename) THIS.hard_link.Obj).F_Path ) + ((C_Rename) THIS.hard_link.Obj).F_Files.get_str( (int)X_Index ) ).Obj );
         fd.Ref_dec_hard();
         AL4_object.Object_assign_hard( ref dt, C_Date_time.M_Date_time( ((C_File_path.St_file_detail) fd.Obj).f_Modified ).Obj );
         dt.Ref_dec_hard();
         xc = " " + C_Date_time.M_S( dt );
         xc = C_String_functions.M_Replace_all( xc, ":", "-" );
      }

      c = ((C_Rename) THIS.hard_link.Obj).F_cur;
      s = X_S;
      switch ( xc )
      {
         // With X_S "abcd" and caret 2, backspace gives "acd", '\f' gives "abd", and "X" gives
         // "abXcd" with F_new_cur 3. Only insertion moves F_new_cur; M_do_char handles the
         // backspace step back.
         case "\b":
            if ( c > 0 ) s = AL4_system.Substring( X_S, 0, (int)(c - 1 - 1) ) + AL4_system.Substring( X_S, (int)c, X_S.Length - 1 );
            break;
         case "\f":
            // A caret at or past the end leaves the text unchanged, so a forward delete does
            // nothing in rows shorter than the caret position.
            if ( c >= 0 && c < X_S.Length ) s = AL4_system.Substring( X_S, 0, (int)(c - 1) ) + AL4_system.Substring( X_S, (int)(c + 1), X_S.Length - 1 );
            break;
         default:
            s = AL4_system.Substring( X_S, 0, (int)(c - 1) ) + xc + AL4_system.Substring( X_S, (int)c, X_S.Length - 1 );
            ((C_Rename) THIS.hard_link.Obj.write).F_new_cur = ((C_Rename) THIS.hard_link.Obj).F_cur + xc.Length;
            break;
      }
      ((C_Rename) THIS.hard_link.Obj.write).F_new_start_sel = ((C_Rename) THIS.hard_link.Obj).F_new_cur;
      ((C_Rename) THIS.hard_link.Obj.write).F_new_end_sel = ((C_Rename) THIS.hard_link.Obj).F_new_cur;
      R_Result = s;

      }
      finally
      {
         fd.Discard_struct();
         dt.Discard_struct();
      }

      return R_Result;
   }

   /// <summary>
   /// TIMER_BLINK flips F_blink between 0 and 1 and repaints, swapping the caret colors;
   /// TIMER_REFOCUS acts once, stopping itself and moving focus to OK.
   /// </summary>
   public override
   void M_timer()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
         switch ( THIS.Do.M_sender_alias() )
         {
            case "TIMER_BLINK":
               ((C_Rename) THIS.hard_link.Obj.write).F_blink = 1 - ((C_Rename) THIS.hard_link.Obj).F_blink;
               ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
               break;
            case "TIMER_REFOCUS":
               ((C_Timer) ((C_Rename) THIS.hard_link.Obj).F_Timer_refocus.Obj).Do.M_Set_active( false );
               THIS.Do.M_Set_active( ((C_Rename) THIS.hard_link.Obj).F_Button_ok );
               break;
         }
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Any resize repaints the editor, since row visibility and edge shades depend on the visible
   /// area.
   /// </summary>
   public override
   void M_resize()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
         ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Exactly one editor is shown: F_Edit is hidden in single mode and F_Memo in multi mode; other
   /// senders get false.
   /// </summary>
   public override
   bool M_hidden_control()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      bool R_Result = false;
      try
      {
         switch ( THIS.Do.M_sender_alias() )
         {
            case "EDIT":
               R_Result = THIS.Do.M_Single();
               break;
            case "MEMO":
               R_Result = !THIS.Do.M_Single();
               break;
         }

         return R_Result;
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; return false; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Column COL_1, with the numbering and insert controls, is hidden in single mode; other columns
   /// get false.
   /// </summary>
   public override
   bool M_column_hidden( string X_Alias )
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;

      bool R_Result = false;
      try
      {
         switch ( X_Alias )
         {
            case "COL_1":
               R_Result = THIS.Do.M_Single();
               break;
         }

         return R_Result;
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; return false; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Memo edits call M_Any_change; checkbox and start-number changes only repaint, and the repaint
   /// resets F_checked_set so the new checkbox state is read.
   /// </summary>
   public override
   void M_value_change()
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
         switch ( THIS.Do.M_sender_alias() )
         {
            case "MEMO":
               THIS.Do.M_Any_change();
               break;
            case "NUMBERS_NNN":
               ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
               break;
            case "INITIAL_NUM":
               ((C_Paint_lines) ((C_Rename) THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
               break;
         }
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Hands message dialog decoration to the main window object F_Main_.
   /// </summary>
   public override
   void M_decorate_ask_message_dialog( Ref_obj X_d )
   {
      if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
         ((C_Color_commander) ((C_Rename) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Decorate_ask_message_dialog1( X_d );
      }
      catch ( TooDeepRecursionException ex ) { AL4_system.Any_exception( ex ); if ( AL4_system.Recursion_counter > 1 ) throw; }
      finally
      {
         AL4_system.Recursion_counter -= 1;
      }
   }

   /// <summary>
   /// Releases everything this object holds and calls base.DESTRUCT last, all inside finally. Hard
   /// links are pointed at the None objects, F_Main_ is reassigned weakly, and the geometry records
   /// are discarded.
   /// </summary>
   public override
   void DESTRUCT()
   {
      try
      {

      }
      finally
      {
         THIS.F_Files.Clear();
         THIS.F_Rename.Clear();
         THIS.F_Names.Clear();
         THIS.F_Ext.Clear();
         THIS.F_Cat.Clear();
         AL4_object.Object_assign_hard( ref THIS.F_Edit, C_Paint_lines.NoneObj_C_Paint_lines );
         AL4_object.Object_assign_hard( ref THIS.F_Button_ok, C_Button.NoneObj_C_Button );
         AL4_object.Object_assign_hard( ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button );
         AL4_object.Object_assign_hard( ref THIS.F_Timer_refocus, C_Timer.NoneObj_C_Timer );
         AL4_object.Object_assign_hard( ref THIS.F_Button_insert_date, C_Button.NoneObj_C_Button );
         AL4_object.Object_assign_hard( ref THIS.F_Button_insert_time, C_Button.NoneObj_C_Button );
         AL4_object.Object_assign_hard( ref THIS.F_Button_insert_12H_time, C_Button.NoneObj_C_Button );
         AL4_object.Object_assign_hard( ref THIS.F_Button_modified_time, C_Button.NoneObj_C_Button );
         AL4_object.Object_assign_hard( ref THIS.F_Numbers_nnn, C_Checkbox.NoneObj_C_Checkbox );
         AL4_object.Object_assign_hard( ref THIS.F_Label_1, C_Label.NoneObj_C_Label );
         AL4_object.Object_assign_hard( ref THIS.F_Edit_initial_num, C_Edit.NoneObj_C_Edit );
         AL4_object.Object_assign_hard( ref THIS.F_Timer_blink, C_Timer.NoneObj_C_Timer );
         AL4_object.Object_assign_hard( ref THIS.F_Memo, C_Memo.NoneObj_C_Memo );
         AL4_object.Object_assign_weak( ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander );
         THIS.F_size_letter.Discard_struct();
         THIS.F_r_edit_n.Discard_struct();
         THIS.F_r_edit_e.Discard_struct();
         THIS.F_Undo_stack.Clear();
         base.DESTRUCT();
      }
   }

};

}
