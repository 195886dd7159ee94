/*
 * Lists a directory through the Win32 FindFirstFileEx and FindNextFile calls. Native search
 * handles are kept in the shared list NATIVE_Scan_cat.All_scans, and callers get the slot index as
 * the scan handle. M_Create_scan_cat opens the search and records the first entry with its detail.
 * M_Scan_cat is then called repeatedly, adding one name and one St_file_detail per call until it
 * returns true, by which point the slot has been released. Directory names gain a trailing
 * separator, sizes are byte counts, and timestamps are local-time milliseconds on the OLE
 * Automation date scale.
 */
using System;
using System.IO;
using System.Linq;
using AL4;
using global::EvviTor;

//  File Name   : "NATIVE_Scan_cat.cs"

namespace EvviTor
{
public class Methods_C_NATIVE_Scan_cat: Methods_AL4_object
  { 
  public C_NATIVE_Scan_cat THIS
    {get {return This_obj == null ? C_NATIVE_Scan_cat.NoneObj_C_NATIVE_Scan_cat : (C_NATIVE_Scan_cat)This_obj;}}


  public Methods_C_NATIVE_Scan_cat (C_NATIVE_Scan_cat obj_this) {This_obj = obj_this;}

  public Methods_C_NATIVE_Scan_cat () { }

  } // class Methods_C_NATIVE_Scan_cat


public class C_NATIVE_Scan_cat : AL4_object
  {
  public static int First_localize_item_C_NATIVE_Scan_cat;
  public static C_NATIVE_Scan_cat NoneObj_C_NATIVE_Scan_cat;
  public static C_NATIVE_Scan_cat DummyObj_C_NATIVE_Scan_cat;

// Fields of the object:
public static FixAStr DATA;


public override int RTTI_object_type ()
  {return 153;}


public override int RTTI_object_field_count ()
  {return 1;}


public override string RTTI_object_field_name (int index)
  {
  switch (index)
    {
    case 0:	return "DATA";
    }
  return "";
  }


public override int RTTI_object_info_field (int index,int What)
  {
  switch (index)
    {
    case 0:
      switch (What)
        {
        case 0:	return 5;
        case 1:	return 1;
        case 2:	return 1;
        case 3:	return 1;
        case 4:	return DATA.Count;
        }
      break;
    }
  return 0;
  }


public override string RTTI_object_get_string (int index,int Index_in_array)
  {
  switch (index)
    {
    case 0:	return "";
    }
  return "";
  }


public override bool RTTI_object_set_bool (int index,bool Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public override bool RTTI_object_set_int (int index,long Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public override bool RTTI_object_set_real (int index,double Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public override bool RTTI_object_set_string (int index,string Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public C_NATIVE_Scan_cat Write
  {get {return (C_NATIVE_Scan_cat)write;} set {write = value;} }

public static Ref_obj New ()
{
C_NATIVE_Scan_cat Result = new C_NATIVE_Scan_cat ();

Result.hard_link = new Ref_obj (Result, 0);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple (Result);
Do_init_fields_not_simple (Result);
return Result.hard_link;
}


public static void Do_init_fields_simple (C_NATIVE_Scan_cat Result)
{
// This class has no fields with simple initialization.
}


public static void Do_init_fields_not_simple (C_NATIVE_Scan_cat Result)
{
// This class has no fields with not simple initialization.
}


public static Ref_obj New_nofields ()
{
C_NATIVE_Scan_cat Result = new C_NATIVE_Scan_cat ();

Result.hard_link = new Ref_obj (Result, 2);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}


public static Ref_obj New_owned (Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);
return Result;
}


public static void init_class_C_NATIVE_Scan_cat ()
  {
  NoneObj_C_NATIVE_Scan_cat = (C_NATIVE_Scan_cat)New_nofields ().Obj;
  NoneObj_C_NATIVE_Scan_cat.hard_link.Count = -1;
  NoneObj_C_NATIVE_Scan_cat.Is_NONE_object = true;
  DummyObj_C_NATIVE_Scan_cat = (C_NATIVE_Scan_cat)New_nofields ().Obj;
  NoneObj_C_NATIVE_Scan_cat.write = DummyObj_C_NATIVE_Scan_cat;
  NoneObj_C_NATIVE_Scan_cat.DO = new Noneclass_C_NATIVE_Scan_cat (NoneObj_C_NATIVE_Scan_cat);
  DummyObj_C_NATIVE_Scan_cat.DO = new Noneclass_C_NATIVE_Scan_cat (DummyObj_C_NATIVE_Scan_cat);
  }


public override AL4_object NONE_base_obj () {return null;}


public override Ref_obj NONE_obj_instance () {return NoneObj_C_NATIVE_Scan_cat.hard_link;}


public Methods_C_NATIVE_Scan_cat Do
  {get {return (Methods_C_NATIVE_Scan_cat)DO;}}


public C_NATIVE_Scan_cat (): base ()
  {DO = new Methods_C_NATIVE_Scan_cat (this);}


/// <summary>
/// Returns the slot index from M_do_create_scan_cat, or -1 when nothing matched. The detail is
/// fetched only when X_Items holds exactly one item afterwards, so callers pass an empty list. On
/// OutOfMemoryException the method returns 0, unless Recursion_counter is above 1, in which case it
/// rethrows.
/// </summary>
public static long M_Create_scan_cat (string X_Path,ArrayStr X_Items,ArrayObjHard X_Details)  {
  long Result = 0;
  Ref_obj local_Detail = C_File_path.St_file_detail.New ();
  try
  {
  Result = (M_do_create_scan_cat (X_Path,X_Items));
if (X_Items.Count == 1)
{AL4_object.Object_assign_hard (ref local_Detail,C_File_path.M_File_detail (C_String_functions.M_Trailing_slash (X_Path) + X_Items.get_str (0)).Obj);
local_Detail.Ref_dec_hard ();
// A clone is stored because local_Detail is discarded in finally.
X_Details.Add (((Structure_any)local_Detail.Obj).Clone ());

                // Attribute bit 16 is the directory flag. A directory's name gets a trailing
                // slash, matching what M_Scan_cat appends for later entries.
                if ((((C_File_path.St_file_detail)X_Details.get_obj (X_Details.Count - 1).Obj).f_Attrib & 16L) != 0)
                    X_Items.set_str (X_Items.Count - 1, C_String_functions.M_Trailing_slash (X_Items.get_str (X_Items.Count - 1)));}
return Result; }
  catch (OutOfMemoryException e) {AL4_system.Any_exception (e); if (AL4_system.Recursion_counter > 1) throw; return 0;}
  finally {local_Detail.Discard_struct ();}
}


/// <summary>
/// Slot 0 of All_scans is reserved and never handed out, so returned handles start at 1.
/// </summary>
public static long M_do_create_scan_cat (string X_Path,ArrayStr X_Items) 
  {
  long Result = 0;

  string Searched = "";
Searched = C_String_functions.M_Trailing_slash (X_Path) + "*";
if (NATIVE_Scan_cat.All_scans.Count () == 0)
  NATIVE_Scan_cat.All_scans.Add (IntPtr.Zero);
// Example: [0, h1, 0] gives 2, which is reused. [0, h1] gives 0, the reserved slot, so a new slot
// 2 is appended. With no zero at all, LastIndexOf gives -1 and a slot is appended as well.
int free_scan_index = NATIVE_Scan_cat.All_scans.LastIndexOf (IntPtr.Zero); // Find free position
if (free_scan_index <= 0)
  {
  free_scan_index = NATIVE_Scan_cat.All_scans.Count ();
  NATIVE_Scan_cat.All_scans.Add (IntPtr.Zero);
  } //if
string UNC_Searched = NATIVE_Scan_cat.LocalToUNC (Searched,2000);
// If LocalToUNC gives null or an empty string, the local pattern stands in for it.
if (UNC_Searched == "" || UNC_Searched == null) 
  UNC_Searched = Searched;
NATIVE_Scan_cat.FINDEX_INFO_LEVELS infoLevel = NATIVE_Scan_cat.FINDEX_INFO_LEVELS.FindExInfoStandard;
int addInfoFlags = 0;
// The basic info level and the large-fetch flag are requested only when the pattern has a distinct
// UNC form and the OS major version is 6 or higher. The search is run on Searched.
if (UNC_Searched != Searched && Environment.OSVersion.Version.Major >= 6)
  {
  infoLevel = NATIVE_Scan_cat.FINDEX_INFO_LEVELS.FindExInfoBasic;
  addInfoFlags = 2; // FIND_FIRST_EX_LARGE_FETCH
  }
NATIVE_Scan_cat.WIN32_FIND_DATA find_data;
IntPtr found_handle = NATIVE_Scan_cat.FindFirstFileEx (Searched, infoLevel, out find_data, NATIVE_Scan_cat.FINDEX_SEARCH_OPS.FindExSearchNameMatch, IntPtr.Zero, addInfoFlags);
// -1 is INVALID_HANDLE_VALUE and no slot is stored. M_Scan_cat treats a negative handle as an
// already finished scan.
if (found_handle.ToInt32 () == (-1))
  return -1L;
// The first entry arrives with FindFirstFileEx, so it is added here; M_do_scan_cat adds the later
// ones.
X_Items.Add (find_data.cFileName);
NATIVE_Scan_cat.All_scans[free_scan_index] = found_handle;
Result = free_scan_index;
  return Result;  }


/// <summary>
/// Returns true when the scan is over, either because the handle is negative or because there is no
/// next entry, and releases the handle in that case. Otherwise it returns false after adding one
/// name and one detail, so callers loop until it returns true.
/// </summary>
public static bool M_Scan_cat (long X_Handle,ArrayStr X_Items,ArrayObjHard X_Details)  {
  bool Result = false;
  DynAInt local_Int_dyn = new DynAInt ();
  DynAReal local_Real_arr = new DynAReal ();
  string local_name = "";
  Ref_obj local_Detail = C_File_path.St_file_detail.New ();
  try
  {
  if (X_Handle < 0L)
{Result = true;
  return Result;}
((DynAInt)local_Int_dyn).Delete_range (0,2147483647L);
((DynAReal)local_Real_arr).Delete_range (0,2147483647L);
// The temporary arrays were just emptied. The attribute therefore sits at int index 0, and size,
// creation, modified and accessed sit at real indices 0 to 3, in the order M_do_scan_cat adds
// them.
local_name = (M_do_scan_cat (X_Handle,local_Int_dyn,local_Real_arr));
// An empty name means FindNextFile found nothing more.
Result = "".Equals (local_name);
if (Result)
{M_Release_scan_handle (X_Handle);
  return Result;}
AL4_object.Object_assign_hard (ref local_Detail,C_File_path.St_file_detail.New ().Obj);
((C_File_path.St_file_detail)local_Detail.Obj.write).f_Attrib = (local_Int_dyn.get_int (0));
((C_File_path.St_file_detail)local_Detail.Obj.write).f_Size = (local_Real_arr.get_real (0));
((C_File_path.St_file_detail)local_Detail.Obj.write).f_Creation = (local_Real_arr.get_real (1));
((C_File_path.St_file_detail)local_Detail.Obj.write).f_Modified = (local_Real_arr.get_real (2));
((C_File_path.St_file_detail)local_Detail.Obj.write).f_Accessed = (local_Real_arr.get_real (3));
// The clone outlives local_Detail, which is discarded in finally.
X_Details.Add (((Structure_any)local_Detail.Obj).Clone ());
// M_if adds the path separator only when directory bit 16 is set.
X_Items.Add (local_name + C_String_functions.M_if (((((C_File_path.St_file_detail)X_Details.get_obj (X_Details.Count - 1).Obj).f_Attrib & 16L) != 0),C_String_functions.M_Path_sep ()));
return Result; }
  catch (OutOfMemoryException e) {AL4_system.Any_exception (e); if (AL4_system.Recursion_counter > 1) throw; return false;}
  finally {
    ((DynAInt)local_Int_dyn).Clear ();
          ((DynAReal)local_Real_arr).Clear ();
          local_Detail.Discard_struct ();
          }
}


/// <summary>
/// The slot is zeroed so a later scan can reuse it. A handle below 1 (-1: no scan open, 0: the
/// reserved slot) has nothing to release.
/// </summary>
public static void M_Release_scan_handle (long X_Handle) 
  {
  if (X_Handle < 1L)
    return;
  IntPtr scan_handle = NATIVE_Scan_cat.All_scans[(int)X_Handle];
NATIVE_Scan_cat.FindClose (scan_handle);
NATIVE_Scan_cat.All_scans[(int)X_Handle] = IntPtr.Zero;
return;}


/// <summary>
/// Advances the scan held in slot X_Handle. When there is no next entry, it closes the native
/// handle, frees the slot and returns an empty string. Otherwise it returns the name and appends
/// one attribute and four reals.
/// </summary>
public static string M_do_scan_cat (long X_Handle,ArrayInt X_attr,ArrayReal X_size_dates) 
  {
  string Result = "";

IntPtr scan_handle = NATIVE_Scan_cat.All_scans[(int)X_Handle];
NATIVE_Scan_cat.WIN32_FIND_DATA Find_data;
bool Found = NATIVE_Scan_cat.FindNextFile (scan_handle,out Find_data);
if (!Found)
  {
  NATIVE_Scan_cat.FindClose (scan_handle);
  NATIVE_Scan_cat.All_scans[(int)X_Handle] = IntPtr.Zero;
  return Result;
  }
Result = Find_data.cFileName;
X_attr.Add ((int)Find_data.dwFileAttributes); // cast is OK.
double size = 0; // directory
// Directories report size 0.
if (((uint)Find_data.dwFileAttributes & 0x10) == 0) // !directory
  size = ((double)((ulong)(uint)Find_data.nFileSizeLow + (ulong)(uint)Find_data.nFileSizeHigh*0x10000UL*0x10000UL));
X_size_dates.Add (size);
NATIVE_Scan_cat.FILETIME lFile;
// Win32 file times are UTC, so each one is shifted to local time before becoming a DateTime.
NATIVE_Scan_cat.FileTimeToLocalFileTime (ref Find_data.ftCreationTime,out lFile);
DateTime dTime = NATIVE_Scan_cat.ConvertFileTime (lFile);
// ToOADate gives days as a double, and multiplying by 86,400,000 ms per day gives milliseconds;
// 1.5 days becomes 129,600,000.
double dayMilliseconds = 24.0 * 60.0 * 60.0 * 1000.0;
X_size_dates.Add (dTime.ToOADate ()*dayMilliseconds);
NATIVE_Scan_cat.FileTimeToLocalFileTime (ref Find_data.ftLastWriteTime,out lFile);
dTime = NATIVE_Scan_cat.ConvertFileTime (lFile);
X_size_dates.Add (dTime.ToOADate ()*dayMilliseconds);
NATIVE_Scan_cat.FileTimeToLocalFileTime (ref Find_data.ftLastAccessTime,out lFile);
dTime = NATIVE_Scan_cat.ConvertFileTime (lFile);
X_size_dates.Add (dTime.ToOADate ()*dayMilliseconds);
  return Result;  }


/// <summary>
/// Fills DATA with one empty string, which is the count that RTTI reports.
/// </summary>
static C_NATIVE_Scan_cat ()
  {
  First_localize_item_C_NATIVE_Scan_cat = 0;
string[] String_init_DATA = new string [] {""};
  DATA = new FixAStr (String_init_DATA);
  }


} // class C_NATIVE_Scan_cat


/// <summary>
/// Serves only the NONE and dummy instances. Erase is a no-op so they stay intact.
/// </summary>
public class Noneclass_C_NATIVE_Scan_cat: Methods_C_NATIVE_Scan_cat
  {
  // This constructor is for dummy and none_object only.
  public Noneclass_C_NATIVE_Scan_cat (C_NATIVE_Scan_cat obj_this): base (obj_this) { }
  public override void Erase()
    {return;}
  }
} // File
