/*
 * Keeps journal state as a reflective AL4 object: a DynAObjHard array of St_journal_item records
 * (time, operation byte, source and destination strings) plus two path strings, with static
 * helpers that pick an unused numbered file name, fold bytes into a checksum and write a 32-bit
 * value to a C_Stream. The RTTI overrides expose the four fields by index 0 to 3, and only the two
 * strings can be set that way. init_class_St_journal_item must run before any call to New, because
 * New seeds the buffer with that type's none record.
 */
using System;
using AL4;
using EvviTor;

namespace EvviTor
{
public class C_Journal_writer : AL4.AL4_object
{
public static int First_localize_item_C_Journal_writer;
public static C_Journal_writer NoneObj_C_Journal_writer;

public static C_Journal_writer DummyObj_C_Journal_writer;

public static string[] Names_E_operation;

/// <summary>
/// Created in Do_init_fields_not_simple with the none St_journal_item as its default element;
/// objects made by New_nofields leave it null.
/// </summary>
public AL4.DynAObjHard F_Buffer;
public static AL4.FixAStr DATA;
public string F_Problem_logging = "";
public string F_log_path = "";


public override int RTTI_object_type () { return 27; }

public override int RTTI_object_field_count () { return 4; }

public override string RTTI_object_field_name ( int index )
{
	switch ( index ) {
		case 0 :
			return "Buffer";
		case 1 :
			return "Problem_logging";
		case 2 :
			return "log_path";
		case 3 :
			return "DATA";
			default :
			return "";
	} // switch
}

/// <summary>
/// What 4 gives the live element count for the two array fields (Buffer and DATA) and 0 for the
/// strings; unknown index or What values fall through to 0. Index 0 reads F_Buffer.Count, so it
/// needs the buffer that New supplies.
/// </summary>
public override int RTTI_object_info_field ( int index , int What )
{
	switch ( index ) {
		case 0 :
			switch ( What ) {
				case 0 :
					return 197;
				case 1 :
					return 1;
				case 2 :
					return 0;
				case 3 :
					return 1;
				case 4 :
					return F_Buffer.Count;
			}
			break;
		case 1 :
			switch ( What ) {
				case 0 :
					return 5;
				case 1 :
					return 0;
				case 2 :
					return 0;
				case 3 :
					return 1;
				case 4 :
					return 0;
			}
			break;
		case 2 :
			switch ( What ) {
				case 0 :
					return 5;
				case 1 :
					return 0;
				case 2 :
					return 0;
				case 3 :
					return 0;
				case 4 :
					return 0;
			}
			break;
		case 3 :
			switch ( What ) {
				case 0 :
					return 5;
				case 1 :
					return 1;
				case 2 :
					return 1;
				case 3 :
					return 1;
				case 4 :
					return DATA.Count;
			}
			break;
	} // switch
	return 0;
}

/// <summary>
/// Only indexes 1 and 2 map to stored values; the array fields and unknown indexes read as an empty
/// string.
/// </summary>
public override String RTTI_object_get_string ( int index , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return "";
			break;
		case 1 :
			return F_Problem_logging;
			break;
		case 2 :
			return F_log_path;
			break;
		case 3 :
			return "";
			break;
		default :
			return "";
			break;
	}
}

/// <summary>
/// This and the int and real setters below refuse every index and store nothing, so no field is
/// writable as bool, int or real.
/// </summary>
public override bool RTTI_object_set_bool ( int index , bool Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		case 1 :
			return false;
			break;
		case 2 :
			return false;
			break;
		case 3 :
			return false;
			break;
		default :
			return false;
			break;
	}
}

public override bool RTTI_object_set_int ( int index , long Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		case 1 :
			return false;
			break;
		case 2 :
			return false;
			break;
		case 3 :
			return false;
			break;
		default :
			return false;
			break;
	}
}

public override bool RTTI_object_set_real ( int index , double Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		case 1 :
			return false;
			break;
		case 2 :
			return false;
			break;
		case 3 :
			return false;
			break;
		default :
			return false;
			break;
	}
}

/// <summary>
/// Indexes 1 and 2 store the value and return true; every other index returns false.
/// </summary>
public override bool RTTI_object_set_string ( int index , String Value , int Index_in_array )
{
	switch ( index ) {
		case 0 :
			return false;
			break;
		case 1 :
			F_Problem_logging=Value;
			return true;
		case 2 :
			F_log_path=Value;
			return true;
		case 3 :
			return false;
			break;
	}
	return false;
}

/// <summary>
/// Typed view of the base write reference; New points it at the object itself, while init_class
/// redirects the none object's write to the dummy.
/// </summary>
public C_Journal_writer Write {
	get {
		return  (EvviTor.C_Journal_writer )(write ) ;
	}
	set {
		write=(value);
	}
}
/// <summary>
/// Makes the hard and weak links first, points Write back at the object, binds the method table to
/// the weak link's object, then initialises the strings and the buffer; callers hold the returned
/// hard link.
/// </summary>
public static AL4.Ref_obj New()
{
C_Journal_writer Result=new C_Journal_writer();
Result.hard_link=new AL4.Ref_obj ( Result , 0 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Journal_writer Result)
{
                    Result.F_Problem_logging="";
        Result.F_log_path="";
}

public static void Do_init_fields_not_simple(C_Journal_writer Result)
{
         Result.F_Buffer = new AL4.DynAObjHard (C_Journal_writer.St_journal_item.NoneObj_St_journal_item.hard_link);
}

/// <summary>
/// Same wiring as New but with a different hard-link argument and no field setup, so F_Buffer stays
/// null; used for the none and dummy objects.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
C_Journal_writer Result=new C_Journal_writer();
Result.Write = Result;
Result.hard_link=new AL4.Ref_obj ( Result , 2 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result=EvviTor.C_Journal_writer.New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// Marks the shared none object with a hard-link Count of -1 and Is_NONE_object, redirects its
/// write to a separate dummy so stores through it land there, and gives both the Noneclass method
/// table.
/// </summary>
public static void init_class_C_Journal_writer ()
{
NoneObj_C_Journal_writer = (EvviTor.C_Journal_writer)( New_nofields ().Obj );
NoneObj_C_Journal_writer.hard_link.Count=-1;
NoneObj_C_Journal_writer.Is_NONE_object = true;
DummyObj_C_Journal_writer = (EvviTor.C_Journal_writer)( New_nofields ().Obj );
NoneObj_C_Journal_writer.write = DummyObj_C_Journal_writer;
NoneObj_C_Journal_writer.DO = new EvviTor.Noneclass_C_Journal_writer (NoneObj_C_Journal_writer);
DummyObj_C_Journal_writer.DO = new EvviTor.Noneclass_C_Journal_writer (DummyObj_C_Journal_writer);
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_C_Journal_writer.hard_link; }

public EvviTor.Methods_C_Journal_writer Do { get { return  (EvviTor.Methods_C_Journal_writer )(DO ) ; } }

public C_Journal_writer ()
{
DO = new EvviTor.Methods_C_Journal_writer (this);
}


public static string M_find_unique_name ( string X_Path ) {
	string  X_Result = "" ;
	long xtempxvarxi = 0;
	long xtempxvar1xi = 1;
	long xtempxvar2xi = 2147483646;
	xtempxvar2xi =  ( 1 +  ( xtempxvar2xi ) ) ;
	for ( xtempxvarxi = ( xtempxvar1xi ) ; xtempxvarxi != ( xtempxvar2xi ) ;  ++xtempxvarxi ) {
		long X_I = ( long )(xtempxvarxi) ;
		X_Result= C_File_path.M_Change_ext ( X_Path , ( "."+ ( AL4_system.Str ( ( double )( X_I ) ) ) ) + C_File_path.M_Ext ( X_Path ) ) ;
		if ( ! ( C_File_path.M_Exists ( X_Result ) ) ) {
			return X_Result ;
		}
	} // for xtempxvarxi
	return X_Result ;
}
/// <summary>
/// Each byte first ORs the value shifted right by X_Bits-1 with the value shifted left by 1, then
/// XORs in the byte; bits pushed above X_Bits stay in the long. Example with bytes 1 and 2 and
/// X_Bits 8: 0 becomes 0^1 = 1, then (1&gt;&gt;7)|(1&lt;&lt;1) = 2 and 2^2 = 0, giving 0. An empty
/// array returns 0.
/// </summary>
public static long M_Calc_crc ( AL4.ArrayByte X_Data , long X_Bits ) {
	long  X_Result = 0 ;
	byte  X_B = 0 ;
	for ( int xtempxvar3xi = X_Data.Count , xtempxvar4xi = 0 ; xtempxvar4xi < xtempxvar3xi ;  ++xtempxvar4xi) {
		long X_I = ( long )(xtempxvar4xi) ;
		X_B= ( byte )( X_Data.get_byte ( ( int )( X_I ) ) ) ;
		X_Result= (  (  ( AL4_system.ShiftRight ( X_Result ,  ( int )(( X_Bits - ( 1 ) )) ) ) | ( X_Result <<  ( int )( 1 ) ) ) ^ ( X_B ) ) ;
	} // for X_I xtempxvar4xi
	return X_Result ;
}
/// <summary>
/// Writes four bytes lowest first: X_V, then X_V shifted right by 8, 16 and 24, each cast to byte
/// so only its low 8 bits survive; 0x01020304 goes out as 04 03 02 01, and bits above 31 are
/// dropped. X_Dest must wrap a C_Stream or the cast throws.
/// </summary>
public static void M_Write_int ( AL4.Ref_obj X_Dest , long X_V ) {
	( ( C_Stream ) X_Dest.Obj ). Do . M_Write_byte ( ( byte )( X_V ) ) ;
	( ( C_Stream ) X_Dest.Obj ). Do . M_Write_byte ( ( byte )( AL4_system.ShiftRight ( X_V , ( int )( 8 ) ) ) ) ;
	( ( C_Stream ) X_Dest.Obj ). Do . M_Write_byte ( ( byte )( AL4_system.ShiftRight ( X_V , ( int )( 16 ) ) ) ) ;
	( ( C_Stream ) X_Dest.Obj ). Do . M_Write_byte ( ( byte )( AL4_system.ShiftRight ( X_V , ( int )( 24 ) ) ) ) ;
}
public class St_journal_item : AL4.Structure_any
{
/// <summary>
/// Points at a C_Date_time.St_date_time made in Do_init_fields_not_simple; New_nofields leaves it
/// null.
/// </summary>
public AL4.Ref_obj f_Time;
public byte f_Operation;
public string f_Source;
public string f_Dest;

public static C_Journal_writer.St_journal_item NoneObj_St_journal_item;

public static C_Journal_writer.St_journal_item DummyObj_St_journal_item;


public St_journal_item ()
{
f_Source = "";
f_Dest = "";
}

/// <summary>
/// Clones f_Time through its own Clone so the copy does not share the time record, and assigns the
/// byte and strings directly. Needs f_Time set, which New provides and New_nofields does not.
/// </summary>
public override AL4.Ref_obj Clone () { 
	C_Journal_writer.St_journal_item Result1 = new EvviTor.C_Journal_writer.St_journal_item ();
	C_Journal_writer.St_journal_item Result = Result1;
	Result.hard_link=new AL4.Ref_obj ( Result , 1 ) ;
	Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
	Result.Write = Result;
	Result.f_Time=((AL4.Structure_any)(f_Time.Obj)).Clone();
	Result.f_Operation=( byte )(f_Operation);
	Result.f_Source=( String )(f_Source);
	Result.f_Dest=( String )(f_Dest);
	return Result.hard_link;
}

public C_Journal_writer.St_journal_item Write {
	get {
		return  (EvviTor.C_Journal_writer.St_journal_item )(write ) ;
	}
	set {
		write=(value);
	}
}
public static AL4.Ref_obj New()
{
C_Journal_writer.St_journal_item Result=new C_Journal_writer.St_journal_item();
Result.hard_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.Write = Result;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_Journal_writer.St_journal_item Result)
{
                    Result.f_Operation=( byte )(0);
        Result.f_Source="";
        Result.f_Dest="";
}

public static void Do_init_fields_not_simple(C_Journal_writer.St_journal_item Result)
{
         Result.f_Time = C_Date_time.St_date_time.New();
}

public static AL4.Ref_obj New_nofields()
{
C_Journal_writer.St_journal_item Result=new C_Journal_writer.St_journal_item();
Result.Write = Result;
Result.hard_link=new AL4.Ref_obj ( Result , 1 ) ;
Result.weak_link=new AL4.Ref_obj ( Result , 1 ) ;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result=EvviTor.C_Journal_writer.St_journal_item.New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// Unlike the outer class, installs no method table, only the none marker and the dummy write
/// target.
/// </summary>
public static void init_class_St_journal_item ()
{
NoneObj_St_journal_item = (EvviTor.C_Journal_writer.St_journal_item)( New_nofields ().Obj );
NoneObj_St_journal_item.hard_link.Count=-1;
NoneObj_St_journal_item.Is_NONE_object = true;
DummyObj_St_journal_item = (EvviTor.C_Journal_writer.St_journal_item)( New_nofields ().Obj );
NoneObj_St_journal_item.write = DummyObj_St_journal_item;
}

public override AL4.AL4_object NONE_base_obj () { return null; }
public override AL4.Ref_obj NONE_obj_instance () { return NoneObj_St_journal_item.hard_link; }

} // class St_journal_item

static C_Journal_writer ()
{
First_localize_item_C_Journal_writer = 0;
Names_E_operation = new String [] { "'COPY'" , "'MOVE'" , "'RENAME'" , "'DELETE'" , "'NEW_FILE'" , "'MAKE_DIR'" };
{
AL4.FixAStr StaticNonameVar0IVSPZHK = new AL4.FixAStr(new String [] { "" }); 
DATA = StaticNonameVar0IVSPZHK ; 
}
}

} // class C_Journal_writer

/// <summary>
/// Method table for the none and dummy writers: erasing and flushing do nothing, and the log path
/// reads as empty.
/// </summary>
public class Noneclass_C_Journal_writer : EvviTor.Methods_C_Journal_writer
{
public Noneclass_C_Journal_writer(EvviTor.C_Journal_writer obj_this) : base (obj_this) { }
public override void Erase () {}
public override String M_Path_to_log () { return ""; }
public override void M_Flush () {}
}

} // namespace
