//========================================================================

using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor {
//========================================================================

public class Methods_C_NATIVE_Console : Methods_AL4_object {

public C_NATIVE_Console THIS {
	get {
		// A null This_obj falls back to the shared none object, so callers get the none object
		// rather than null once class init has run.
		if (This_obj == null) {return C_NATIVE_Console.NoneObj_C_NATIVE_Console;}
		return ((C_NATIVE_Console)(This_obj));
	}
}

public Methods_C_NATIVE_Console(C_NATIVE_Console obj_this) {
	this.This_obj = obj_this;
}

public Methods_C_NATIVE_Console() {
}

public override void CONSTRUCT() {
	base.CONSTRUCT();
}

}

//========================================================================

public class C_NATIVE_Console : AL4_object {

// for RTTI
// define class C_NATIVE_console     native implementation     contains
// field DATA  type  Text  end
public static int First_localize_item_C_NATIVE_Console=0;
public static C_NATIVE_Console NoneObj_C_NATIVE_Console;
public static C_NATIVE_Console DummyObj_C_NATIVE_Console;
/// <summary>
/// Shared across all instances: one empty text entry, whose entry count is what the RTTI size query
/// reports.
/// </summary>
public static FixAStr DATA = new FixAStr(
	new string[] {""});

public override int RTTI_object_type () {return 140;}

// Field_index >= 0 - RTTI of the fields
public override int RTTI_object_field_count () {return 1;}
/// <summary>
/// Index 0 is the only field; any other index gives an empty name instead of an error.
/// </summary>
public override string RTTI_object_field_name (int index) {
	switch(index) {
	case 0: return "DATA";
	default: return "";
	}
}
const int RTTI_WHAT_TYPE        = 0; // RESULT = RTTI_TYPE_xx() const
const int RTTI_WHAT_INLINE      = 1; // RESULT =  0 - object is by pointer, else by value
const int RTTI_WHAT_HAS_INLINE  = 2; // RESULT =  0 - is not table of object by value, else is value 
const int RTTI_WHAT_ARRAY_COUNT = 3; // RESULT =  0 - not an a array, else is size of array
const int RTTI_WHAT_SIZE_BYTES  = 4; // SIZE_BYTES for arrays of values
/// <summary>
/// Only field 0 has info; any other index, or an unknown What code for field 0, gives 0.
/// </summary>
public override int RTTI_object_info_field (int index, int What) {
	switch(index) {
	case 0:
		switch (What) {
		case RTTI_WHAT_TYPE: return 5; // RTTI_TYPE_text
		case RTTI_WHAT_INLINE: return 1;
		case RTTI_WHAT_HAS_INLINE: return 1;
		case RTTI_WHAT_ARRAY_COUNT: return 1;
		// Reports DATA.Count, the number of entries in the shared table, which is 1 with the
		// single empty entry.
		case RTTI_WHAT_SIZE_BYTES: return DATA.Count; // SIZE_BYTES
		}
		break; // field index
	}
	
	return 0;
}

/// <summary>
/// DATA is not read out here: every index, valid or not, gives an empty string.
/// </summary>
public override String RTTI_object_get_string (int index,int Index_in_array) {
	switch(index) {
	case 0: // view value of "DATA" in string format
		return "";
	}
	return "";
}

/// <summary>
/// Field 0 accepts no bool value; every call gives false, so callers see the set as failed.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in bool format
	break; // field index
}
return false;
}

/// <summary>
/// No integer set is supported for any index; the result is always false.
/// </summary>
public override bool RTTI_object_set_int (int index, long Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in integer format
	break;
}
return false;
}

/// <summary>
/// No real set is supported for any index; the result is always false.
/// </summary>
public override bool RTTI_object_set_real (int index, double Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in real format
	break;
}
return false;
}

/// <summary>
/// No string set is supported, even for the text field DATA; the result is always false.
/// </summary>
public override bool RTTI_object_set_string (int index, String Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in string format
	break;
}
return false;
}

public C_NATIVE_Console Write {
	get {return (C_NATIVE_Console)(this.write);}
	set {this.write = value;}
}

/// <summary>
/// Normal factory. The hard link starts at count 0 and is the one returned; the weak link at 1
/// feeds the method object, so the methods side does not go through the returned hard link.
/// </summary>
public static Ref_obj New() {
	C_NATIVE_Console Result= new C_NATIVE_Console();
	Result.hard_link=new Ref_obj(Result,0);
	Result.weak_link=new Ref_obj(Result, 1);
	// A fresh object writes to itself; only the none object has Write redirected, in init_class.
	Result.Write = Result;
	// Set after both links exist, because it reads weak_link.Obj.
	Result.Do.This_obj = Result.weak_link.Obj;
	// Simple fields are initialized before non-simple ones; both are empty for this class.
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_NATIVE_Console Result) {
	}

public static void Do_init_fields_not_simple(C_NATIVE_Console Result) {
}

/// <summary>
/// Builds a bare instance without field initialization; used here only to make the none and dummy
/// placeholders.
/// </summary>
public static Ref_obj New_nofields() {
	C_NATIVE_Console Result= new C_NATIVE_Console();
	// Unlike New, the hard link starts at 2 and the field initializers are skipped; init_class
	// then lowers the none object's count to -1.
	Result.hard_link=new Ref_obj(Result, 2);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
}

/// <summary>
/// Creates through New and then attaches the new object to owner; the returned link is the same
/// hard link that New gives back.
/// </summary>
public static Ref_obj New_owned (Ref_obj owner) {
	Ref_obj Result=New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Must run before any THIS getter can meet a null This_obj, because that getter returns
/// NoneObj_C_NATIVE_Console, which is null until this method has run.
/// </summary>
public static void init_class_C_NATIVE_Console() {
NoneObj_C_NATIVE_Console = ((C_NATIVE_Console)(New_nofields().Obj));
// Marks the shared none object with a hard-link count of -1, a value no counted object reaches, so
// it is set apart from every counted instance.
NoneObj_C_NATIVE_Console.hard_link.Count = -1; 
NoneObj_C_NATIVE_Console.Is_NONE_object = true;
DummyObj_C_NATIVE_Console = ((C_NATIVE_Console)(New_nofields().Obj));
// The none object's Write points at a separate dummy, so writes made through the none object go to
// the dummy and leave the shared none object unchanged.
NoneObj_C_NATIVE_Console.write = DummyObj_C_NATIVE_Console;
// Both placeholders get a Noneclass handler whose Erase does nothing, so an erase call on them
// cannot tear down these shared statics.
NoneObj_C_NATIVE_Console.DO = new Noneclass_C_NATIVE_Console(NoneObj_C_NATIVE_Console);
DummyObj_C_NATIVE_Console.DO = new Noneclass_C_NATIVE_Console(DummyObj_C_NATIVE_Console);
}

/// <summary>
/// These classes have no NONE base object, so this gives null.
/// </summary>
public override AL4_object NONE_base_obj() {return null;}
/// <summary>
/// Hands out the shared none object's hard link, whose count init_class sets to -1.
/// </summary>
public override Ref_obj NONE_obj_instance() {return NoneObj_C_NATIVE_Console.hard_link;}

// methods --------------------------
public Methods_C_NATIVE_Console Do {
	get {return ((Methods_C_NATIVE_Console)(this.DO));}
}

/// <summary>
/// Every instance gets its own method object at construction; New later rebinds its This_obj to the
/// object the weak link holds.
/// </summary>
public C_NATIVE_Console() {
	DO = new Methods_C_NATIVE_Console(this);
}
}

//------------------------------------------------------------------------


public class Noneclass_C_NATIVE_Console : Methods_C_NATIVE_Console {

public Noneclass_C_NATIVE_Console(C_NATIVE_Console obj_this) : base(obj_this) {}

/// <summary>
/// Does nothing on purpose, so a placeholder can never be erased.
/// </summary>
public override void Erase() {
}
}

//========================================================================

public class Methods_C_NATIVE_Date_time : Methods_AL4_object {

public C_NATIVE_Date_time THIS {
	get {
		if (This_obj == null) {return C_NATIVE_Date_time.NoneObj_C_NATIVE_Date_time;}
		return ((C_NATIVE_Date_time)(This_obj));
	}
}

public Methods_C_NATIVE_Date_time(C_NATIVE_Date_time obj_this) {
	this.This_obj = obj_this;
}

public Methods_C_NATIVE_Date_time() {
}

public override void CONSTRUCT() {
	base.CONSTRUCT();
}

}

//========================================================================

public class C_NATIVE_Date_time : AL4_object {

// for RTTI
// define class C_NATIVE_Date_time     native implementation     contains
// field DATA  type  Text  end
public static int First_localize_item_C_NATIVE_Date_time=0;
public static C_NATIVE_Date_time NoneObj_C_NATIVE_Date_time;
public static C_NATIVE_Date_time DummyObj_C_NATIVE_Date_time;
public static FixAStr DATA = new FixAStr(
	new string[] {""});

public override int RTTI_object_type () {return 138;}

// Field_index >= 0 - RTTI of the fields
public override int RTTI_object_field_count () {return 1;}
public override string RTTI_object_field_name (int index) {
	switch(index) {
	case 0: return "DATA";
	default: return "";
	}
}
const int RTTI_WHAT_TYPE        = 0; // RESULT = RTTI_TYPE_xx() const
const int RTTI_WHAT_INLINE      = 1; // RESULT =  0 - object is by pointer, else by value
const int RTTI_WHAT_HAS_INLINE  = 2; // RESULT =  0 - is not table of object by value, else is value 
const int RTTI_WHAT_ARRAY_COUNT = 3; // RESULT =  0 - not an a array, else is size of array
const int RTTI_WHAT_SIZE_BYTES  = 4; // SIZE_BYTES for arrays of values
public override int RTTI_object_info_field (int index, int What) {
	switch(index) {
	case 0:
		switch (What) {
		case RTTI_WHAT_TYPE: return 5; // RTTI_TYPE_text
		case RTTI_WHAT_INLINE: return 1;
		case RTTI_WHAT_HAS_INLINE: return 1;
		case RTTI_WHAT_ARRAY_COUNT: return 1;
		case RTTI_WHAT_SIZE_BYTES: return DATA.Count; // SIZE_BYTES
		}
		break; // field index
	}
	
	return 0;
}

public override String RTTI_object_get_string (int index,int Index_in_array) {
	switch(index) {
	case 0: // view value of "DATA" in string format
		return "";
	}
	return "";
}

public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in bool format
	break; // field index
}
return false;
}

public override bool RTTI_object_set_int (int index, long Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in integer format
	break;
}
return false;
}

public override bool RTTI_object_set_real (int index, double Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in real format
	break;
}
return false;
}

public override bool RTTI_object_set_string (int index, String Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in string format
	break;
}
return false;
}

public C_NATIVE_Date_time Write {
	get {return (C_NATIVE_Date_time)(this.write);}
	set {this.write = value;}
}

/// <summary>
/// Normal factory; the hard link starts at 0, and the weak link at 1 feeds the method object.
/// </summary>
public static Ref_obj New() {
	C_NATIVE_Date_time Result= new C_NATIVE_Date_time();
	Result.hard_link=new Ref_obj(Result,0);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_NATIVE_Date_time Result) {
	}

public static void Do_init_fields_not_simple(C_NATIVE_Date_time Result) {
}

public static Ref_obj New_nofields() {
	C_NATIVE_Date_time Result= new C_NATIVE_Date_time();
	// The bare placeholder path: the hard link starts at 2 and no fields are initialized.
	Result.hard_link=new Ref_obj(Result, 2);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
}

public static Ref_obj New_owned (Ref_obj owner) {
	Ref_obj Result=New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Must run before any THIS getter meets a null This_obj, or that getter returns null.
/// </summary>
public static void init_class_C_NATIVE_Date_time() {
NoneObj_C_NATIVE_Date_time = ((C_NATIVE_Date_time)(New_nofields().Obj));
// Same -1 marker as for the console none object, which sets it apart from counted instances.
NoneObj_C_NATIVE_Date_time.hard_link.Count = -1; 
NoneObj_C_NATIVE_Date_time.Is_NONE_object = true;
DummyObj_C_NATIVE_Date_time = ((C_NATIVE_Date_time)(New_nofields().Obj));
// Writes on the date-time none object go to its dummy, never to the shared none object.
NoneObj_C_NATIVE_Date_time.write = DummyObj_C_NATIVE_Date_time;
NoneObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(NoneObj_C_NATIVE_Date_time);
DummyObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(DummyObj_C_NATIVE_Date_time);
}

public override AL4_object NONE_base_obj() {return null;}
public override Ref_obj NONE_obj_instance() {return NoneObj_C_NATIVE_Date_time.hard_link;}

// methods --------------------------
public Methods_C_NATIVE_Date_time Do {
	get {return ((Methods_C_NATIVE_Date_time)(this.DO));}
}

public C_NATIVE_Date_time() {
	DO = new Methods_C_NATIVE_Date_time(this);
}
}

//------------------------------------------------------------------------


public class Noneclass_C_NATIVE_Date_time : Methods_C_NATIVE_Date_time {

public Noneclass_C_NATIVE_Date_time(C_NATIVE_Date_time obj_this) : base(obj_this) {}

public override void Erase() {
}
}

//========================================================================

public class Methods_C_NATIVE_Errors : Methods_AL4_object {

public C_NATIVE_Errors THIS {
	get {
		if (This_obj == null) {return C_NATIVE_Errors.NoneObj_C_NATIVE_Errors;}
		return ((C_NATIVE_Errors)(This_obj));
	}
}

public Methods_C_NATIVE_Errors(C_NATIVE_Errors obj_this) {
	this.This_obj = obj_this;
}

public Methods_C_NATIVE_Errors() {
}

public override void CONSTRUCT() {
	base.CONSTRUCT();
}

}

//========================================================================

public class C_NATIVE_Errors : AL4_object {

// for RTTI
// define class C_NATIVE_errors     native implementation     contains
// field DATA  type  Text  end
public static int First_localize_item_C_NATIVE_Errors=0;
public static C_NATIVE_Errors NoneObj_C_NATIVE_Errors;
public static C_NATIVE_Errors DummyObj_C_NATIVE_Errors;
public static FixAStr DATA = new FixAStr(
	new string[] {""});

public override int RTTI_object_type () {return 144;}

// Field_index >= 0 - RTTI of the fields
public override int RTTI_object_field_count () {return 1;}
public override string RTTI_object_field_name (int index) {
	switch(index) {
	case 0: return "DATA";
	default: return "";
	}
}
const int RTTI_WHAT_TYPE        = 0; // RESULT = RTTI_TYPE_xx() const
const int RTTI_WHAT_INLINE      = 1; // RESULT =  0 - object is by pointer, else by value
const int RTTI_WHAT_HAS_INLINE  = 2; // RESULT =  0 - is not table of object by value, else is value 
const int RTTI_WHAT_ARRAY_COUNT = 3; // RESULT =  0 - not an a array, else is size of array
const int RTTI_WHAT_SIZE_BYTES  = 4; // SIZE_BYTES for arrays of values
public override int RTTI_object_info_field (int index, int What) {
	switch(index) {
	case 0:
		switch (What) {
		case RTTI_WHAT_TYPE: return 5; // RTTI_TYPE_text
		case RTTI_WHAT_INLINE: return 1;
		case RTTI_WHAT_HAS_INLINE: return 1;
		case RTTI_WHAT_ARRAY_COUNT: return 1;
		case RTTI_WHAT_SIZE_BYTES: return DATA.Count; // SIZE_BYTES
		}
		break; // field index
	}
	
	return 0;
}

public override String RTTI_object_get_string (int index,int Index_in_array) {
	switch(index) {
	case 0: // view value of "DATA" in string format
		return "";
	}
	return "";
}

public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in bool format
	break; // field index
}
return false;
}

public override bool RTTI_object_set_int (int index, long Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in integer format
	break;
}
return false;
}

public override bool RTTI_object_set_real (int index, double Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in real format
	break;
}
return false;
}

public override bool RTTI_object_set_string (int index, String Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in string format
	break;
}
return false;
}

public C_NATIVE_Errors Write {
	get {return (C_NATIVE_Errors)(this.write);}
	set {this.write = value;}
}

/// <summary>
/// Normal factory; the hard link starts at 0 and the fields are initialized, unlike New_nofields.
/// </summary>
public static Ref_obj New() {
	C_NATIVE_Errors Result= new C_NATIVE_Errors();
	Result.hard_link=new Ref_obj(Result,0);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_NATIVE_Errors Result) {
	}

public static void Do_init_fields_not_simple(C_NATIVE_Errors Result) {
}

public static Ref_obj New_nofields() {
	C_NATIVE_Errors Result= new C_NATIVE_Errors();
	Result.hard_link=new Ref_obj(Result, 2);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
}

public static Ref_obj New_owned (Ref_obj owner) {
	Ref_obj Result=New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Must run before any THIS getter falls back on this none object, or the fallback is null.
/// </summary>
public static void init_class_C_NATIVE_Errors() {
NoneObj_C_NATIVE_Errors = ((C_NATIVE_Errors)(New_nofields().Obj));
// Same -1 marker for the errors none object, which sets it apart from counted instances.
NoneObj_C_NATIVE_Errors.hard_link.Count = -1; 
NoneObj_C_NATIVE_Errors.Is_NONE_object = true;
DummyObj_C_NATIVE_Errors = ((C_NATIVE_Errors)(New_nofields().Obj));
// Errors none object writes are sent to its dummy instance.
NoneObj_C_NATIVE_Errors.write = DummyObj_C_NATIVE_Errors;
NoneObj_C_NATIVE_Errors.DO = new Noneclass_C_NATIVE_Errors(NoneObj_C_NATIVE_Errors);
DummyObj_C_NATIVE_Errors.DO = new Noneclass_C_NATIVE_Errors(DummyObj_C_NATIVE_Errors);
}

public override AL4_object NONE_base_obj() {return null;}
public override Ref_obj NONE_obj_instance() {return NoneObj_C_NATIVE_Errors.hard_link;}

// methods --------------------------
public Methods_C_NATIVE_Errors Do {
	get {return ((Methods_C_NATIVE_Errors)(this.DO));}
}

public C_NATIVE_Errors() {
	DO = new Methods_C_NATIVE_Errors(this);
}
}

//------------------------------------------------------------------------


public class Noneclass_C_NATIVE_Errors : Methods_C_NATIVE_Errors {

public Noneclass_C_NATIVE_Errors(C_NATIVE_Errors obj_this) : base(obj_this) {}

public override void Erase() {
}
}

//========================================================================

public class Methods_C_NATIVE_File_stream : Methods_AL4_object {

public C_NATIVE_File_stream THIS {
	get {
		if (This_obj == null) {return C_NATIVE_File_stream.NoneObj_C_NATIVE_File_stream;}
		return ((C_NATIVE_File_stream)(This_obj));
	}
}

public Methods_C_NATIVE_File_stream(C_NATIVE_File_stream obj_this) {
	this.This_obj = obj_this;
}

public Methods_C_NATIVE_File_stream() {
}

public override void CONSTRUCT() {
	base.CONSTRUCT();
}

}

//========================================================================

public class C_NATIVE_File_stream : AL4_object {

// for RTTI
// define class C_NATIVE_file_stream     native implementation     contains
// field DATA  type  Text  end
public static int First_localize_item_C_NATIVE_File_stream=0;
public static C_NATIVE_File_stream NoneObj_C_NATIVE_File_stream;
public static C_NATIVE_File_stream DummyObj_C_NATIVE_File_stream;
public static FixAStr DATA = new FixAStr(
	new string[] {""});

public override int RTTI_object_type () {return 152;}

// Field_index >= 0 - RTTI of the fields
public override int RTTI_object_field_count () {return 1;}
public override string RTTI_object_field_name (int index) {
	switch(index) {
	case 0: return "DATA";
	default: return "";
	}
}
const int RTTI_WHAT_TYPE        = 0; // RESULT = RTTI_TYPE_xx() const
const int RTTI_WHAT_INLINE      = 1; // RESULT =  0 - object is by pointer, else by value
const int RTTI_WHAT_HAS_INLINE  = 2; // RESULT =  0 - is not table of object by value, else is value 
const int RTTI_WHAT_ARRAY_COUNT = 3; // RESULT =  0 - not an a array, else is size of array
const int RTTI_WHAT_SIZE_BYTES  = 4; // SIZE_BYTES for arrays of values
public override int RTTI_object_info_field (int index, int What) {
	switch(index) {
	case 0:
		switch (What) {
		case RTTI_WHAT_TYPE: return 5; // RTTI_TYPE_text
		case RTTI_WHAT_INLINE: return 1;
		case RTTI_WHAT_HAS_INLINE: return 1;
		case RTTI_WHAT_ARRAY_COUNT: return 1;
		case RTTI_WHAT_SIZE_BYTES: return DATA.Count; // SIZE_BYTES
		}
		break; // field index
	}
	
	return 0;
}

public override String RTTI_object_get_string (int index,int Index_in_array) {
	switch(index) {
	case 0: // view value of "DATA" in string format
		return "";
	}
	return "";
}

public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in bool format
	break; // field index
}
return false;
}

public override bool RTTI_object_set_int (int index, long Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in integer format
	break;
}
return false;
}

public override bool RTTI_object_set_real (int index, double Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in real format
	break;
}
return false;
}

public override bool RTTI_object_set_string (int index, String Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in string format
	break;
}
return false;
}

public C_NATIVE_File_stream Write {
	get {return (C_NATIVE_File_stream)(this.write);}
	set {this.write = value;}
}

/// <summary>
/// Normal factory; the hard link starts at 0 and the fields are initialized, unlike New_nofields.
/// </summary>
public static Ref_obj New() {
	C_NATIVE_File_stream Result= new C_NATIVE_File_stream();
	Result.hard_link=new Ref_obj(Result,0);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_NATIVE_File_stream Result) {
	}

public static void Do_init_fields_not_simple(C_NATIVE_File_stream Result) {
}

public static Ref_obj New_nofields() {
	C_NATIVE_File_stream Result= new C_NATIVE_File_stream();
	Result.hard_link=new Ref_obj(Result, 2);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
}

public static Ref_obj New_owned (Ref_obj owner) {
	Ref_obj Result=New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Must run before any THIS getter falls back on this none object, or the fallback is null.
/// </summary>
public static void init_class_C_NATIVE_File_stream() {
NoneObj_C_NATIVE_File_stream = ((C_NATIVE_File_stream)(New_nofields().Obj));
// Same -1 marker for the file-stream none object.
NoneObj_C_NATIVE_File_stream.hard_link.Count = -1; 
NoneObj_C_NATIVE_File_stream.Is_NONE_object = true;
DummyObj_C_NATIVE_File_stream = ((C_NATIVE_File_stream)(New_nofields().Obj));
// File-stream none object writes are sent to its dummy instance.
NoneObj_C_NATIVE_File_stream.write = DummyObj_C_NATIVE_File_stream;
NoneObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream(NoneObj_C_NATIVE_File_stream);
DummyObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream(DummyObj_C_NATIVE_File_stream);
}

public override AL4_object NONE_base_obj() {return null;}
public override Ref_obj NONE_obj_instance() {return NoneObj_C_NATIVE_File_stream.hard_link;}

// methods --------------------------
public Methods_C_NATIVE_File_stream Do {
	get {return ((Methods_C_NATIVE_File_stream)(this.DO));}
}

public C_NATIVE_File_stream() {
	DO = new Methods_C_NATIVE_File_stream(this);
}
}

//------------------------------------------------------------------------


public class Noneclass_C_NATIVE_File_stream : Methods_C_NATIVE_File_stream {

public Noneclass_C_NATIVE_File_stream(C_NATIVE_File_stream obj_this) : base(obj_this) {}

public override void Erase() {
}
}

//========================================================================

public class Methods_C_NATIVE_Hardware : Methods_AL4_object {

public C_NATIVE_Hardware THIS {
	get {
		if (This_obj == null) {return C_NATIVE_Hardware.NoneObj_C_NATIVE_Hardware;}
		return ((C_NATIVE_Hardware)(This_obj));
	}
}

public Methods_C_NATIVE_Hardware(C_NATIVE_Hardware obj_this) {
	this.This_obj = obj_this;
}

public Methods_C_NATIVE_Hardware() {
}

public override void CONSTRUCT() {
	base.CONSTRUCT();
}

}

//========================================================================

public class C_NATIVE_Hardware : AL4_object {

// for RTTI
// define class C_NATIVE_hardware     native implementation     contains
// field DATA  type  Text  end
public static int First_localize_item_C_NATIVE_Hardware=0;
public static C_NATIVE_Hardware NoneObj_C_NATIVE_Hardware;
public static C_NATIVE_Hardware DummyObj_C_NATIVE_Hardware;
public static FixAStr DATA = new FixAStr(
	new string[] {""});

public override int RTTI_object_type () {return 133;}

// Field_index >= 0 - RTTI of the fields
public override int RTTI_object_field_count () {return 1;}
public override string RTTI_object_field_name (int index) {
	switch(index) {
	case 0: return "DATA";
	default: return "";
	}
}
const int RTTI_WHAT_TYPE        = 0; // RESULT = RTTI_TYPE_xx() const
const int RTTI_WHAT_INLINE      = 1; // RESULT =  0 - object is by pointer, else by value
const int RTTI_WHAT_HAS_INLINE  = 2; // RESULT =  0 - is not table of object by value, else is value 
const int RTTI_WHAT_ARRAY_COUNT = 3; // RESULT =  0 - not an a array, else is size of array
const int RTTI_WHAT_SIZE_BYTES  = 4; // SIZE_BYTES for arrays of values
public override int RTTI_object_info_field (int index, int What) {
	switch(index) {
	case 0:
		switch (What) {
		case RTTI_WHAT_TYPE: return 5; // RTTI_TYPE_text
		case RTTI_WHAT_INLINE: return 1;
		case RTTI_WHAT_HAS_INLINE: return 1;
		case RTTI_WHAT_ARRAY_COUNT: return 1;
		case RTTI_WHAT_SIZE_BYTES: return DATA.Count; // SIZE_BYTES
		}
		break; // field index
	}
	
	return 0;
}

public override String RTTI_object_get_string (int index,int Index_in_array) {
	switch(index) {
	case 0: // view value of "DATA" in string format
		return "";
	}
	return "";
}

public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in bool format
	break; // field index
}
return false;
}

public override bool RTTI_object_set_int (int index, long Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in integer format
	break;
}
return false;
}

public override bool RTTI_object_set_real (int index, double Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in real format
	break;
}
return false;
}

public override bool RTTI_object_set_string (int index, String Value,int Index_in_array) { // true - success
switch(index) {
case 0: // view value of "DATA" in string format
	break;
}
return false;
}

public C_NATIVE_Hardware Write {
	get {return (C_NATIVE_Hardware)(this.write);}
	set {this.write = value;}
}

/// <summary>
/// Normal factory; the hard link starts at 0 and the fields are initialized, unlike New_nofields.
/// </summary>
public static Ref_obj New() {
	C_NATIVE_Hardware Result= new C_NATIVE_Hardware();
	Result.hard_link=new Ref_obj(Result,0);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	Do_init_fields_simple(Result);
	Do_init_fields_not_simple(Result);
	return Result.hard_link;
}

public static void Do_init_fields_simple(C_NATIVE_Hardware Result) {
	}

public static void Do_init_fields_not_simple(C_NATIVE_Hardware Result) {
}

public static Ref_obj New_nofields() {
	C_NATIVE_Hardware Result= new C_NATIVE_Hardware();
	Result.hard_link=new Ref_obj(Result, 2);
	Result.weak_link=new Ref_obj(Result, 1);
	Result.Write = Result;
	Result.Do.This_obj = Result.weak_link.Obj;
	return Result.hard_link;
}

public static Ref_obj New_owned (Ref_obj owner) {
	Ref_obj Result=New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Must run before any THIS getter falls back on this none object, or the fallback is null.
/// </summary>
public static void init_class_C_NATIVE_Hardware() {
NoneObj_C_NATIVE_Hardware = ((C_NATIVE_Hardware)(New_nofields().Obj));
// Same -1 marker for the hardware none object.
NoneObj_C_NATIVE_Hardware.hard_link.Count = -1; 
NoneObj_C_NATIVE_Hardware.Is_NONE_object = true;
DummyObj_C_NATIVE_Hardware = ((C_NATIVE_Hardware)(New_nofields().Obj));
// Hardware none object writes are sent to its dummy instance.
NoneObj_C_NATIVE_Hardware.write = DummyObj_C_NATIVE_Hardware;
NoneObj_C_NATIVE_Hardware.DO = new Noneclass_C_NATIVE_Hardware(NoneObj_C_NATIVE_Hardware);
DummyObj_C_NATIVE_Hardware.DO = new Noneclass_C_NATIVE_Hardware(DummyObj_C_NATIVE_Hardware);
}

public override AL4_object NONE_base_obj() {return null;}
public override Ref_obj NONE_obj_instance() {return NoneObj_C_NATIVE_Hardware.hard_link;}

// methods --------------------------
public Methods_C_NATIVE_Hardware Do {
	get {return ((Methods_C_NATIVE_Hardware)(this.DO));}
}

public C_NATIVE_Hardware() {
	DO = new Methods_C_NATIVE_Hardware(this);
}
}

//------------------------------------------------------------------------


public class Noneclass_C_NATIVE_Hardware : Methods_C_NATIVE_Hardware {

public Noneclass_C_NATIVE_Hardware(C_NATIVE_Hardware obj_this) : base(obj_this) {}

public override void Erase() {
}
}

//========================================================================

public class Methods_C_NATIVE_Localize_str : Methods_AL4_object {

/// <summary>
/// Static, so a single flag is shared by every localize-string method object.
/// </summary>
public static bool untranslated_saved;

public C_NATIVE_Localize_str THIS {
	get {
		// A null This_obj gives the shared none object, which must already have been set by class
		// init.
		if (This_obj == null) {return C_NATIVE_Localize_str.NoneObj_C_NATIVE_Localize_str;}
		return ((C_NATIVE_Localize_str)(This_obj));
	}
}

public Methods_C_NATIVE_Localize_str(C_NATIVE_Localize_str obj_this) {
	this.This_obj = obj_this;
}

public Methods_C_NATIVE_Localize_str() {
}

/// <summary>
/// Static language directory shared by the whole process; it starts out empty.
/// </summary>
public static string directory_lang = "";

}

//========================================================================

}
