/*
 * Runs one directory step of a file search and turns matching entries into result rows.
 * M_search_in_dir lists the directory's entries, drops entries with attribute bit 2 unless hidden
 * items are shown, and routes subdirectory entries either into the shared catalog list (through
 * M_append_to_current_list_cat) or into the caller's next-level list. It passes entries through
 * name, path, date, size and optional text filters before calling M_add_to_results. The text
 * filter runs through M_contains_patt, which checks comma-separated terms with M_pattern_in_text.
 * All methods share state on the C_Find object behind THIS.hard_link, and clearing its F_in_search
 * flag stops both the entry loop and the text scan.
 */
using System ; // Exception
using System.Windows ; 
using System.Collections.Generic ; //  List
using System.Text ; //  encoding
using System.IO ; // Directory_info // File_stream
using AL4 ;
namespace EvviTor
{
public partial class Methods_C_Find : Methods_C_Form_common
{// C_Find methods
/// <summary>
/// X_s is the directory prefix that is joined to each entry name, X_p is this directory's position
/// in F_List_cat, and X_next_level collects subdirectories when they are not merged into F_List_cat
/// by date.
/// </summary>
public virtual void M_search_in_dir ( string X_s , long X_p , ArrayObjHard X_next_level ) 
  {// M_search_in_dir
  // Per-entry details, kept parallel to the name list V_path1, so index p in one list describes
  // index p in the other. Only the detailed catalog call fills it, so it stays empty when names
  // alone are listed.
  DynAObjHard V_file_list = new DynAObjHard ( C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link ) ;
  AL4.DynAStr V_path1 = new AL4.DynAStr ( ) ; //Local
  string V_path = "" ; //Local
  bool V_couldnotexec = false ; //Local
  Ref_obj V_rf = C_Find.St_cat_item.New ( ) ; //Local
  Ref_obj V_xf = C_File_path.St_file_detail.New ( ) ; //Local
  try
  {
  // Both lists are emptied before the catalog call fills them.
  V_file_list.Delete_range_struc ( 0 , 2147483647 ) ;
  V_file_list.Clear ( ) ;
  
  V_path1.Delete_range ( 0 , 2147483647 ) ;
  V_path1.Clear ( ) ;
   
  // A detailed listing with dates is requested when the date filter is on or the direction combo
  // is at index 0 or 1. Otherwise only names are listed.
  if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_And_date.Obj)).Do.M_Checked ( ) 
  || AL4_system.ArrayContains ( new long [ ] { 0 , 1 } , ((C_Combo)(((C_Find)(THIS.hard_link.Obj)).F_Direction.Obj)).Do.M_Current ( ) ) )
    {
    C_CFile_path.M_CCatalog_detailed ( X_s , V_path1 , V_file_list ) ;
    }
   else
    {
    C_CFile_path.M_CCatalog ( X_s , V_path1 ) ;
    }
   
  // Hidden filtering needs attributes, so it is skipped when no details were listed.
  if ( ! ((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Show_hidden 
  & V_file_list.Count > 0 )
    {
    // Both arguments are equal, so this is just Count - 1. The loop runs backwards so that
    // deleting index p never shifts the entries still to be visited.
    long X_p1 = AL4_system.imin ( V_path1.Count - 1 , V_path1.Count - 1 ) ;
    for ( long p = X_p1 ; p > - 1 ; p -- ) //For
      {
      V_path = V_path1[ (int) p] ;
      if ( ( ((C_File_path.St_file_detail)V_file_list[ (int) p].Obj).f_Attrib & 2 ) != 0 )
        {
        // The same index is removed from both lists to keep them parallel.
        V_path1.Delete( (int) p) ;
        V_file_list.Delete_range_struc ( (int) p , 1 ) ;
        }
      }
     }
   
  // The count is taken once, which is fine because nothing is removed from V_path1 inside this
  // loop.
  long p1 = V_path1.Count ;
  for ( long p2 = 0 ; p2 < p1 ; p2 ++ ) //For
    {
    V_path = V_path1[ (int) p2] ;
    // Checked before each entry so a cancelled search leaves at once. The finally block still
    // releases the local lists.
    if ( ! ((C_Find)(THIS.hard_link.Obj)).F_in_search )
      {
      return ;
      }
     
    // Progress is reported for every entry when text search is on, because each file may be slow
    // to read. Otherwise it is reported only at entries 0, 100, 200 and so on. With at most one
    // catalog entry, progress counts entries in this directory; otherwise it counts the catalog
    // position X_p.
    if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Containing_text.Obj)).Do.M_Checked ( ) 
    | AL4_system.Safe_rest ( p2 , 100 ) == 0 )
      {
      if ( ((C_Find)(THIS.hard_link.Obj)).F_List_cat.Count <= 1 )
        {
        THIS.Do.M_process_events ( p2 , V_path1.Count , X_s ) ;
        }
       else
        {
        THIS.Do.M_process_events ( X_p , ((C_Find)(THIS.hard_link.Obj)).F_List_cat.Count , X_s ) ;
        }
       
      }
     
    // An entry whose last character is the path separator is treated as a directory.
    if ( C_String_functions.M_Path_sep ( ).Equals ( AL4_system.Single_symbol ( V_path , V_path.Length - 1 ) ) )
      {
      if ( ((C_Find)(THIS.hard_link.Obj)).F_subdirs_collect )
        {
        // For direction 0 or 1, the subdirectory is inserted into F_List_cat in date order. With
        // Dirs only checked, it must also pass the date filter.
        if ( AL4_system.ArrayContains ( new long [ ] { 0 , 1 } , ((C_Find)(THIS.hard_link.Obj)).F_direction1 ) )
          {
          if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Dirs_only.Obj)).Do.M_Checked ( ) && THIS.Do.M_date_satisfy ( ((C_File_path.St_file_detail)V_file_list[ (int) p2].Obj).f_Modified , V_path1[ (int) p2] ) )
            {
            THIS.Do.M_append_to_current_list_cat ( X_s + V_path , ((C_File_path.St_file_detail)V_file_list[ (int) p2].Obj).f_Modified , X_p ) ;
            }
           else if ( ! ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Dirs_only.Obj)).Do.M_Checked ( ) )
            {
            THIS.Do.M_append_to_current_list_cat ( X_s + V_path , ((C_File_path.St_file_detail)V_file_list[ (int) p2].Obj).f_Modified , X_p ) ;
            }
           }
         else
          {
          // For any other direction, a fresh catalog item is filled in and a clone is appended to
          // the caller's next-level list. V_rf itself is discarded in finally.
          AL4_object.Object_assign_hard ( ref V_rf , C_Find.St_cat_item.New ( ).Obj ) ;
          ((C_Find.St_cat_item)V_rf.Obj.write).f_Path = X_s + V_path ;
          ((C_Find.St_cat_item)V_rf.Obj.write).f_Date = ((C_File_path.St_file_detail)V_file_list[ (int) p2].Obj).f_Modified ;
          X_next_level.Add ( V_rf.Obj.Clone ( ) ) ;
          }
         }
       
      // The directory itself becomes a result only when Files only and text search are both off
      // and its full path and bare name, without the trailing separator, pass the filters.
      if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Files_only.Obj)).Do.M_Checked ( ) || ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Containing_text.Obj)).Do.M_Checked ( ) || ! THIS.Do.M_path_satisfy ( X_s + V_path ) || ! THIS.Do.M_name_satisfied ( C_String_functions.M_Remove_ending ( V_path , C_String_functions.M_Path_sep ( ) ) ) || ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Containing_text.Obj)).Do.M_Checked ( ) )
        {
        continue ; 
       
        }
       
      // Fresh details are read for the full path, and the reference count taken by the assignment
      // is dropped again at once. The same pattern is used for every Ref_obj below.
      AL4_object.Object_assign_hard ( ref V_xf , C_File_path.M_File_detail ( X_s + V_path ).Obj ) ;
      V_xf.Ref_dec_hard ( ) ;
      THIS.Do.M_add_to_results ( C_String_functions.M_Trailing_slash ( V_path ) , X_s , ((C_File_path.St_file_detail)V_xf.Obj).f_Modified , ((C_File_path.St_file_detail)V_xf.Obj).f_Size ) ;
      }
     else if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Dirs_only.Obj)).Do.M_Checked ( ) )
      {
      // In Dirs only mode, entries that are not directories are never results.
      continue ; 
      }
     
    // Reached by files, and also by directory entries that were not skipped above. Name and path
    // filters run first because they are cheap; the details are read only after they pass.
    if ( THIS.Do.M_name_satisfied ( V_path ) && THIS.Do.M_path_satisfy ( X_s + V_path ) )
      {
      AL4_object.Object_assign_hard ( ref V_xf , C_File_path.M_File_detail ( X_s + V_path ).Obj ) ;
      V_xf.Ref_dec_hard ( ) ;
      if ( THIS.Do.M_date_satisfy ( ((C_File_path.St_file_detail)V_xf.Obj).f_Modified , X_s + V_path ) && THIS.Do.M_size_satisfy ( ((C_File_path.St_file_detail)V_xf.Obj).f_Size , X_s + V_path ) )
        {
        if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Containing_text.Obj)).Do.M_Checked ( ) )
          {
          // In text-search mode, files with f_Size above 1e6 are skipped without being read.
          if ( ((C_File_path.St_file_detail)V_xf.Obj).f_Size > 1e6 )
            {
            continue ; 
            
            }
           
          // The shared flag is read before this file is searched, and the final write-back after
          // the loop ORs the local value into it, so once the flag is set it stays set.
          V_couldnotexec = V_couldnotexec | ((C_Find)(THIS.hard_link.Obj)).F_Could_not_extract ;
          if ( ! THIS.Do.M_contains_patt ( X_s + V_path ) )
            {
            continue ; 
            
            }
           
          }
         
        THIS.Do.M_add_to_results ( V_path , X_s , ((C_File_path.St_file_detail)V_xf.Obj).f_Modified , ((C_File_path.St_file_detail)V_xf.Obj).f_Size ) ;
        // Progress is refreshed after each result added.
        THIS.Do.M_process_events ( X_p , ((C_Find)(THIS.hard_link.Obj)).F_List_cat.Count , X_s ) ;
        }
       
      }
     
    }
  ((C_Find)(THIS.hard_link.Obj.write)).F_Could_not_extract = ((C_Find)(THIS.hard_link.Obj)).F_Could_not_extract ? true : V_couldnotexec ;
  }
  catch ( System.OutOfMemoryException E )
   {
   // On out-of-memory the exception is reported, then rethrown when Recursion_counter is above 1,
   // otherwise swallowed with a plain return. The other methods here follow the same pattern.
   AL4_system.Any_exception ( E ) ;
   if ( AL4_system.Recursion_counter > 1 )
     {
     throw ;
     
     }
    else
     {
     return  ;
     }
    
    
   }
  finally
  {
  // Runs on every exit, including the early return on cancellation.
  V_file_list.Clear ( ) ;
  V_path1.Clear ( ) ;
  V_rf.Discard_struct ( ) ;
  V_xf.Discard_struct ( ) ;
  }
  return  ;
  }//M_search_in_dir

/// <summary>
/// Inserts a catalog item at or after position X_p + 1 of F_List_cat so that this part of the list
/// stays ordered by date. Example with direction1 0: dates [x, 9, 7, 3], X_p 0 and X_date 8. At p
/// 1, 8 &gt;= 9 fails; at p 2, 8 &gt;= 7 holds, so the item is inserted at index 2, giving [x, 9,
/// 8, 7, 3]. With direction1 1 the test is &lt;=, so the order runs oldest first.
/// </summary>
public virtual void M_append_to_current_list_cat ( string X_path , double X_date , long X_p ) 
  {// M_append_to_current_list_cat
  long V_k = 0 ; //Local AL4.DIntVal
  
  Ref_obj V_g = C_Find.St_cat_item.New ( ) ; //Local
  Ref_obj V_h = C_Find.St_cat_item.New ( ) ; //Local
  try
  {
  long X_p1 = X_p + 1 ;
  // N is read once. This is safe because the method returns right after its only insertion.
  long N = ((C_Find)(THIS.hard_link.Obj)).F_List_cat.Count ;
  for ( long p = X_p1 ; p < N ; p ++ ) //For
    {
    V_k = p ;
    if ( ( ((C_Find)(THIS.hard_link.Obj)).F_direction1 == 0 & X_date >= ((C_Find.St_cat_item)((C_Find)(THIS.hard_link.Obj)).F_List_cat[ (int) p].Obj).f_Date ) 
    | ( ((C_Find)(THIS.hard_link.Obj)).F_direction1 == 1 & X_date <= ((C_Find.St_cat_item)((C_Find)(THIS.hard_link.Obj)).F_List_cat[ (int) p].Obj).f_Date ) )
      {
      AL4_object.Object_assign_hard ( ref V_g , C_Find.St_cat_item.New ( ).Obj ) ;
      ((C_Find.St_cat_item)V_g.Obj.write).f_Path = X_path ;
      ((C_Find.St_cat_item)V_g.Obj.write).f_Date = X_date ;
      ((C_Find)(THIS.hard_link.Obj)).F_List_cat.Insert ( (int) V_k , V_g.Obj.Clone ( ) ) ;
      return  ;
      
      }
     
     
    }
  // Reached when no later entry satisfies the test, or when direction1 is neither 0 nor 1. The
  // item then goes to the end of the list.
  AL4_object.Object_assign_hard ( ref V_h , C_Find.St_cat_item.New ( ).Obj ) ;
  ((C_Find.St_cat_item)V_h.Obj.write).f_Path = X_path ;
  ((C_Find.St_cat_item)V_h.Obj.write).f_Date = X_date ;
  ((C_Find)(THIS.hard_link.Obj.write)).F_List_cat.Add ( V_h.Obj.Clone ( ) ) ;
  }
  catch ( System.OutOfMemoryException E )
   {
   AL4_system.Any_exception ( E ) ;
   if ( AL4_system.Recursion_counter > 1 )
     {
     throw ;
     
     }
    else
     {
     return  ;
     }
    
    
   }
  finally
  {
  V_g.Discard_struct ( ) ;
  V_h.Discard_struct ( ) ;
  }
  return  ;
  }//M_append_to_current_list_cat

/// <summary>
/// Returns the pattern match result, inverted when F_Like is false, so the patterns then act as
/// exclusions.
/// </summary>
public virtual bool M_name_satisfied ( string X_name ) 
  {// M_name_satisfied
  bool V_like = false ; //Local
  V_like = THIS.Do.M_name_like_patterns ( X_name ) ;
  if ( ! ((C_Find)(THIS.hard_link.Obj)).F_Like )
    {
    V_like = ! V_like ;
    }
   
  return V_like ;
  }//M_name_satisfied

/// <summary>
/// Returns true when there are no patterns, or on the first pattern that matches. Otherwise it
/// returns false.
/// </summary>
public virtual bool M_name_like_patterns ( string X_name ) 
  {// M_name_like_patterns
  bool V_like = false ; //Local
  string V_patt = "" ; //Local
  string V_name = "" ; //Local
  if ( ((C_Find)(THIS.hard_link.Obj)).F_patterns.Count == 0 )
    {
    V_like = true ;
    return V_like ;
    }
   
  int p = ((C_Find)(THIS.hard_link.Obj)).F_patterns.Count ;
  for ( int p1 = 0 ; p1 < p ; p1 ++ ) //For
    {
    V_patt = ((C_Find)(THIS.hard_link.Obj)).F_patterns[ (int) p1] ;
    if ( ((C_Find)(THIS.hard_link.Obj)).F_has_wildcards )
      {
      // A wildcard comparison is used only when wildcards are enabled and this pattern contains *
      // or ?. Other patterns are substring tests.
      if ( "*".Length > 0 && V_patt.IndexOf ( "*" ) >= 0 || "?".Length > 0 && V_patt.IndexOf ( "?" ) >= 0 )
        {
        // Only the name is lowercased; the pattern is used as stored. An empty pattern never
        // matches in the substring tests.
        V_like = C_Find.M_name_equal_wildcarded ( C_String_functions.M_Lower ( X_name ) , V_patt ) ;
        }
       else
        {
        V_like = V_patt.Length > 0 & ! ( C_String_functions.M_Lower ( X_name ).IndexOf ( V_patt ) < 0 ) ;
        }
      }
     else
      {
      V_like = V_patt.Length > 0 & ! ( C_String_functions.M_Lower ( X_name ).IndexOf ( V_patt ) < 0 ) ;
      }
   
    if ( V_like )
    {
    return V_like ;
    
    }
   }
  // A second pass over translated text runs only when translations are on and F_Translations is
  // not empty.
  if ( ! ((C_Find)(THIS.hard_link.Obj)).F_Use_translations | "".Equals ( ((C_Find)(THIS.hard_link.Obj)).F_Translations ) )
    {
    return V_like ;
    }
   
  // The name is translated once. Each pattern is translated for every test. Unlike the first pass,
  // this pass uses the wildcard comparison for every pattern when wildcards are enabled, and it
  // does not lowercase the name.
  V_name = THIS.Do.M_Translated ( X_name , true ) ;
  int N1 = ((C_Find)(THIS.hard_link.Obj)).F_patterns.Count ;
  for ( int p2 = 0 ; p2 < N1 ; p2 ++ ) //For
    {
    V_patt = ((C_Find)(THIS.hard_link.Obj)).F_patterns[ (int) p2] ;
    if ( ((C_Find)(THIS.hard_link.Obj)).F_has_wildcards )
      {
      V_like = C_Find.M_name_equal_wildcarded ( V_name , THIS.Do.M_Translated ( V_patt , true ) ) ;
      }
     else
      {
      V_like = THIS.Do.M_Translated ( V_patt , true ).Length > 0 && ! ( V_name.IndexOf ( THIS.Do.M_Translated ( V_patt , true ) ) < 0 ) ;
      }
   
    if ( V_like )
    {
    return V_like ;
    
    }
   }
  return V_like ;
  }//M_name_like_patterns

/// <summary>
/// Adds a row to F_Results unless the entry matches an item in F_present, fails the date-range
/// filter, or is already listed with the same name and path.
/// </summary>
public virtual void M_add_to_results ( string X_name , string X_path , double X_modified , double X_size ) 
  {// M_add_to_results
  Ref_obj V_date_file = C_Date_time.St_date_time.New ( ) ; //Local
  string V_alldirname = "" ; //Local
  bool V_match = false ; //Local
  Ref_obj V_mf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_nf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_of = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_pf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_qf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_rf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_sf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_tf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_uf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_vf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_wf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_xf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_yf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_zf = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_aag = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_abg = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_bbg = C_Date_time.St_date_time.New ( ) ; //Local
  Ref_obj V_cbg = C_Date_time.St_date_time.New ( ) ; //Local
  long V_j = 0 ; //Local AL4.DIntVal
  
  Ref_obj V_alg = C_Find.St_row.New ( ) ; //Local
  try
  {
  if ( ((C_Find)(THIS.hard_link.Obj)).F_present.Count > 0 )
    {
    // Converted once before the loop because it is compared with every F_present item.
    AL4_object.Object_assign_hard ( ref V_date_file , C_Date_time.M_Date_time ( X_modified ).Obj ) ;
    V_date_file.Ref_dec_hard ( ) ;
    int P4 = ((C_Find)(THIS.hard_link.Obj)).F_present.Count ;
    for ( int p = 0 ; p < P4 ; p ++ ) //For
      {
      V_alldirname = ((C_Find)(THIS.hard_link.Obj)).F_present[ (int) p] ;
      if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_Dirs_only.Obj)).Do.M_Checked ( ) )
        {
        // In Dirs only mode, the last directory name of each F_present path is compared with
        // X_name, minus its trailing separator. The first match means the entry is already present
        // and is not added.
        V_alldirname = C_File_path.M_Extract_file_name ( C_String_functions.M_Remove_ending ( C_File_path.M_Extract_path ( V_alldirname ) , C_String_functions.M_Path_sep ( ) ) ) ;
        V_match = AL4_system.like_str ( C_String_functions.M_Remove_ending ( X_name , C_String_functions.M_Path_sep ( ) ) , V_alldirname ) ;
        if ( ! V_match )
          {
          continue ; 
          
          }
         
        return ; 
        
        }
       
      V_match = AL4_system.like_str ( X_name , C_File_path.M_Extract_file_name ( V_alldirname ) ) ;
      // F_d_present is indexed in parallel with F_present. A file counts as already present only
      // when its name matches, its size is near and its modification time is close.
      V_match = V_match && C_Mathematics.M_Near ( X_size , ((C_File_path.St_file_detail)((C_Find)(THIS.hard_link.Obj)).F_d_present[ (int) p].Obj).f_Size ) ;
      AL4_object.Object_assign_hard ( ref V_mf , C_Date_time.M_Date_time ( ((C_File_path.St_file_detail)((C_Find)(THIS.hard_link.Obj)).F_d_present[ (int) p].Obj).f_Modified ).Obj ) ;
      V_mf.Ref_dec_hard ( ) ;
      // Times within 2 seconds count as equal. For example, 10:00:00 and 10:00:02 differ by 2, so
      // the file is skipped.
      if ( V_match && C_Mathematics.M_abs ( C_Date_time.M_Seconds_diff ( V_date_file , V_mf ) ) <= 2 )
        {
        return ; 
        
        }
       
      }
    }
   
  if ( ((C_Checkbox)(((C_Find)(THIS.hard_link.Obj)).F_And_date.Obj)).Do.M_Checked ( ) )
    {
    // Combo index 1 keeps files modified since the start of today. Index 2 keeps files since the
    // start of yesterday, index 3 since the start of the day seven days ago, index 4 since January
    // 1 of the current year, and index 5 since January 1 of the year chosen in F_Year_select. Any
    // other index applies no date limit.
    long S5 = ((C_Combo)(((C_Find)(THIS.hard_link.Obj)).F_Date_from.Obj)).Do.M_Current ( ) ;
    if ( S5 >= 1 && S5 <= 5 )
      {
      switch ( S5 )
        {
        case 1 :
          AL4_object.Object_assign_hard ( ref V_nf , C_Date_time.M_Date_time ( X_modified ).Obj ) ;
          V_nf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_of , C_Date_time.M_Now ( ).Obj ) ;
          V_of.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_pf , C_Date_time.M_Only_date ( V_of ).Obj ) ;
          V_pf.Ref_dec_hard ( ) ;
          if ( C_Date_time.M_Compare ( V_nf , V_pf ) < 0 )
            {
            return  ;
            }
          break ;
        case 2 :
          AL4_object.Object_assign_hard ( ref V_qf , C_Date_time.M_Date_time ( X_modified ).Obj ) ;
          V_qf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_rf , C_Date_time.M_Now ( ).Obj ) ;
          V_rf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_sf , C_Date_time.M_Add_days ( V_rf , - 1 ).Obj ) ;
          V_sf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_tf , C_Date_time.M_Only_date ( V_sf ).Obj ) ;
          V_tf.Ref_dec_hard ( ) ;
          if ( C_Date_time.M_Compare ( V_qf , V_tf ) < 0 )
            {
            return  ;
            }
          break ;
        case 3 :
          AL4_object.Object_assign_hard ( ref V_uf , C_Date_time.M_Date_time ( X_modified ).Obj ) ;
          V_uf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_vf , C_Date_time.M_Now ( ).Obj ) ;
          V_vf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_wf , C_Date_time.M_Add_days ( V_vf , - 7 ).Obj ) ;
          V_wf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_xf , C_Date_time.M_Only_date ( V_wf ).Obj ) ;
          V_xf.Ref_dec_hard ( ) ;
          if ( C_Date_time.M_Compare ( V_uf , V_xf ) < 0 )
            {
            return  ;
            }
          break ;
        case 4 :
          AL4_object.Object_assign_hard ( ref V_yf , C_Date_time.M_Date_time ( X_modified ).Obj ) ;
          V_yf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_zf , C_Date_time.M_Now ( ).Obj ) ;
          V_zf.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_aag , C_Date_time.M_Date ( C_Date_time.M_Year ( V_zf ) , 1 , 1 ).Obj ) ;
          V_aag.Ref_dec_hard ( ) ;
          if ( C_Date_time.M_Compare ( V_yf , V_aag ) < 0 )
            {
            return  ;
            }
          break ;
        case 5 :
          AL4_object.Object_assign_hard ( ref V_abg , C_Date_time.M_Date_time ( X_modified ).Obj ) ;
          V_abg.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_bbg , ((C_Date)(((C_Find)(THIS.hard_link.Obj)).F_Year_select.Obj)).Do.M_Date ( ).Obj ) ;
          V_bbg.Ref_dec_hard ( ) ;
          AL4_object.Object_assign_hard ( ref V_cbg , C_Date_time.M_Date ( C_Date_time.M_Year ( V_bbg ) , 1 , 1 ).Obj ) ;
          V_cbg.Ref_dec_hard ( ) ;
          if ( C_Date_time.M_Compare ( V_abg , V_cbg ) < 0 )
            {
            return  ;
            }
          break ;
        }
      }
    }
  // With an empty result list S4 is -1, so the loop does not run.
  long S4 = ((C_Find)(THIS.hard_link.Obj)).F_Results.Count - 1 ;
  for ( V_j = 0 ; V_j <= S4 ; V_j ++ ) //For
    {
    // An exact, case-sensitive comparison of both name and path. A duplicate is never added twice.
    if ( X_name.Equals ( ((C_Find.St_row)((C_Find)(THIS.hard_link.Obj)).F_Results[ (int) V_j].Obj).f_Name ) & X_path.Equals ( ((C_Find.St_row)((C_Find)(THIS.hard_link.Obj)).F_Results[ (int) V_j].Obj).f_Path ) )
      {
       return  ; 
      
      }
     
    }
   
  // A clone of the new row is appended. The table is then told the new row count and given a caret
  // offset of -4.
  AL4_object.Object_assign_hard ( ref V_alg , C_Find.St_row.New ( ).Obj ) ;
  ((C_Find.St_row)V_alg.Obj.write).f_Name = X_name ;
  ((C_Find.St_row)V_alg.Obj.write).f_Path = X_path ;
  ((C_Find.St_row)V_alg.Obj.write).f_Modified = X_modified ;
  ((C_Find.St_row)V_alg.Obj.write).f_Size = X_size ;
  ((C_Find)(THIS.hard_link.Obj.write)).F_Results.Add ( V_alg.Obj.Clone ( ).Obj.Clone ( ) ) ;
  ((C_Paint_table)((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj).Do.M_Set_count ( ((C_Find)(THIS.hard_link.Obj)).F_Results.Count ) ;
  ((C_Paint_table)((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj).Do.M_Set_caret_offset ( - 4 ) ;
  }
  catch ( System.OutOfMemoryException E )
   {
   AL4_system.Any_exception ( E ) ;
   if ( AL4_system.Recursion_counter > 1 )
     {
     throw ;
     
     }
    else
     {
     return  ;
     }
    
    
   }
  finally
  {
  V_date_file.Discard_struct ( ) ;
  V_mf.Discard_struct ( ) ;
  V_nf.Discard_struct ( ) ;
  V_of.Discard_struct ( ) ;
  V_pf.Discard_struct ( ) ;
  V_qf.Discard_struct ( ) ;
  V_rf.Discard_struct ( ) ;
  V_sf.Discard_struct ( ) ;
  V_tf.Discard_struct ( ) ;
  V_uf.Discard_struct ( ) ;
  V_vf.Discard_struct ( ) ;
  V_wf.Discard_struct ( ) ;
  V_xf.Discard_struct ( ) ;
  V_yf.Discard_struct ( ) ;
  V_zf.Discard_struct ( ) ;
  V_aag.Discard_struct ( ) ;
  V_abg.Discard_struct ( ) ;
  V_bbg.Discard_struct ( ) ;
  V_cbg.Discard_struct ( ) ;
  V_alg.Discard_struct ( ) ;
  }
  return  ;
  }//M_add_to_results

/// <summary>
/// Returns true when the file's text satisfies the comma-separated terms in the text pattern box. A
/// term starting with - must be absent. Every term starting with + must be present. When plain
/// terms exist, at least one of them must be present.
/// </summary>
public virtual bool M_contains_patt ( string X_path ) 
  {// M_contains_patt
  List<AL4.ArrayAny> V_tlist = AL4.ArrayAny.allocate_list_temps() ; //Temp
  bool V_ok = false ; //Local
  string V_vpat = "" ; //Local
  Ref_obj V_fileread = C_Text_file.NoneObj_C_Text_file.hard_link ; //Local
  AL4.DynAStr V_text_result1 = new AL4.DynAStr ( ) ; //Local
  string V_text_result = "" ; //Local
  AL4.DynAStr V_list_vpat = new AL4.DynAStr ( ) ; //Local
  long V_i = 0 ; //Local AL4.DIntVal
  
  long V_secondpart = 0 ; //Local AL4.DIntVal
  
  string V_part = "" ; //Local
  bool V_hadpos = false ; //Local
  bool V_hadneg = false ; //Local
  try
  {
  // Archive and office formats are searched by M_archive_contains_patt. The second test covers a
  // name whose extension equals "001" and whose inner extension is .zip.
  if ( AL4_system.ArrayContains ( new string [ ] { ".zip" , ".7z" , ".docx" , ".xlsx" , ".odt" , ".ods" , ".rar" } , C_String_functions.M_Lower ( C_File_path.M_Ext ( X_path ) ) ) 
  || ( "001".Equals ( C_File_path.M_Ext ( X_path ) ) && ".zip".Equals ( C_String_functions.M_Lower ( C_File_path.M_Ext ( C_File_path.M_Change_ext ( X_path , "" ) ) ) ) ) )
    {
    // Names starting with "~$" return false without being opened.
    if ( C_String_functions.M_Starting ( C_File_path.M_Extract_file_name ( X_path ) , "~$" ) )
      {
       return V_ok ;
      }
     
    V_ok = THIS.Do.M_archive_contains_patt ( X_path ) ;
     return V_ok ;
    
    }
   
  // The pattern is uppercased here and M_pattern_in_text uppercases the text blocks, so matching
  // ignores case.
  V_vpat = C_String_functions.M_Upper ( ((C_Edit)(((C_Find)(THIS.hard_link.Obj)).F_Text_pattern.Obj)).Do.M_Text ( ) ) ;
  // .doc and .xls files are loaded line by line through C_Text_file with encoding setting 3, and
  // the lines are joined with spaces. Any other file is read whole as one string.
  if ( AL4_system.ArrayContains ( new string [ ] { ".doc" , ".xls" } , C_String_functions.M_Lower ( C_File_path.M_Ext ( X_path ) ) ) )
    {
    AL4_object.Object_assign_hard ( ref V_fileread , C_Text_file.New ( ).Obj ) ;
    ((C_Text_file)V_fileread.Obj.write).F_Path = X_path ;
    ((C_Text_file)V_fileread.Obj.write).F_Encoding = 3 ;
    V_text_result1.Delete_range ( 0 , 2147483647 ) ;
    ((C_Text_file)V_fileread.Obj).Do.M_Load ( V_text_result1 ) ;
    V_text_result = C_String_functions.M_Merge1 ( FixAStr.new_FixAStr ( V_tlist , V_text_result1 , 0 , V_text_result1.Count - 1 ) , " " ) ;
    }
   else
    {
    V_text_result = C_File_path.M_File_to_string ( X_path ) ;
    }
   
  V_list_vpat.Delete_range ( 0 , 2147483647 ) ;
  // Splitting on commas also splits quoted phrases that contain commas. The backward loop below
  // rejoins them, and because it only deletes items after p, the lower indices still to be visited
  // never shift. Empty items are removed.
  C_String_functions.M_Split ( V_list_vpat , V_vpat , "," ) ;
  for ( long p = V_list_vpat.Count - 1 ; p > - 1 ; p -- ) //For
    {
    AL4.ArrayAny.clear_list_temps(V_tlist) ;
    if ( V_list_vpat[ (int) p].Length == 0 )
      {
      V_list_vpat.Delete( (int) p) ;
      }
     else
      {
      V_i = - 1 ;
      // An item opens a phrase when it starts with a quote, or with + or - followed by a quote.
      // The closing item is the first one from p onward that ends with a quote. The opening item
      // closes its own phrase only if it is longer than 2 characters, so a lone opening quote is
      // not taken as closed.
      if ( "\"".Equals ( AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 0 ) ) || AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 0 ).Length > 0 && "+-".IndexOf ( AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 0 ) ) >= 0 && "\"".Equals ( AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 1 ) ) )
        {
        long X_p1 = p ;
        long W2 = V_list_vpat.Count ;
        for ( long q = X_p1 ; q < W2 ; q ++ ) //For
          {
          if ( "\"".Equals ( AL4_system.Single_symbol ( V_list_vpat[ (int) q] , V_list_vpat[ (int) q].Length - 1 ) ) && ( q > p || V_list_vpat[ (int) q].Length > 2 ) )
            {
            V_i = q ;
             break ; 
            
            }
           
          }
        }
   
      if ( V_i >= 0 )
        {
        // Items p through V_i are joined with spaces into item p, which keeps the phrase's parts
        // together. The closing quote is dropped, then the opening quote, either in first position
        // or in second position after a + or -.
        V_list_vpat[ (int) p] = C_String_functions.M_Remove_ending ( C_String_functions.M_Merge1 ( FixAStr.new_FixAStr ( V_tlist , V_list_vpat , (int) p , (int) V_i ) , " " ) , "\"" ) ;
        if ( "\"".Equals ( AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 0 ) ) )
          {
          V_list_vpat[ (int) p] = AL4_system.Substring ( V_list_vpat[ (int) p] , 1 , V_list_vpat[ (int) p].Length - 1 ) ;
          }
         else if ( "\"".Equals ( AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 1 ) ) )
          {
          V_list_vpat[ (int) p] = AL4_system.Single_symbol ( V_list_vpat[ (int) p] , 0 ) + AL4_system.Substring ( V_list_vpat[ (int) p] , 2 , V_list_vpat[ (int) p].Length - 1 ) ;
          }
       
        V_secondpart = V_i ;
        long J = p + 1 ;
         J-- ;
        // J equals p after the decrement, so items V_i down to p + 1, which were merged into p,
        // are deleted.
        for ( long w1 = V_secondpart ; w1 > J ; w1 -- ) //For
          {
           V_list_vpat.Delete ( (int) w1) ;
          }
       
        }
      }
   
    }
  int N4 = V_list_vpat.Count ;
  // Any - term found in the text decides false at once.
  for ( int p2 = 0 ; p2 < N4 ; p2 ++ ) //For
    {
    V_part = V_list_vpat[ (int) p2] ;
    if ( "-".Equals ( AL4_system.Single_symbol ( V_part , 0 ) ) && THIS.Do.M_pattern_in_text ( AL4_system.Substring ( V_part , 1 , V_part.Length - 1 ) , V_text_result ) )
      {
      return V_ok ;
      
      }
     
    }
  int N5 = V_list_vpat.Count ;
  // Every + term must be found. The first missing one decides false.
  for ( int p3 = 0 ; p3 < N5 ; p3 ++ ) //For
    {
    V_part = V_list_vpat[ (int) p3] ;
    if ( "+".Equals ( AL4_system.Single_symbol ( V_part , 0 ) ) )
      {
      if ( ! THIS.Do.M_pattern_in_text ( AL4_system.Substring ( V_part , 1 , V_part.Length - 1 ) , V_text_result ) )
        {
        return V_ok ;
        
        }
       
      V_hadpos = true ;
      }
     
    }
  int N6 = V_list_vpat.Count ;
  // Plain terms have no leading + or -, and the first one found decides true. Example: "+A,-B" on
  // text with A and not B passes both earlier loops, has no plain term, and ends true through
  // V_hadpos.
  for ( int p4 = 0 ; p4 < N6 ; p4 ++ ) //For
    {
    V_part = V_list_vpat[ (int) p4] ;
    if ( AL4_system.Single_symbol ( V_part , 0 ).Length <= 0 || "-+".IndexOf ( AL4_system.Single_symbol ( V_part , 0 ) ) < 0 )
      {
      V_hadneg = true ;
      if ( THIS.Do.M_pattern_in_text ( V_part , V_text_result ) )
        {
        V_ok = true ;
         return V_ok ;
        
        }
       
      }
    
    }
  // When plain terms existed and none was found, the result is false. Otherwise it is true only if
  // at least one + term existed. A list of only - terms therefore gives false.
  V_ok = V_hadneg ? false : V_hadpos ;
  }
  finally
  {
  // No catch here: the reader reference and the temporary lists are released on every exit,
  // including exceptions.
  V_fileread.Ref_dec_hard ( ) ;
  V_text_result1.Clear ( ) ;
  V_list_vpat.Clear ( ) ;
  AL4.ArrayAny.release_temp_lists(V_tlist) ;
  }
  return V_ok ;
  }//M_contains_patt

/// <summary>
/// X_p is expected to be uppercase already, since only the text is uppercased here. The text is
/// scanned in blocks of 10000 characters instead of being uppercased all at once.
/// </summary>
public virtual bool M_pattern_in_text ( string X_p , string X_t ) 
  {// M_pattern_in_text
  bool V_ok = false ; //Local
  string V_te = "" ; //Local
  long V_block = 0 ; //Local AL4.DIntVal
  
  long V_j = 0 ; //Local AL4.DIntVal
  
  long V_i = 0 ; //Local AL4.DIntVal
  
  string V_pat = "" ; //Local
  string V_te1 = "" ; //Local
  V_block = 10000 ;
  // For a 25000-character text: (25000 + 10000) / 10000 gives 3, plus 1 gives 4 passes, with V_i
  // from 0 to 3.
  long S4 = AL4_system.Safe_div_int ( X_t.Length + V_block , V_block ) ;
   S4++ ;
  for ( V_i = V_j ; V_i < S4 ; V_i ++ ) //For
    {
    // Once the window holds more than one block, its oldest block is dropped, so it never grows
    // without bound.
    if ( V_te.Length > V_block )
      {
      V_te = AL4_system.Substring ( V_te , (int) V_block , V_te.Length - 1 ) ;
      }
     
    // Each slice runs from V_i * V_block and extends X_p.Length past the block's end. This overlap
    // lets a match that crosses a block boundary still be found.
    V_te = V_te + C_String_functions.M_Upper ( AL4_system.Substring ( X_t , (int) ( V_i * V_block ) , (int) ( ( V_i + 1 ) * V_block + X_p.Length ) ) ) ;
    ((C_Long_operation)(THIS.Do.M_Long_operation ( ).Obj)).Do.M_Indicate (  true ) ;
    // The busy indicator is refreshed and cancellation is checked once per block.
    if ( ! ((C_Find)(THIS.hard_link.Obj)).F_in_search )
      {
      return V_ok ;
      }
     
    V_ok = X_p.Length > 0 & ! ( V_te.IndexOf ( X_p ) < 0 ) ;
    if ( V_ok )
      {
      return V_ok ;
      }
     
    if ( ! ((C_Find)(THIS.hard_link.Obj)).F_Use_translations )
      {
      continue ; 
      }
     
    ((C_Find)(THIS.hard_link.Obj.write)).F_count_tr = 0 ;
    V_pat = THIS.Do.M_Translated ( X_p , true ) ;
    V_te1 = THIS.Do.M_Translated ( V_te , false ) ;
    if ( ((C_Find)(THIS.hard_link.Obj)).F_count_tr == 0 )
      {
      continue ; 
      
      }
     
    V_ok = V_pat.Length > 0 & ! ( V_te1.IndexOf ( V_pat ) < 0 ) ;
    if ( V_ok )
      {
      return V_ok ;
      }
     
    }
  return V_ok ;
  }//M_pattern_in_text

}
}
