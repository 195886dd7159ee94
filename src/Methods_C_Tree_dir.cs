/*
 * Builds a flat tree of directory and file nodes for a C_Tree_dir object by scanning the file
 * system. M_execute resets F_Nodes and creates one root node per path in F_Path (several when
 * separated by ";"). It hands each root to M_build_child_nodes, which lists a directory,
 * optionally sorts the listing through M_sort_cat, appends child nodes, recurses into
 * subdirectories and rolls their sizes and counts up into the parent. Nodes refer to each other by
 * their index in F_Nodes through f_Parent and f_Child. The shared AL4_system.Recursion_counter
 * limits depth across these methods, and F_last_comm limits progress publishing to global
 * variables to once per 200 ms.
 */
namespace EvviTor { 
using System;
using System.Collections.Generic;
using AL4;
public class Methods_C_Tree_dir : Methods_C_Thread
{
/// <summary>
/// Returns the placeholder NoneObj_C_Tree_dir when no object is bound, so member access does not
/// hit a null reference.
/// </summary>
public C_Tree_dir THIS
 {
get
{
if ( This_obj == null ) return C_Tree_dir.NoneObj_C_Tree_dir;
return (C_Tree_dir)This_obj;
}
}
public Methods_C_Tree_dir(C_Tree_dir obj_this )
{
This_obj = obj_this;
}
public Methods_C_Tree_dir()
{
}
public override void M_execute()
{
// The depth check runs before the counter is raised and before the try. A throw here therefore
// leaves the counter unchanged, and the finally block below does not run.
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{throw new TooDeepRecursionException();}
{AL4_system.Recursion_counter++;}
Ref_obj st_node = C_Tree_dir.St_node.New();
DynAStr catalog = new DynAStr();
string drive = "";
string cur_dir = "";
try
{
// Clearing the nodes and stamping F_last_comm first makes the 200 ms progress timer in
// M_build_child_nodes measure from the start of this scan.
THIS.hard_link.Obj.F_Nodes.Clear();
{AL4_object.Object_assign_hard(ref ((C_Tree_dir)THIS.hard_link.Obj.write).F_last_comm,C_Date_time.M_Now().Obj );}
{THIS.hard_link.Obj.F_last_comm.Ref_dec_hard();}
{AL4_object.Object_assign_hard(ref st_node,C_Tree_dir.St_node.New().Obj );}
// A ";" in F_Path means several root directories. The first entry carries a full path and the
// later ones are completed from it.
if (
";".Length > 0
 &&
THIS.hard_link.Obj.F_Path.IndexOf(";") >= 0
 )
{
catalog.Delete_range(0L,2147483647L);
C_String_functions.M_Split(catalog,THIS.hard_link.Obj.F_Path,";");
// drive is the path part of the first entry after its trailing separator is removed. Entries from
// index 1 on are prefixed with it, while entry 0 stays as written.
drive = C_File_path.M_Extract_path(C_String_functions.M_Remove_trailing(catalog.get_str(0L),C_String_functions.M_Path_sep()));
for (long FOR1 = 1L;FOR1 <= catalog.Count - 1;FOR1++)
{
cur_dir = catalog.get_str(FOR1);
catalog.set_str(FOR1,drive + cur_dir);
}


for (int FOR2 = catalog.Count, cnt_2 = 0;cnt_2 < FOR2;cnt_2++)
{
cur_dir = catalog.get_str(cnt_2);
{AL4_object.Object_assign_hard(ref st_node,C_Tree_dir.St_node.New().Obj );}
// Each root node gets parent -1, which no node index equals, and a full 100 percent because it has
// no siblings to share with.
st_node.Obj.write.f_Name = C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(cur_dir,C_String_functions.M_Path_sep()));
st_node.Obj.write.f_Percent = 100.0;
st_node.Obj.write.f_Parent = -1L;
st_node.Obj.write.f_Color = 4290822336L;
THIS.hard_link.Obj.write.F_Nodes.Add(
((Structure_any)(((Structure_any)st_node.Obj
 ).Clone().Obj)).Clone()
);
// The new root's index is Count - 1 right after the Add. The trailing separator is added because
// M_build_child_nodes appends child names directly to the parent path.
THIS.Do.M_build_child_nodes(THIS.hard_link.Obj.F_Nodes.Count - 1,C_String_functions.M_Trailing_slash(cur_dir),THIS.hard_link.Obj.F_Max_level);
}

}
else
{
{AL4_object.Object_assign_hard(ref st_node,C_Tree_dir.St_node.New().Obj );}
st_node.Obj.write.f_Name = C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Path,C_String_functions.M_Path_sep()));
st_node.Obj.write.f_Percent = 100.0;
st_node.Obj.write.f_Parent = -1L;
st_node.Obj.write.f_Color = 4290822336L;
THIS.hard_link.Obj.write.F_Nodes.Add(
((Structure_any)(((Structure_any)st_node.Obj
 ).Clone().Obj)).Clone()
);
THIS.Do.M_build_child_nodes(THIS.hard_link.Obj.F_Nodes.Count - 1,C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path),THIS.hard_link.Obj.F_Max_level);
}
{AL4_object.Object_assign_hard(ref ((C_Tree_dir)THIS.hard_link.Obj.write).F_Fin_time,C_Date_time.M_Now().Obj );}
{THIS.hard_link.Obj.F_Fin_time.Ref_dec_hard();}
// F_Fin_time is stamped only after every root has been built, then the base class's M_execute
// runs.
base.M_execute();}
catch(OutOfMemoryException EXC)
{AL4_system.Any_exception(EXC);
// Nested calls rethrow so the outer caller sees the failure. At the outermost level the exception
// is only reported and the method returns.
if ( AL4_system.Recursion_counter > 1 ) throw;
return;/*default*/
 }
catch(TooDeepRecursionException EXC)
{AL4_system.Any_exception(EXC);
if ( AL4_system.Recursion_counter > 1 ) throw;
return;/*default*/
 }
 finally
{AL4_system.Recursion_counter--;
st_node.Discard_struct();
catalog.Clear();
}
}
/// <summary>
/// Takes the parent node's index in F_Nodes, its path ending in a separator, and how many more
/// levels may be descended.
/// </summary>
public virtual void M_build_child_nodes(long X_i_Parent, string X_p_Parent, long X_max_level)
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{throw new TooDeepRecursionException();}
{AL4_system.Recursion_counter++;}
DynAStr catalog = new DynAStr();
DynAObjHard detail = new DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
string item = "";
Ref_obj fd = C_File_path.St_file_detail.New();
long cnt_top_dirs = 0L;
long items_sh = 0L;
string current_item = "";
Ref_obj st_node = C_Tree_dir.St_node.New();
Ref_obj time_2 = C_Date_time.St_date_time.New();
long cnt = 0L;
try
{
catalog.Delete_range(0L,2147483647L);
detail.Delete_range_struc(0L,2147483647L);
// There are three listing modes: files with details, files without details, or directories only.
// In the last mode the plain listing is filtered to entries ending in the path separator, and
// details are fetched per directory when F_Need_details is set.
if ( THIS.hard_link.Obj.F_Need_files && THIS.hard_link.Obj.F_Need_details )
C_File_path.M_Catalog_detailed(X_p_Parent,catalog,detail);
else
if ( THIS.hard_link.Obj.F_Need_files )
C_File_path.M_Catalog(X_p_Parent,catalog);
else
{
C_File_path.M_Catalog(X_p_Parent,catalog);
// Iterating backward keeps the indexes of entries not yet visited valid while entries are deleted.
for (long FOR3 = catalog.Count - 1;FOR3 >= 0;FOR3--)
{
item = catalog.get_str(FOR3);
if ( ! C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(item,item.Length - 1L)) )
catalog.Delete(FOR3);
}
if ( THIS.hard_link.Obj.F_Need_details )
for (int FOR8 = catalog.Count, cnt_8 = 0;cnt_8 < FOR8;cnt_8++)
{
item = catalog.get_str(cnt_8);
{AL4_object.Object_assign_hard(ref fd,C_File_path.M_File_detail(X_p_Parent + item).Obj );}
fd.Ref_dec_hard();
detail.Add(((Structure_any)fd.Obj).Clone());
}
}
// f_Cat_items records the listing size after filtering and before sorting.
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Cat_items = catalog.Count;


if ( THIS.hard_link.Obj.F_Need_sort )
{
THIS.Do.M_sort_cat(catalog,detail,X_p_Parent);
}
cnt_top_dirs = 0L;
// items_sh is where this call's children start in F_Nodes, and both loops after the listing start
// there.
items_sh = THIS.hard_link.Obj.F_Nodes.Count;

for (int FOR4 = catalog.Count, cnt_4 = 0;cnt_4 < FOR4;cnt_4++)
{
item = catalog.get_str(cnt_4);
// An entry ending in the separator is a directory. Its size starts at 0 and is filled in from its
// subtree by the recursion below.
if ( C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(item,item.Length - 1L)) )
{
{AL4_object.Object_assign_hard(ref st_node,C_Tree_dir.St_node.New().Obj );}
st_node.Obj.write.f_Name = C_String_functions.M_Remove_ending(item,C_String_functions.M_Path_sep());
// cnt_top_dirs counts every entry, files included, so the colour index is the entry's position
// plus the parent index. For example, the third entry under node 3 gets M_color_by_index(5).
st_node.Obj.write.f_Color = C_Tree_dir.M_color_by_index(cnt_top_dirs + X_i_Parent);
st_node.Obj.write.f_Parent = X_i_Parent;
st_node.Obj.write.f_Is_file = false;
st_node.Obj.write.f_Size = 0.0;
st_node.Obj.write.f_Modified = detail.get_obj(cnt_4).Obj.f_Modified;
// The child's index is the current Count, read before the Add, so it matches the slot the node
// will occupy.
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Child.Add(THIS.hard_link.Obj.F_Nodes.Count);
THIS.hard_link.Obj.write.F_Nodes.Add(
((Structure_any)(((Structure_any)st_node.Obj
 ).Clone().Obj)).Clone()
);
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Count_subdirs += 1;
THIS.hard_link.Obj.write.F_Total_dirs += 1;
}
else
{
// File sizes and counts reach the parent and the totals even when F_Need_files is false and no
// file node is created. f_Inner_size holds only the parent's own files, while f_Size later also
// receives subdirectory sizes.
if ( THIS.hard_link.Obj.F_Need_files )
{
{AL4_object.Object_assign_hard(ref st_node,C_Tree_dir.St_node.New().Obj );}
st_node.Obj.write.f_Name = C_String_functions.M_Remove_ending(item,C_String_functions.M_Path_sep());
st_node.Obj.write.f_Color = C_Tree_dir.M_color_by_index(cnt_top_dirs + X_i_Parent);
st_node.Obj.write.f_Parent = X_i_Parent;
st_node.Obj.write.f_Is_file = true;
st_node.Obj.write.f_Size = detail.get_obj(cnt_4).Obj.f_Size;
st_node.Obj.write.f_Modified = detail.get_obj(cnt_4).Obj.f_Modified;
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Child.Add(THIS.hard_link.Obj.F_Nodes.Count);
THIS.hard_link.Obj.write.F_Nodes.Add(
((Structure_any)(((Structure_any)st_node.Obj
 ).Clone().Obj)).Clone()
);
}
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Inner_size += detail.get_obj(cnt_4).Obj.f_Size;
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Size += detail.get_obj(cnt_4).Obj.f_Size;
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Count_files += 1;
THIS.hard_link.Obj.write.F_Total_files += 1;
THIS.hard_link.Obj.write.F_Total_bytes += detail.get_obj(cnt_4).Obj.f_Size;
}
cnt_top_dirs++;


{AL4_object.Object_assign_hard(ref time_2,C_Date_time.M_Now().Obj );}
time_2.Ref_dec_hard();
// Checked on every entry. At most once per 200 ms the totals are published under keys suffixed
// with F_Index_t.
if ( C_Date_time.M_Milliseconds_diff(time_2,THIS.hard_link.Obj.F_last_comm) > 200.0 )
{
{AL4_object.Object_assign_hard(ref ((C_Tree_dir)THIS.hard_link.Obj.write).F_last_comm,C_Date_time.M_Now().Obj );}
{THIS.hard_link.Obj.F_last_comm.Ref_dec_hard();}
C_Global_var.M_Set("Total_dirs" + AL4_system.Str(((double)THIS.hard_link.Obj.F_Index_t)),THIS.hard_link.Obj.F_Total_dirs);
C_Global_var.M_Set("Total_files" + AL4_system.Str(((double)THIS.hard_link.Obj.F_Index_t)),THIS.hard_link.Obj.F_Total_files);
// Bytes are split into whole units of 1e9 and a remainder: 3,500,000,123 bytes give Total_size 3
// and Total_size_low 500,000,123.
C_Global_var.M_Set("Total_size" + AL4_system.Str(((double)THIS.hard_link.Obj.F_Index_t)),(long)(Math.Truncate(AL4_system.Safe_div(((double)THIS.hard_link.Obj.F_Total_bytes),1000000000.0))));
C_Global_var.M_Set("Total_size_low" + AL4_system.Str(((double)THIS.hard_link.Obj.F_Index_t)),(long)(Math.Truncate(THIS.hard_link.Obj.F_Total_bytes - ((double)(long)(Math.Truncate(AL4_system.Safe_div(((double)THIS.hard_link.Obj.F_Total_bytes),1000000000.0)))) * 1000000000.0)));
}
}

if ( THIS.hard_link.Obj.F_Recursive && X_max_level > 0 )
{
// The upper bound is read once, before the loop, so only this call's direct children are visited.
// Nodes appended by deeper calls lie beyond it.
for (long FOR5 = THIS.hard_link.Obj.F_Nodes.Count, cnt_5 = items_sh;cnt_5 < FOR5;cnt_5++)
{
// A file node has no children, and its size is already in the parent's.
if ( ((C_Tree_dir.St_node)THIS.hard_link.Obj.F_Nodes.get_obj((int)(cnt_5)).Obj).f_Is_file )
continue;
// Once a child is built, its size and counts already include its whole subtree, so adding them
// makes the parent's figures cumulative.
THIS.Do.M_build_child_nodes(cnt_5,X_p_Parent + C_String_functions.M_Trailing_slash(((C_Tree_dir.St_node)THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_5)).Obj).f_Name),X_max_level - 1L);
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Size
 += 
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_5)).Obj.f_Size
;
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Count_subdirs
 += 
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_5)).Obj.f_Count_subdirs
;
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.write.f_Count_files
 += 
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_5)).Obj.f_Count_files
;
}
// This bound is read after the recursion and covers all descendants. The f_Parent test selects
// only the direct children.
for (long FOR6 = THIS.hard_link.Obj.F_Nodes.Count, cnt_6 = items_sh;cnt_6 < FOR6;cnt_6++)
{
if ( ((C_Tree_dir.St_node)THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_6)).Obj).f_Parent == X_i_Parent )
{
// Percent is the child's share of the parent's size excluding the parent's own files: parent 1000,
// inner 200 and child 600 give 75. When that difference is not positive, no share is computed.
if ( THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.f_Size - THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.f_Inner_size > 0.0 )
{
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_6)).Obj.write.f_Percent = AL4_system.Safe_div(THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_6)).Obj.f_Size * 100.0,THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.f_Size - THIS.hard_link.Obj.F_Nodes.get_obj((int)(
X_i_Parent)).Obj.f_Inner_size);
}
// Any percent still at or below zero is raised to 0.1, so each direct child keeps a small positive
// share.
if ( THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_6)).Obj.f_Percent <= 0.0 )
{
THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt_6)).Obj.write.f_Percent = 0.1;
}
}
}
}
}
catch(OutOfMemoryException EXC)
{AL4_system.Any_exception(EXC);
if ( AL4_system.Recursion_counter > 1 ) throw;
return;/*default*/
 }
catch(TooDeepRecursionException EXC)
{AL4_system.Any_exception(EXC);
if ( AL4_system.Recursion_counter > 1 ) throw;
return;/*default*/
 }
 finally
{AL4_system.Recursion_counter--;
catalog.Clear();
detail.Clear();
fd.Discard_struct();
st_node.Discard_struct();
time_2.Discard_struct();
}
}
/// <summary>
/// Reorders X_cat and X_det together. Each sorted entry is matched back to its detail through
/// not_sorted.
/// </summary>
public virtual void M_sort_cat(ArrayStr X_cat, ArrayObjHard X_det, string X_Parent_dir)
{
List<ArrayAny> at_temp_ArrayAny = ArrayAny.allocate_list_temps();
string catalog_item = "";
DynAStr sorted = new DynAStr();
long f_sort_precision = 0L;
DynAStr not_sorted = new DynAStr();
DynAObjHard not_sorted_d = new DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
long index = 0L;
string s1 = "";
try
{
for (int cnt1 = X_cat.Count, cnt_1 = 0;cnt_1 < cnt1;cnt_1++)
{
catalog_item = X_cat.get_str(cnt_1);
// With F_Dirs_1st, directory entries get a leading space that places them before file names in the
// string sort. M_Trim removes the space when entries are written back.
catalog_item = ((THIS.hard_link.Obj.F_Dirs_1st)




 && 
C_String_functions.M_Ending(catalog_item,C_String_functions.M_Path_sep())) ? (" " + catalog_item) : catalog_item;
if ( ! THIS.hard_link.Obj.F_Sort_by_size )
sorted.Add(catalog_item);
else
{
// When sorting by size, the key is the size text, then ":", then the entry. f_sort_precision
// tracks the widest size text, found as the index of the first ":".
sorted.Add(AL4_system.Str(((C_File_path.St_file_detail)X_det.get_obj(cnt_1).Obj).f_Size) + ":" + catalog_item);
f_sort_precision = C_Sorting.M_Max1(sorted.get_str(sorted.Count - 1).IndexOf(":"),f_sort_precision);
}
not_sorted.Add(catalog_item);
not_sorted_d.Add(((Structure_any)(((Structure_any)X_det.get_obj(cnt_1).Obj).Clone().Obj)).Clone());
}
X_cat.Clear();
X_det.Clear();
if ( THIS.hard_link.Obj.F_Sort_by_size )
{
for (int cnt1 = sorted.Count, cnt_1 = 0;cnt_1 < cnt1;cnt_1++)
{
catalog_item = sorted.get_str(cnt_1);
// Size texts are left-padded with zeros to that width so the string sort orders them numerically:
// sizes 7 and 120 give keys "007:..." and "120:...".
sorted.set_str(cnt_1,C_String_functions.M_Repeat("0",f_sort_precision - catalog_item.IndexOf(":")) + catalog_item);
}
}
C_Sorting.M_Sort_str(FixAStr.new_FixAStr(at_temp_ArrayAny,sorted,0,sorted.Count - 1));
if ( ! THIS.hard_link.Obj.F_Sort_by_size )
{
for (int cnt1 = sorted.Count, cnt_1 = 0;cnt_1 < cnt1;cnt_1++)
{
catalog_item = sorted.get_str(cnt_1);
// not_sorted holds the same keys as sorted, so IndexOf finds the entry's original position and
// therefore its detail.
index = not_sorted.IndexOf(catalog_item);
X_cat.Add(C_String_functions.M_Trim(catalog_item));
X_det.Add(((Structure_any)(((Structure_any)not_sorted_d.get_obj((int)(index)).Obj).Clone().Obj)).Clone());
}
}
else
{
// This pass writes directories in ascending key order and the next pass writes files in descending
// order. The result lists directories by growing size, then files by shrinking size.
for (int cnt1 = sorted.Count, cnt_1 = 0;cnt_1 < cnt1;cnt_1++)
{
catalog_item = sorted.get_str(cnt_1);
// The text after the first ":" is the original entry, still carrying any leading space, which is
// why it matches not_sorted.
s1 = AL4_system.Substring(catalog_item,catalog_item.IndexOf(":") + 1,catalog_item.Length - 1);
if ( C_String_functions.M_Ending(s1,C_String_functions.M_Path_sep()) )
{
index = not_sorted.IndexOf(s1);
X_cat.Add(C_String_functions.M_Trim(s1));
X_det.Add(((Structure_any)(((Structure_any)not_sorted_d.get_obj((int)(
index)).Obj).Clone().Obj)).Clone());
}
}
for (long FOR7 = (int)(AL4_system.imin(sorted.Count - 1,sorted.Count - 1));FOR7 >= 0;FOR7--)
{
catalog_item = sorted.get_str(FOR7);
s1 = AL4_system.Substring(catalog_item,catalog_item.IndexOf(":") + 1,catalog_item.Length - 1);
if ( ! C_String_functions.M_Ending(s1,C_String_functions.M_Path_sep()) )
{
index = not_sorted.IndexOf(s1);
X_cat.Add(C_String_functions.M_Trim(s1));
X_det.Add(((Structure_any)(((Structure_any)not_sorted_d.get_obj((int)(
index)).Obj).Clone().Obj)).Clone());
}
}
}
}
catch(OutOfMemoryException EXC)
{AL4_system.Any_exception(EXC);
if ( AL4_system.Recursion_counter > 1 ) throw;
return;/*default*/
 }
 finally
{sorted.Clear();
not_sorted.Clear();
not_sorted_d.Clear();
ArrayAny.release_temp_lists(at_temp_ArrayAny);}
}
/// <summary>
/// Creates a new C_Tree_dir with the listed settings copied and F_Max_level fixed at 1000.
/// CONSTRUCT runs after the settings are set and before any node is added. A clone of each node is
/// then appended in the same order, so index links in f_Parent and f_Child still hold.
/// </summary>
public virtual Ref_obj M_Clone_dir()
{
Ref_obj clone = C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
long cnt = 0L;
try
{
{AL4_object.Object_assign_hard(ref clone,C_Tree_dir.New().Obj );}
clone.Obj.write.F_Path = THIS.hard_link.Obj.F_Path;
clone.Obj.write.F_Need_files = THIS.hard_link.Obj.F_Need_files;
clone.Obj.write.F_Need_sort = THIS.hard_link.Obj.F_Need_sort;
clone.Obj.write.F_Sort_by_size = THIS.hard_link.Obj.F_Sort_by_size;
clone.Obj.write.F_Recursive = THIS.hard_link.Obj.F_Recursive;
{AL4_object.Object_assign_hard(ref ((C_Tree_dir)clone.Obj.write).F_Fin_time,((Structure_any)THIS.hard_link.Obj.F_Fin_time.Obj).Clone().Obj );}
{clone.Obj.F_Fin_time.Ref_dec_hard();}
clone.Obj.write.F_Index_t = THIS.hard_link.Obj.F_Index_t;
clone.Obj.write.F_Max_level = 1000L;
clone.Obj.write.F_Need_details = THIS.hard_link.Obj.F_Need_details;
clone.Obj.Do.CONSTRUCT();
for (cnt = 0L;cnt <= THIS.hard_link.Obj.F_Nodes.Count - 1;cnt++)
{
clone.Obj.write.F_Nodes.Add(
((Structure_any)(((Structure_any)THIS.hard_link.Obj.F_Nodes.get_obj((int)(
cnt)).Obj).Clone().Obj)).Clone()
);
}


return clone;}
catch(OutOfMemoryException EXC)
{AL4_system.Any_exception(EXC);
if ( AL4_system.Recursion_counter > 1 ) throw;
// On a memory failure at the top level, the placeholder link is returned instead of a clone.
return C_Tree_dir.NoneObj_C_Tree_dir.hard_link;/*default*/
 }
}
/// <summary>
/// Releases the node list and both time stamps before the base class cleanup.
/// </summary>
public override void DESTRUCT()
{
try
{}
 finally
{THIS.F_Nodes.Clear();
THIS.F_last_comm.Discard_struct();
THIS.F_Fin_time.Discard_struct();
base.DESTRUCT();}
}
}//class Methods_C_Tree_dir
}//namespace EvviTor
