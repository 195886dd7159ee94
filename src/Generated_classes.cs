/*
 * Defines two small record types nested in C_Color_commander: a report message paired with a time
 * value, and a file extension paired with a color. Instances come from static factories. These
 * allocate a hard and a weak Ref_obj, each starting at count 1, point Write back at the new
 * object, and then fill the fields; New_nofields skips the field setup and New_owned also attaches
 * an owner. Each type's init_class method must run before NONE_obj_instance is used, because it
 * builds the shared placeholder that method returns. Cloning copies the text and color values and
 * makes a separate time object.
 */
using AL4;
namespace EvviTor
{
public partial class C_Color_commander : C_Form_common
{/// <summary>
/// Message with time stamp, for report
/// </summary>
public class St_log_reports : AL4.Structure_any
{/// <summary>
/// Time of message
/// </summary>
public AL4.Ref_obj f_Time;
/// <summary>
/// Message text
/// </summary>
public string f_Text;
/// <summary>
/// Only f_Text is set here; f_Time stays null until Do_init_fields_not_simple or Clone assigns it,
/// so an object from New_nofields has no time object.
/// </summary>
public St_log_reports(){f_Text="";}
public static St_log_reports NoneObj_St_log_reports;
public static St_log_reports DummyObj_St_log_reports;
public override Ref_obj Clone()
{St_log_reports Created=new St_log_reports();
Created.hard_link=new Ref_obj(Created, 1);
Created.weak_link=new Ref_obj(Created, 1);
Created.Write=Created;
// Clone calls Clone on the time object, so the copy gets its own time value rather than sharing
// one; the source must have f_Time set, as New provides.
Created.f_Time=((Structure_any)f_Time.Obj).Clone();
Created.f_Text=f_Text;
return Created.hard_link;}
public new St_log_reports Write
{get {return(St_log_reports)write;}set {write=value;}}
public static Ref_obj New()
{St_log_reports Created=new St_log_reports();
Created.hard_link=new Ref_obj(Created, 1);
Created.weak_link=new Ref_obj(Created, 1);
Created.Write=Created;
Do_init_fields_simple(Created);
Do_init_fields_not_simple(Created);
return Created.hard_link;}
public static void Do_init_fields_simple(St_log_reports Result)
{Result.f_Text="";}
public static void Do_init_fields_not_simple(St_log_reports Result)
{Result.f_Time=C_Date_time.St_date_time.New();}
public static Ref_obj New_nofields()
{St_log_reports Created=new St_log_reports();
Created.hard_link=new Ref_obj(Created, 1);
Created.weak_link=new Ref_obj(Created, 1);
Created.Write=Created;
return Created.hard_link;}
public static Ref_obj New_owned(Ref_obj owner)
{Ref_obj x;
x=New();
x.Obj.Owned_by(owner);
return x;}
public static void init_class_St_log_reports()
{NoneObj_St_log_reports=(St_log_reports)(New_nofields()).Obj;
// The placeholder's hard link count is set to -1 and it is flagged as NONE, which sets it apart
// from every object made by New.
NoneObj_St_log_reports.hard_link.Count=-1;
NoneObj_St_log_reports.Is_NONE_object=true;
DummyObj_St_log_reports=(St_log_reports)(New_nofields()).Obj;
// Redirecting the placeholder's write to a separate dummy means code that writes through Write on
// the placeholder changes the dummy, not the shared NONE object.
NoneObj_St_log_reports.write=DummyObj_St_log_reports;}
public override AL4_object NONE_base_obj()
{return null;}
public override Ref_obj NONE_obj_instance()
{return NoneObj_St_log_reports.hard_link;}
}
/// <summary>
/// File extenstion and color
/// </summary>
public class St_color_set : AL4.Structure_any
{/// <summary>
/// RGB color
/// </summary>
public long f_Color;
/// <summary>
/// File extension
/// </summary>
public string f_Ext;
public St_color_set(){f_Ext="";}
public static St_color_set NoneObj_St_color_set;
public static St_color_set DummyObj_St_color_set;
public override Ref_obj Clone()
{St_color_set Created=new St_color_set();
Created.hard_link=new Ref_obj(Created, 1);
Created.weak_link=new Ref_obj(Created, 1);
Created.Write=Created;
// Both fields are plain values, so this Clone needs no nested copy.
Created.f_Color=f_Color;
Created.f_Ext=f_Ext;
return Created.hard_link;}
public new St_color_set Write
{get {return(St_color_set)write;}set {write=value;}}
public static Ref_obj New()
{St_color_set Created=new St_color_set();
Created.hard_link=new Ref_obj(Created, 1);
Created.weak_link=new Ref_obj(Created, 1);
Created.Write=Created;
Do_init_fields_simple(Created);
Do_init_fields_not_simple(Created);
return Created.hard_link;}
public static void Do_init_fields_simple(St_color_set Result)
{Result.f_Color=0;
Result.f_Ext="";}
public static void Do_init_fields_not_simple(St_color_set Result)
{}
public static Ref_obj New_nofields()
{St_color_set Created=new St_color_set();
Created.hard_link=new Ref_obj(Created, 1);
Created.weak_link=new Ref_obj(Created, 1);
Created.Write=Created;
return Created.hard_link;}
public static Ref_obj New_owned(Ref_obj owner)
{Ref_obj x;
x=New();
x.Obj.Owned_by(owner);
return x;}
public static void init_class_St_color_set()
{NoneObj_St_color_set=(St_color_set)(New_nofields()).Obj;
NoneObj_St_color_set.hard_link.Count=-1;
NoneObj_St_color_set.Is_NONE_object=true;
DummyObj_St_color_set=(St_color_set)(New_nofields()).Obj;
NoneObj_St_color_set.write=DummyObj_St_color_set;}
public override AL4_object NONE_base_obj()
{return null;}
public override Ref_obj NONE_obj_instance()
{return NoneObj_St_color_set.hard_link;}
}}
}
