using System;

//Project Namespace
namespace EvviTor
{
	// Standard component "methods_base_alias_implementation" of class "C_Scan_cat" {{{1
	
	public partial class C_Scan_cat : AL4.AL4_object
	{
		/// <summary>
		/// Typed view of the base write sink; the cast assumes write always holds a C_Scan_cat.
		/// </summary>
		public new C_Scan_cat Write { get { return (C_Scan_cat)write; } set { write = value; } }
		
		public string	F_Path = "";

		/// Constructor of the class.
		public C_Scan_cat()
		{
			// Every instance gets its own method object bound to itself, so calls through Do act
			// on this object.
			DO = new Methods_C_Scan_cat(this);
		}
	}
	
	//! Noneclass of C_Scan_cat. Generator function does not need to be in class of object type field.
	public class Noneclass_C_Scan_cat : Methods_C_Scan_cat 
	{
		/// <summary>
		/// Method set of the None object: every call is ignored and returns an empty result, so
		/// code holding the None object gets no scan, index 0, an empty name and the None info
		/// record.
		/// </summary>
		public Noneclass_C_Scan_cat(C_Scan_cat obj_this) : base(obj_this) {}
		//Structure

		//Virtual functions
		public override void	Erase() {}
		//Methods

		public override void		M_Scan() {}
		public override long		M_get_free_det() { return 0; } 
		/// <summary>
		/// Returns the shared None record, not a new one, so callers must not expect to own it.
		/// </summary>
		public override AL4.Ref_obj	M_(long X_I) { return C_Scan_cat.St_info_file_dir.NoneObj_St_info_file_dir.hard_link;}
		public override string		M_Name(long X_I) { return ""; }
		public override void		M_Stop_scanning()  {}
	}
	

	// }}}1
	
	// Standard component "methods_implementation" of class "C_Scan_cat" {{{1
	
	/// Class Methods_C_Scan_cat 
	public class Methods_C_Scan_cat : AL4.Methods_AL4_object
	{
		/// <summary>
		/// Falls back to the None object when no owner is bound, so methods run against a
		/// do-nothing target instead of a null reference.
		/// </summary>
		public C_Scan_cat THIS { get { if(This_obj == null) { return C_Scan_cat.NoneObj_C_Scan_cat; } else { return (C_Scan_cat)This_obj; } } }

		public Methods_C_Scan_cat(C_Scan_cat obj_this) { This_obj = obj_this; }
		public Methods_C_Scan_cat() { }

		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			
    		// -1 marks "no scan open"; M_Scan opens a new scan whenever the handle is negative.
    		// New() sets it to 0 and this step replaces that.
    		THIS.hard_link.Obj.write.F_Handle = -1;
		}
		
		///------------------------------------------------------------------------ 
		///destructor.
		///  
		public override void DESTRUCT()
		{
			// The handle is released first, and the finally block still drops the catalogue and
			// clears all lists if the release throws.
			try
			{
		    	C_NATIVE_Scan_cat.M_Release_scan_handle(THIS.hard_link.Obj.F_Handle);
		    
		    	THIS.hard_link.Obj.write.F_Handle = -1;
		    
			}
			finally
			{
		    	// The catalogue goes back to the shared None list, so the next M_Scan after reuse
		    	// builds a fresh one.
		    	AL4.AL4_object.Object_assign_hard(ref THIS.F_Cat, /*C_List_str*/ C_List_str.NoneObj_C_List_str);
		    	THIS.F_Det.Clear();
		    	THIS.F_free_det.Clear();
		    	THIS.F_Added.Clear();
		    	THIS.F_Deleted.Clear();
		    	THIS.F_Modified.Clear();
		    	
		    	base.DESTRUCT();
			}
		}

		// Method "M_Scan"
		// - Scan current directory, which is stored in F_Path.
		// - Only one directory level is scaned.

		// Command: "M_Scan" has properties: CMP_virtual - functionalities: if_on

		/// virtual; - can be overridden by descendant objects, plug-ins, plug-outs.
		public virtual void M_Scan() 
		{
		    // Runs one batch of an incremental scan of F_Path, one level deep. Each call reads at
		    // most F_Items_max chunks or stops after about F_Time_max ms. F_Finished tells whether
		    // the pass is complete. F_Added and F_Modified hold only this call's changes.
		    // F_Deleted gathers removals over a whole pass.
		    AL4.Ref_obj	Default_file = C_File_path.St_file_detail.New();
		    AL4.DynAStr	Buffer = new AL4.DynAStr();
		    AL4.DynAObjHard Buffer_info = new AL4.DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
		    string		item2 = "";

		    long		i = 0, max = 0;
		    AL4.Ref_obj	file_detail = C_File_path.St_file_detail.New();
		    bool		force_reading	= false;

		    AL4.Ref_obj	start = C_Date_time.St_date_time.New();
		    long		j = 0;
		    string		item = "";
		    long		tmp = 0;
		    long		tmp2 = 0;
		    AL4.Ref_obj T_1 = C_File_path.St_file_detail.New();
		    AL4.Ref_obj T_2 = C_Date_time.St_date_time.New();
		    try
		    {
		    	// Added and modified lists cover only this call. F_Deleted is cleared only when a
		    	// new pass opens, because removals are known only at the end of a pass.
		    	THIS.hard_link.Obj.F_Added.Clear();
		    	THIS.hard_link.Obj.F_Modified.Clear();
		    
		    	// On first use a catalogue is created and detail slot 0 is filled with an empty
		    	// record. Slot 0 is never handed out to an entry, so a tag of 0 in the catalogue
		    	// means "no detail slot yet".
		    	if(AL4.AL4_system.Is_none(THIS.hard_link.Obj.F_Cat) == true)
		    	{
		        	AL4.AL4_object.Object_assign_hard(ref ((C_Scan_cat)THIS.hard_link.Obj.write).F_Cat, /*C_List_str*/ C_List_str.New().Obj);

		        	// Insert ".."
		        	AL4.AL4_object.Object_assign_hard(ref Default_file, /*C_File_path.St_file_detail*/ C_File_path.St_file_detail.New().Obj); //ISR_ignore
		        	THIS.hard_link.Obj.write.F_Det.Add(((AL4.Structure_any)Default_file.Obj).Clone()); //ISR_ignore
		    	}
		    
		    
		    	// Buffers must be empty before opening, because M_Create_scan_cat fills them with
		    	// the first batch.
		    	Buffer.Delete_range(0, int.MaxValue);
		    	Buffer_info.Delete_range_struc(0, int.MaxValue);
		    
		    	// A negative handle means the previous pass ended or none began, so a new pass
		    	// starts here.
		    	if(THIS.hard_link.Obj.F_Handle < 0) // Open scan
		    	{
		        	THIS.hard_link.Obj.write.F_Handle = /*C_NATIVE_Scan_cat*/ C_NATIVE_Scan_cat.M_Create_scan_cat(THIS.hard_link.Obj.F_Path, Buffer, Buffer_info);
		        
		        	// Opening failed, for example when the folder cannot be read. Every catalogued
		        	// name is reported as deleted, with duplicates skipped, the catalogue is
		        	// emptied, and the pass counts as finished.
		        	if(THIS.hard_link.Obj.F_Handle < 0)
		        	{
		            	// F_Deleted is not cleared on this path, so names from an earlier
		            	// unfinished pass stay and are not added twice.
		            	for(i = 0, max = ((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Strings.Count; i < max; ++i)
		            	{
		                	item2 = ((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Strings.get_str((int)(i));

		                	if(THIS.hard_link.Obj.F_Deleted.IndexOf(item2) < 0)
		                	{
		                    	THIS.hard_link.Obj.write.F_Deleted.Add(item2); //ISR_ignore
		                	}
		            	}

		            	((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).Do.M_Clear();
		            	THIS.hard_link.Obj.write.F_Finished = true;
		            	
		            	return;
		        	}
		        	
		        	// Skip_parent_forward
		        	for(i = 1, max = THIS.hard_link.Obj.F_Det.Count - 1; i <= max; ++i)
		        	{
		            	AL4.AL4_object.Object_assign_hard(ref file_detail, ((AL4.Structure_any)THIS.hard_link.Obj.F_Det.get_obj((int)(i)).Obj).Clone().Obj); //ISR_ignore
		            	file_detail.Ref_dec_hard();

		            	((C_File_path.St_file_detail)file_detail.Obj.write).f_Attrib = ((C_File_path.St_file_detail)file_detail.Obj).f_Attrib | 64L; //ISR_ignore
		            	THIS.hard_link.Obj.write.F_Det.set_obj((int)(i), ((AL4.Structure_any)((AL4.Structure_any)file_detail.Obj).Clone().Obj).Clone()); //ISR_ignore
		        	}
		        	
		        	// Removals from the previous pass have been reported, so a new pass starts
		        	// with an empty list.
		        	THIS.hard_link.Obj.F_Deleted.Clear();
		        	// The open call already filled Buffer with the first batch, so the first loop
		        	// round uses it without reading again.
		        	force_reading = true;
		    	}

		    	AL4.AL4_object.Object_assign_hard(ref start, /*C_Date_time*/ C_Date_time.M_Now().Obj);
		    	start.Ref_dec_hard();
		    
		    	// get next directory content
		    	for(j = 0; j < THIS.hard_link.Obj.F_Items_max; ++j)
		    	{
		        	if(force_reading != true)
		        	{
		            	Buffer.Clear();
		            	Buffer_info.Clear();

		            	// Reads the next batch into the cleared buffers; the returned flag says
		            	// whether the folder is exhausted.
		            	THIS.hard_link.Obj.write.F_Finished = /*C_NATIVE_Scan_cat*/ C_NATIVE_Scan_cat.M_Scan_cat(THIS.hard_link.Obj.F_Handle, Buffer, Buffer_info);
		        	}
		        	else
		        	{
		            	force_reading = false;
		            	// For the batch from the open call, an empty buffer means the folder had
		            	// no entries at all.
		            	THIS.hard_link.Obj.write.F_Finished = (Buffer.Count == 0);
		        	}
		        	
		        	for(i = 0, max = Buffer.Count; i < max; i= i + 1)
		        	{
		            	item = Buffer.get_str((int)(i));

		            	string[] T_4 = new string[2];
		            	T_4[0] = "..";
		            	T_4[1] = ".";
		            	// "." and ".." are never catalogued, with or without a trailing path
		            	// separator. The parent entry is the fixed record in slot 0.
		            	if( AL4.AL4_system.ArrayContains(T_4, /*C_String_functions*/ C_String_functions.M_Remove_ending(item, /*C_String_functions*/ C_String_functions.M_Path_sep())) != true)
		            	{
		                	// M_Add_uniq returns the catalogue index of the name, whether it was
		                	// just inserted or was already there.
		                	tmp = ((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).Do.M_Add_uniq(item); //ISR_ignore

		                	// A tag of 0 means the name has no detail slot yet, so it is new in
		                	// this pass. Slot 0 is reserved, so real tags are never 0.
		                	if(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp)) == 0)
		                	{
		                    	THIS.hard_link.Obj.write.F_Added.Add(item); //ISR_ignore

		                    	// Reuses a freed slot if one exists, otherwise appends one, so
		                    	// slots of deleted names are refilled before F_Det grows.
		                    	tmp2 = THIS.Do.M_get_free_det();
		                    	((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).Do.M_Set_tag(tmp, tmp2);
		                    	THIS.hard_link.Obj.write.F_Det.set_obj((int)(tmp2), ((AL4.Structure_any)((AL4.Structure_any)Buffer_info.get_obj((int)(i)).Obj).Clone().Obj).Clone());
		                    	THIS.hard_link.Obj.write.F_Changed = true;
		                	}
		                	else
		                	{
		                    	AL4.Ref_obj file_detail1 = C_File_path.St_file_detail.New();
		                    	AL4.Ref_obj file_detail2 = C_File_path.St_file_detail.New();
		                    	long attr = 0;
		                    	try
		                    	{
		                    		AL4.AL4_object.Object_assign_hard(ref file_detail1, ((AL4.Structure_any)THIS.hard_link.Obj.F_Det.get_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp)))).Obj).Clone().Obj); //ISR_ignore
		                    		file_detail1.Ref_dec_hard();
		                    	
		                    		AL4.AL4_object.Object_assign_hard(ref file_detail2, ((AL4.Structure_any)Buffer_info.get_obj((int)(i)).Obj).Clone().Obj); //ISR_ignore
		                    		file_detail2.Ref_dec_hard();

		                    		// Flags 64 and 8 are masked out (~72) so that the seen-mark,
		                    		// and flag 8, never make an entry count as modified. Size and
		                    		// time are compared with M_Near, not exact equality.
		                    		if( ((((C_File_path.St_file_detail)file_detail1.Obj).f_Attrib & (~72L)) != (((C_File_path.St_file_detail)file_detail2.Obj).f_Attrib & (~72L))) ||
		                        		(C_Mathematics.M_Near(((C_File_path.St_file_detail)file_detail1.Obj).f_Size, ((C_File_path.St_file_detail)file_detail2.Obj).f_Size) != true) ||
		                        		(C_Mathematics.M_Near(((C_File_path.St_file_detail)file_detail2.Obj).f_Modified, ((C_File_path.St_file_detail)file_detail1.Obj).f_Modified) != true))
		                    		{
		                        		THIS.hard_link.Obj.write.F_Modified.Add(item); //ISR_ignore

		                        		// Keeps the old seen-mark on the new record; the step
		                        		// after the finally block then clears it.
		                        		attr = ((C_File_path.St_file_detail)THIS.hard_link.Obj.F_Det.get_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp)))).Obj).f_Attrib & 64L;

		                        		((C_File_path.St_file_detail)file_detail2.Obj.write).f_Attrib = ((C_File_path.St_file_detail)file_detail2.Obj).f_Attrib & (~64L) | attr;
		                        		THIS.hard_link.Obj.write.F_Det.set_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp))), ((AL4.Structure_any)((AL4.Structure_any)file_detail2.Obj).Clone().Obj).Clone());
		                        		THIS.hard_link.Obj.write.F_Changed = true;
		                    		}
		                    	}
		                    	finally
		                    	{
		                    		file_detail1.Discard_struct();
		                    		file_detail2.Discard_struct();
		                    	}
		                    	
		                    	
		                    	// Whether or not it changed, an entry met in this pass loses flag
		                    	// 64, so the final sweep keeps it.
		                    	AL4.AL4_object.Object_assign_hard(ref T_1, ((AL4.Structure_any)THIS.hard_link.Obj.F_Det.get_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp)))).Obj).Clone().Obj); //ISR_ignore
		                    	T_1.Ref_dec_hard();
		                    	((C_File_path.St_file_detail)T_1.Obj.write).f_Attrib = ((C_File_path.St_file_detail)T_1.Obj).f_Attrib & (~64L); //ISR_ignore
		                    	THIS.hard_link.Obj.write.F_Det.set_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp))) , ((AL4.Structure_any)((AL4.Structure_any)T_1.Obj).Clone().Obj).Clone());
		                	}
		            	}
		        	}
		        	
		        	AL4.AL4_object.Object_assign_hard(ref T_2, /*C_Date_time*/ C_Date_time.M_Now().Obj);
		        	T_2.Ref_dec_hard();

		        	// The time limit is checked only on rounds where j has none of the bits in
		        	// 0x32 (decimal 50: 2, 16, 32). For example j = 0, 1, 4, 5, 8 are checked and
		        	// j = 2, 3, 6, 7 are not. A F_Time_max of 0 or less turns the time limit off,
		        	// leaving only F_Items_max and the end of the folder.
		        	if(THIS.hard_link.Obj.F_Finished || (((j & 0x32) == 0) && (0 < THIS.hard_link.Obj.F_Time_max) && (THIS.hard_link.Obj.F_Time_max < (double)(/*C_Date_time*/ C_Date_time.M_Milliseconds_diff(T_2, start)))))
		        	{
		            	break;
		        	}
		    	}

		    	// Pass complete. The handle is marked closed so the next call opens a new pass.
		    	// Every entry still flagged 64 was not seen and is removed.
		    	if(THIS.hard_link.Obj.F_Finished)
		    	{
		        	THIS.hard_link.Obj.write.F_Handle = -1;
		        	tmp = ((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).Do.M_Count() - 1;

		        	// Runs from the last catalogue index down, so M_Delete only shifts entries
		        	// that have already been checked.
		        	for(j = tmp, max = -1; j > max; --j)
		        	{
		            	if((((C_File_path.St_file_detail)THIS.hard_link.Obj.F_Det.get_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(j)))).Obj).f_Attrib & 64L) != 0)
		            	{
		                	THIS.hard_link.Obj.write.F_Deleted.Add(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Strings.get_str((int)(j))); //ISR_ignore
		                	// The freed detail slot goes onto the free stack for M_get_free_det.
		                	// The record itself stays in F_Det until it is overwritten.
		                	THIS.hard_link.Obj.write.F_free_det.Add(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(j))); //ISR_ignore

		                	((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).Do.M_Delete(j); //ISR_ignore
		                	THIS.hard_link.Obj.write.F_Changed = true;
		            	}
		        	}
		    	}
		    }
		    catch(OutOfMemoryException bounds_check)
		    {
		    	// Out-of-memory is reported and swallowed at the outer level. It is rethrown only
		    	// when Recursion_counter is above 1, so a nested call passes it to its caller.
		    	AL4.AL4_system.Any_exception(bounds_check);
		    	if(AL4.AL4_system.Recursion_counter > 1)
		    	{
		    		throw;
		    	}
		    }
		    finally
		    {
		    	// Scratch records are discarded and buffers emptied on every exit, including the
		    	// early return after a failed open.
		    	Default_file.Discard_struct();
		    	Buffer.Clear();
		    	Buffer_info.Clear();
		    	file_detail.Discard_struct();
		    	start.Discard_struct();
		    	T_1.Discard_struct();
		    	T_2.Discard_struct();
		    }
		    return;

		}

		// Method "M_get_free_det"
		// 

		// Command: "M_get_free_det" has properties: CMP_virtual - functionalities: if_on

		/// virtual; - can be overridden by descendant objects, plug-ins, plug-outs.
		public virtual long M_get_free_det() 
		{
		    // Returns a detail slot index for a new catalogue entry. It takes the most recently
		    // freed slot first (last in, first out), otherwise it appends an empty record and
		    // returns its index, which equals the old F_Det.Count.
		    long		result = 0;
		    AL4.Ref_obj	tmp		= C_File_path.St_file_detail.New();

		    try
		    {
		    	if(THIS.hard_link.Obj.F_free_det.Count > 0)
		    	{
		        	result = THIS.hard_link.Obj.F_free_det.get_int(THIS.hard_link.Obj.F_free_det.Count - 1);
		        	THIS.hard_link.Obj.F_free_det.Delete(THIS.hard_link.Obj.F_free_det.Count - 1);
		    	
		        	return result;
		    	}
		    
		    	result = THIS.hard_link.Obj.F_Det.Count;
		    	AL4.AL4_object.Object_assign_hard(ref tmp, /*C_File_path.St_file_detail*/ C_File_path.St_file_detail.New().Obj); //ISR_ignore
		    	THIS.hard_link.Obj.write.F_Det.Add(((AL4.Structure_any)tmp.Obj).Clone()); //ISR_ignore
		    
		    	return result;

		    }
		    catch(OutOfMemoryException bounds_check)
		    {
		    	AL4.AL4_system.Any_exception(bounds_check);
		    	if(AL4.AL4_system.Recursion_counter > 1)
		    	{
		    		throw;
		    	}
		    
		    	// Returns 0, the reserved slot, after a swallowed out-of-memory error, so the
		    	// caller then writes into slot 0.
		    	return 0;
		    }
		    finally
		    {
		    	tmp.Discard_struct();
		    }
		}

		// Method "M_"
		// - Returns the file or directory information for the index X_I.

		// Command: "M_" has properties: CMP_virtual - functionalities: if_on

		/// virtual; - can be overridden by descendant objects, plug-ins, plug-outs.
		public virtual AL4.Ref_obj M_(long X_I) 
		{
		    // X_I is a catalogue index, not a detail slot. The catalogue tag at X_I gives the slot
		    // in F_Det. The result is a new record owned by the caller.
		    AL4.Ref_obj	Result = C_Scan_cat.St_info_file_dir.New();

		    long		tmp		= 0;
		    AL4.Ref_obj	data	= C_File_path.St_file_detail.New();

		    try
		    {
		    	tmp	= X_I;
		    
		    	AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)THIS.hard_link.Obj.F_Det.get_obj((int)(((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Tags.get_int((int)(tmp)))).Obj).Clone().Obj); //ISR_ignore
		    	data.Ref_dec_hard();
		    
		    	AL4.AL4_object.Object_assign_hard(ref Result, C_Scan_cat.St_info_file_dir.New().Obj); //ISR_ignore
		    
		    	((C_Scan_cat.St_info_file_dir)Result.Obj.write).f_Name = ((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Strings.get_str((int)(tmp)); //ISR_ignore
		    	((C_Scan_cat.St_info_file_dir)Result.Obj.write).f_Attr = ((C_File_path.St_file_detail)data.Obj).f_Attrib;
		    	((C_Scan_cat.St_info_file_dir)Result.Obj.write).f_Size = ((C_File_path.St_file_detail)data.Obj).f_Size;
		    	// The stored modification time is a number; M_Date_time turns it into a date-time
		    	// record for the result.
		    	AL4.AL4_object.Object_assign_hard(ref  ((C_Scan_cat.St_info_file_dir)Result.Obj.write).f_Modified, /*C_Date_time*/ C_Date_time.M_Date_time(((C_File_path.St_file_detail)data.Obj).f_Modified).Obj); //ISR_ignore
		    	((C_Scan_cat.St_info_file_dir)Result.Obj).f_Modified.Ref_dec_hard();
		    
		    	return Result;

		    }
		    finally
		    {
		    	data.Discard_struct();
		    }
		}

		// Method "M_Name"
		// - Returns the file or directory name for the index X_I.

		// Command: "M_Name" has properties: CMP_virtual - functionalities: if_on

		/// virtual; - can be overridden by descendant objects, plug-ins, plug-outs.
		public virtual string M_Name(long X_I) 
		{
		    // X_I is a catalogue index; no range check is made here.
		    string	Result	= "";
		    long	tmp		= 0;
		    tmp	= X_I;

		    Result = ((C_List_str)THIS.hard_link.Obj.F_Cat.Obj).F_Strings.get_str((int)(tmp));
		    
		    return Result;
		}

		// Method "M_Stop_scanning"
		// Cancel scanning.

		// Command: "M_Stop_scanning" has properties: CMP_virtual - functionalities: if_on

		/// virtual; - can be overridden by descendant objects, plug-ins, plug-outs.
		public virtual void M_Stop_scanning() 
		{		
		    // F_Disabled is set before the native handle is released. F_Handle is then marked
		    // closed, so no pass counts as open.
		    THIS.hard_link.Obj.write.F_Disabled = true;
		    C_NATIVE_Scan_cat.M_Release_scan_handle(THIS.hard_link.Obj.F_Handle);
		    THIS.hard_link.Obj.write.F_Handle = -1;
		}

	}
	// }}}1
	
	// Standard component "variables_expansion_0" of class "C_Scan_cat" {{{1
	
	public partial class C_Scan_cat
	{
		public static int First_localize_item_C_Scan_cat = 0;
		/// Reference to NoneObj of C_Scan_cat.
		public static C_Scan_cat NoneObj_C_Scan_cat;
		
		/// Reference to dummy object, write all instructs to this object. Used for Noneobject.
		public static C_Scan_cat DummyObj_C_Scan_cat; // Dummy	 

		/// <summary>
		/// Catalogue of names. Each name's tag is its slot index in F_Det.
		/// </summary>
		public AL4.Ref_obj		F_Cat;
		/// <summary>
		/// Detail records indexed by slot. Slot 0 is the reserved parent record.
		/// </summary>
		public AL4.DynAObjHard	F_Det;
		/// <summary>
		/// Stack of F_Det slots freed by removed entries, reused before F_Det grows.
		/// </summary>
		public AL4.DynAInt		F_free_det;
		public long				F_Items_max;
		public double			F_Time_max;
		/// <summary>
		/// Native scan handle. A negative value means no pass is open.
		/// </summary>
		public long				F_Handle;
		public bool				F_Changed;
		public AL4.DynAStr		F_Added ;
		public AL4.DynAStr		F_Deleted ;
		public AL4.DynAStr		F_Modified ;
		public bool				F_Finished;
		public bool				F_Disabled;

		/// <summary>
		/// The order of names in RTTI_object_field_name must match the index checks in the
		/// RTTI_object_info_field and RTTI_object_get/set methods below.
		/// </summary>
		public static AL4.FixAStr	DATA = new AL4.FixAStr(new string[] { "" });

		/// Type identification number of own class. [Type number]
		public override int RTTI_object_type() { return 109; }

		/// Get number of introspection fields.
		public override int RTTI_object_field_count() { return 14; }

		/// Get its name of field index.
		public override string RTTI_object_field_name( /*AL4.Argument:*/ int /*index*/ index ) //[Array index]
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { return "Cat"; }
		    if(_i == 1) { return "Det"; }
		    if(_i == 2) { return "free_det"; }
		    if(_i == 3) { return "Path"; }
		    if(_i == 4) { return "Items_max"; }
		    if(_i == 5) { return "Time_max"; }
		    if(_i == 6) { return "Handle"; }
		    if(_i == 7) { return "Changed"; }
		    if(_i == 8) { return "Added"; }
		    if(_i == 9) { return "Deleted"; }
		    if(_i == 10) { return "Modified"; }
		    if(_i == 11) { return "Finished"; }
		    if(_i == 12) { return "Disabled"; }
		    if(_i == 13) { return "DATA"; }
		    return "";
		}

		/// About field.
		public override int RTTI_object_info_field( /*AL4.Argument:*/ int /*index*/ index, /*AL4.Argument:*/ int /*What*/ What)
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { if(What == 0) { return 107; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 1) { if(What == 0) { return 266; } if(What == 1) { return 1; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return F_Det.Count; } } //[Array index]
		    if(_i == 2) { if(What == 0) { return 3; } if(What == 1) { return 1; } if(What == 2) { return 0; } if(What == 3) { return 0; } if(What == 4) { return F_free_det.Count; } } //[Array index]
		    if(_i == 3) { if(What == 0) { return 5; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 4) { if(What == 0) { return 3; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 5) { if(What == 0) { return 4; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 6) { if(What == 0) { return 3; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 7) { if(What == 0) { return 179; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 8) { if(What == 0) { return 5; } if(What == 1) { return 1; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return F_Added.Count; } } //[Array index]
		    if(_i == 9) { if(What == 0) { return 5; } if(What == 1) { return 1; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return F_Deleted.Count; } } //[Array index]
		    if(_i == 10) { if(What == 0) { return 5; } if(What == 1) { return 1; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return F_Modified.Count; } } //[Array index]
		    if(_i == 11) { if(What == 0) { return 179; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 12) { if(What == 0) { return 179; } if(What == 1) { return 0; } if(What == 2) { return 0; } if(What == 3) { return 1; } if(What == 4) { return 0; } } //[Array index]
		    if(_i == 13) { if(What == 0) { return 5; } if(What == 1) { return 1; } if(What == 2) { return 1; } if(What == 3) { return 1; } if(What == 4) { return DATA.Count; } } //[Array index]
		    return 0;
		}

		/// Get string.
		public override string RTTI_object_get_string( /*AL4.Argument:*/ int /*index*/ index, /*int*/ int Index_in_array ) //[Array index]
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { return ""; } //[Array index]
		    if(_i == 1) { return ""; } //[Array index]
		    if(_i == 2) { return ""; } //[Array index] //[Array index]
		    if(_i == 3) { return F_Path; } //[Array index] //[Array index]
		    if(_i == 4) { return ""; } //[Array index] //[Array index]
		    if(_i == 5) { return ""; } //[Array index] //[Array index]
		    if(_i == 6) { return ""; } //[Array index] //[Array index]
		    if(_i == 7) { return ""; } //[Array index] //[Array index]
		    if(_i == 8) { return ""; } //[Array index]
		    if(_i == 9) { return ""; } //[Array index]
		    if(_i == 10) { return ""; } //[Array index]
		    if(_i == 11) { return ""; } //[Array index]
		    if(_i == 12) { return ""; } //[Array index]
		    if(_i == 13) { return ""; } //[Array index]
		    return "";
		}

		/// Set bool.
		public override bool RTTI_object_set_bool( /*AL4.Argument:*/ int /*index*/ index, /*bool*/ bool Value, /*int*/ int Index_in_array ) //[Array index]
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { return false; } //[Array index]
		    if(_i == 1) { return false; } //[Array index]
		    if(_i == 2) { return false; } //[Array index]
		    if(_i == 3) { return false; } //[Array index]
		    if(_i == 4) { return false; } //[Array index]
		    if(_i == 5) { return false; } //[Array index]
		    if(_i == 6) { return false; } //[Array index]
		    if(_i == 7) { F_Changed = Value; return true; } //[Array index]
		    if(_i == 8) { return false; } //[Array index]
		    if(_i == 9) { return false; } //[Array index]
		    if(_i == 10) { return false; } //[Array index]
		    if(_i == 11) { F_Finished = Value; return true; } //[Array index]
		    if(_i == 12) { F_Disabled = Value; return true; } //[Array index]
		    if(_i == 13) { return false; } //[Array index]
		    return false;
		}

		/// Set int.
		public override bool RTTI_object_set_int( /*AL4.Argument:*/ int /*index*/ index, /*long*/ long Value, /*int*/ int Index_in_array ) //[Array index]
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { return false; } //[Array index]
		    if(_i == 1) { return false; } //[Array index]
		    if(_i == 2) { return false; } //[Array index]
		    if(_i == 3) { return false; } //[Array index] //[Array index]
		    if(_i == 4) { F_Items_max = Value; return true; } //[Array index]
		    if(_i == 5) { return false; } //[Array index]
		    if(_i == 6) { F_Handle = Value; return true; } //[Array index]
		    if(_i == 7) { return false; } //[Array index]
		    if(_i == 8) { return false; } //[Array index]
		    if(_i == 9) { return false; } //[Array index]
		    if(_i == 10) { return false; } //[Array index]
		    if(_i == 11) { return false; } //[Array index]
		    if(_i == 12) { return false; } //[Array index]
		    if(_i == 13) { return false; } //[Array index]
		    return false;
		}

		/// Set double.
		public override bool RTTI_object_set_real( /*AL4.Argument:*/ int /*index*/ index, /*double*/ double Value, /*int*/ int Index_in_array ) //[Array index]
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { return false; } //[Array index]
		    if(_i == 1) { return false; } //[Array index]
		    if(_i == 2) { return false; } //[Array index]
		    if(_i == 3) { return false; } //[Array index]
		    if(_i == 4) { return false; } //[Array index]
		    if(_i == 5) { F_Time_max = Value; return true; } //[Array index]
		    if(_i == 6) { return false; } //[Array index]
		    if(_i == 7) { return false; } //[Array index]
		    if(_i == 8) { return false; } //[Array index]
		    if(_i == 9) { return false; } //[Array index]
		    if(_i == 10) { return false; } //[Array index]
		    if(_i == 11) { return false; } //[Array index]
		    if(_i == 12) { return false; } //[Array index]
		    if(_i == 13) { return false; } //[Array index]
		    return false;
		}

		/// Set string.
		public override bool RTTI_object_set_string( /*AL4.Argument:*/ int /*index*/ index, /*string*/ string Value, /*int*/ int Index_in_array ) //[Array index]
		{
		    int _i = index; //[Array index]
		    if(_i == 0) { return false; } //[Array index]
		    if(_i == 1) { return false; } //[Array index]
		    if(_i == 2) { return false; } //[Array index]
		    if(_i == 3) { F_Path = Value; return true; } //[Array index] //[Array index]
		    if(_i == 4) { return false; } //[Array index]
		    if(_i == 5) { return false; } //[Array index]
		    if(_i == 6) { return false; } //[Array index]
		    if(_i == 7) { return false; } //[Array index]
		    if(_i == 8) { return false; } //[Array index]
		    if(_i == 9) { return false; } //[Array index]
		    if(_i == 10) { return false; } //[Array index]
		    if(_i == 11) { return false; } //[Array index]
		    if(_i == 12) { return false; } //[Array index]
		    if(_i == 13) { return false; } //[Array index]
		    return false;
		}

		// Standard CONSTRUCT: sets all simple fields.
		public static AL4.Ref_obj New()  
		{ 
			C_Scan_cat result = new C_Scan_cat();

			result.hard_link = new AL4.Ref_obj(result, 0); // hard link for owners.
			result.weak_link = new AL4.Ref_obj(result, 1); // weak link for writing field.
			// Write points at the object itself until the object is reassigned, so writes made
			// during field setup reach the real object.
			result.Write = result; // If write is accessed before reassignments are done. 
			result.Do.This_obj = result.weak_link.Obj;

			// Initialize all simple fields...
			Do_init_fields_simple(Result: result);

			// After fields have been initialized with temporary experssions, reassigning the objects works.
			Do_init_fields_not_simple(Result: result);

            return result.hard_link;
		}

		/// Initialize all simple fields.
		public static void Do_init_fields_simple( C_Scan_cat Result )
		{
			Result.F_Path = "";
			Result.F_Items_max = 350;
			Result.F_Time_max = 100;
			Result.F_Handle = 0;
			Result.F_Changed = false;
			Result.F_Finished = false;
			Result.F_Disabled = false;
		}

		/// Initialize all not simple fields.
		public static void Do_init_fields_not_simple( C_Scan_cat Result )
		{
			Result.F_Cat = /*C_List_str*/ C_List_str.NoneObj_C_List_str.hard_link;
			Result.F_Det = new AL4.DynAObjHard(/*C_File_path.St_file_detail*/ C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
			Result.F_free_det = new AL4.DynAInt();
			Result.F_Added = new AL4.DynAStr();
			Result.F_Deleted = new AL4.DynAStr();
			Result.F_Modified = new AL4.DynAStr();
		}

		/// Standard New operator without constructor.
		public static AL4.Ref_obj New_nofields() 
		{ 
			C_Scan_cat result = new C_Scan_cat();
			// A count of 2 keeps the extra hard reference alive, so the object is not copied
			// before its first reassignment.
			result.hard_link = new AL4.Ref_obj(result, 2); // extra hard link to avoid copy construction until reassignment.
			result.weak_link = new AL4.Ref_obj(result, 1); // weak link
			result.Write = result;
			result.Do.This_obj = result.weak_link.Obj;

		    return result.hard_link;
		}

		/// Extended New operator that also makes ownership assigment.
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
		{ 
			AL4.Ref_obj Result = C_Scan_cat.New(); // known instantiation type
			Result.Obj.Owned_by(owner);
			return Result; 
		}

		/// Class initializer to create Noneobject and Dummyobject.
		public static void init_class_C_Scan_cat()
		{
			NoneObj_C_Scan_cat = (C_Scan_cat)New_nofields().Obj; /* Clears NoneObject reference simple fields.*/
			// Count -1 locks the None object so reference counting never frees or copies it.
			NoneObj_C_Scan_cat.hard_link.Count = -1; // Lock none object for faster performance.
			NoneObj_C_Scan_cat.Is_NONE_object = true; // it's a Noneobject.
			
			AL4.Ref_obj Dummy = C_Scan_cat.New_nofields(); // Static dummy object, possible writing of fields do not have any connection to none object.
			DummyObj_C_Scan_cat = (C_Scan_cat)Dummy.Obj;
			
			// Writes aimed at the None object go to the dummy instead, so the shared None object
			// keeps its empty state.
			NoneObj_C_Scan_cat.write = DummyObj_C_Scan_cat; // Avoid messing up with NoneObject
			
			NoneObj_C_Scan_cat.DO = new Noneclass_C_Scan_cat(NoneObj_C_Scan_cat); // No object does not allow any methods to do anything.
			DummyObj_C_Scan_cat.DO = new Noneclass_C_Scan_cat(DummyObj_C_Scan_cat);
		}

		/// Overridable non NONE function for fail-safes based on dynamic type.
		public override AL4.AL4_object NONE_base_obj() { return null; } // overridden if not NoneObject.

		/// Base object field.
		public override AL4.Ref_obj NONE_obj_instance() { return /*C_Scan_cat*/ C_Scan_cat.NoneObj_C_Scan_cat.hard_link; } // overridden if not NoneObject.
		
		public /*hide*/ Methods_C_Scan_cat Do
		{
		    get { return (Methods_C_Scan_cat)DO; }
		}
	}
	// }}}1
	
	// Standard component "variables_expantion_2" of class "C_Scan_cat" {{{1
	//! Instrospection class of C_Scan_cat.St_info_file_dir
	
	public partial class C_Scan_cat
    {
		public class St_info_file_dir : /*class*/ AL4.Structure_any
		{

			public string		f_Name;				/// Visible name.
			public long			f_Attr;             /// Attributes.
			public double		f_Size;             /// Size.
			public AL4.Ref_obj	f_Modified;         /// Modified. //C_Date_time.St_date_time

			// Type instance definitions for structures.
			public static /*C_Scan_cat.*/St_info_file_dir NoneObj_St_info_file_dir;		// Noneobject.
			public static /*C_Scan_cat.*/St_info_file_dir DummyObj_St_info_file_dir;		// Dummyobject for writing instructions sink.
			
			/// Constructor.
			public St_info_file_dir() 
			{
				f_Name = "";
			}

			//  Cloning and factory methods.
			public override AL4.Ref_obj Clone()
			{
				St_info_file_dir Result = new St_info_file_dir();

				// Count 1 lets the clone be taken over by a hard owner.
				Result.hard_link = new AL4.Ref_obj(Result, 1); // allow clone within hard owner.
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;

				Result.f_Name = f_Name; //Cloning temporary reference type.
				Result.f_Attr = f_Attr; //Cloning value type.
				Result.f_Size = f_Size; //Cloning value type.
				// Deep copy: the clone gets its own date-time record, so changing it never changes
				// the source.
				Result.f_Modified = ((AL4.Structure_any)f_Modified.Obj).Clone(); //Cloning structure.

				return Result.hard_link;
			}

			/// Writeable instruction write sink.
			public new /*C_Scan_cat.*/St_info_file_dir Write { get { return (/*C_Scan_cat.*/St_info_file_dir)write; } set { write = value; } }

			/// Typed Factory method, similar to class properties but explicit "resultclassname"
			public static AL4.Ref_obj New() 
			{ 
				St_info_file_dir Result = new St_info_file_dir();
				Result.hard_link = new AL4.Ref_obj(Result, 1); // send to hard owner 
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result; // If write is accessed before reassignments are done. 

				// Initialize all simple fields...
				Do_init_fields_simple(Result: Result);

				// After fields have been initialized with temporary experssions, reassigning the objects works.
				Do_init_fields_not_simple(Result : Result);

                return Result.hard_link;
			}

			/// Initialize all simple fields.
			public static void Do_init_fields_simple( St_info_file_dir Result )
			{
				Result.f_Name = "";
				Result.f_Attr = 0;
				Result.f_Size = 0;
			}

			/// Initialize all non simple fields.
			public static void Do_init_fields_not_simple( St_info_file_dir Result )
			{
				Result.f_Modified = C_Date_time.St_date_time.New(); // Object
			}

			/// Factory operator without constructor.
			public static AL4.Ref_obj New_nofields() 
			{ 
				St_info_file_dir Result = new St_info_file_dir();
				Result.hard_link = new AL4.Ref_obj(Result, 1); // allow clone within hard owner.
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result; // If write is accessed before reassignments are done. 

				return Result.hard_link; 
			}
			/// Extended factory method, that assigns also owner.
			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
			{ 
				AL4.Ref_obj Result = St_info_file_dir.New(); // known instantiation type
				Result.Obj.Owned_by(owner);
				return Result;
			}

			/// Class initializer of "struct" Structure. 
			public static void init_class_St_info_file_dir()
			{
				NoneObj_St_info_file_dir = (St_info_file_dir)New_nofields().Obj; /* Clears NoneObject reference simple fields.*/
				// Count -1 locks the None record against reference counting.
				NoneObj_St_info_file_dir.hard_link.Count = -1; // Lock none object for faster performance.
				NoneObj_St_info_file_dir.Is_NONE_object = true; // it's a Noneobject.
				
			    AL4.Ref_obj	Dummy = St_info_file_dir.New_nofields(); // Static dummy object, possible writing of fields do not have any connection to none object.
			    DummyObj_St_info_file_dir = (St_info_file_dir)Dummy.Obj;
			    NoneObj_St_info_file_dir.write = DummyObj_St_info_file_dir; // Avoid messing up with NoneObject
			}
			
			/// Overridable non NONE function for fail-safes based on dynamic type.
			public override AL4.AL4_object NONE_base_obj() { return null; } // overridden if not NoneObject.

		    /// Base object field.
			public override AL4.Ref_obj NONE_obj_instance() { return /*Structure*/ St_info_file_dir.NoneObj_St_info_file_dir.hard_link; } // overridden if not NoneObject.
		}

    }
	// }}}1
}
