using System;
using System.IO;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// "My computer": the panel that lists the drives (on a system without drive letters, the
  /// folder panel of the root, where the mount points are). Behaviour is in Methods_C_Computer.
  /// </summary>
  public class C_Computer : C_Directory
  {
    public static int First_localize_item_C_Computer = 97;
    public static C_Computer NoneObj_C_Computer;
    public static C_Computer DummyObj_C_Computer;
    public static new FixAStr DATA = new FixAStr(new string[] { "" });

    /// <summary>The drives listed, one row each.</summary>
    public DynAObjHard F_Disk;
    /// <summary>The drive the last menu was opened on, as given by M_Select_disk.</summary>
    public string F_Current_disk = "";
    /// <summary>Start of the interval measured by the next timing call.</summary>
    public Ref_obj F_start;

    public override int RTTI_object_type() { return 11; } // Type = "C_Computer"

    /// <summary>
    /// The base class's fields come first, under their own indexes; this class's 3 fields and its
    /// DATA follow them, in declaration order. Every RTTI_ method below uses that one numbering.
    /// </summary>
    public override int RTTI_object_field_count() { return base.RTTI_object_field_count() + 4; }

    public override string RTTI_object_field_name(int index)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_field_name(index);
      switch (own)
      {
        case 0: return "Disk";
        case 1: return "Current_disk";
        case 2: return "start";
        case 3: return "DATA";
      }
      return "";
    }

    public override int RTTI_object_info_field(int index, int What)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_info_field(index, What);
      switch (own)
      {
        case 0: switch (What) { case 0: return 10; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Disk.Count; } break; // Disk
        case 1: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Current_disk
        case 2: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // start
        case 3: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; // DATA
      }
      return 0;
    }

    public override string RTTI_object_get_string(int index, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_get_string(index, Index_in_array);
      switch (own)
      {
        case 1: return F_Current_disk;
      }
      return "";
    }

    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_bool(index, Value, Index_in_array);
      switch (own)
      {
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_int(index, Value, Index_in_array);
      switch (own)
      {
      }
      return false;
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_real(index, Value, Index_in_array);
      switch (own)
      {
      }
      return false;
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_string(index, Value, Index_in_array);
      switch (own)
      {
        case 1: this.F_Current_disk = Value; return true;
      }
      return false;
    }

    public new C_Computer Write
    { get { return (C_Computer)write; }
      set { write = value; }
    }

    public new Methods_C_Computer Do
    { get { return (Methods_C_Computer)DO; }
    }

    public C_Computer()
      : base()
    {
      DO = new Methods_C_Computer(this);
    }

    public static new Ref_obj New()
    {
      C_Computer Result = new C_Computer();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;

      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Computer Result)
    {
      C_Directory.Do_init_fields_simple(Result);
      Result.F_Current_disk = "";
    }

    public static void Do_init_fields_not_simple(C_Computer Result)
    {
      C_Directory.Do_init_fields_not_simple(Result);
      Result.F_Disk = new DynAObjHard(C_Computer.St_disk.NoneObj_St_disk.hard_link);
      Result.F_start = C_Date_time.St_date_time.New();
    }

    public static new Ref_obj New_nofields()
    {
      C_Computer Result = new C_Computer();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    public static new Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    public static void init_class_C_Computer()
    {
      NoneObj_C_Computer = (C_Computer)New_nofields().Obj;
      NoneObj_C_Computer.hard_link.Count = -1;
      NoneObj_C_Computer.Is_NONE_object = true;
      DummyObj_C_Computer = (C_Computer)New_nofields().Obj;
      NoneObj_C_Computer.write = DummyObj_C_Computer;
      NoneObj_C_Computer.DO = new Noneclass_C_Computer(NoneObj_C_Computer);
      DummyObj_C_Computer.DO = new Noneclass_C_Computer(DummyObj_C_Computer);
    }

    public override AL4_object NONE_base_obj() { return C_Directory.NoneObj_C_Directory; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Computer.hard_link; }

    /// <summary>
    /// A copy of the drive X_Disk (a St_disk) with its volume label, total size and free space
    /// read from the system; a drive that cannot be read (no medium) keeps the values it had. The
    /// link carries one hard count, which the caller drops.
    /// </summary>
    public static Ref_obj M_get_disk_details(Ref_obj X_Disk)
    {
      Ref_obj Result = St_disk.NoneObj_St_disk.hard_link;
      AL4_object.Object_assign_hard(ref Result, ((Structure_any)X_Disk.Obj).Clone().Obj);
      St_disk D = (St_disk)Result.Obj;
      try
      {
        string Root = D.f_Path;
        if (Root.EndsWith(":")) Root += "\\";
        DriveInfo Info = new DriveInfo(Root);
        if (Info.IsReady)
        {
          D.f_Total_size = Info.TotalSize;
          D.f_Free_space = Info.AvailableFreeSpace;
          if (!"".Equals(Info.VolumeLabel ?? "")) D.f_Label = Info.VolumeLabel;
        }
      }
      catch (Exception) { }
      return Result;
    }

    /// <summary>
    /// A size in bytes for the drive list, with one decimal in the largest unit that keeps it
    /// below 1024: 512 B, 1.5 KB, 931.5 GB, 3.6 TB.
    /// </summary>
    public static string M_Size_format(double X_Size)
    {
      string[] Units = { "B", "KB", "MB", "GB", "TB", "PB" };
      double V = X_Size;
      int U = 0;
      while (V >= 1024.0 && U < Units.Length - 1) { V /= 1024.0; U++; }
      if (U == 0) return ((long)V).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Units[0];
      return V.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " " + Units[U];
    }

    /// <summary>
    /// One drive of the list: its root path, type (C_Hardware.M_Get_drive_type), volume label,
    /// total size and free space in bytes.
    /// </summary>
    public class St_disk : Structure_any
    {
      public string f_Path = "";
      public byte f_Type = (byte)0;
      public string f_Label = "";
      public double f_Total_size = 0.0;
      public double f_Free_space = 0.0;
      public static St_disk NoneObj_St_disk;
      public static St_disk DummyObj_St_disk;

      public new St_disk Write
      { get { return (St_disk)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_disk Cloned = new St_disk();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        Cloned.f_Path = this.f_Path;
        Cloned.f_Type = this.f_Type;
        Cloned.f_Label = this.f_Label;
        Cloned.f_Total_size = this.f_Total_size;
        Cloned.f_Free_space = this.f_Free_space;
        return Cloned.hard_link;
      }

      public St_disk()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_disk Result = new St_disk();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_disk Result)
      {
        Result.f_Path = "";
        Result.f_Type = (byte)0;
        Result.f_Label = "";
        Result.f_Total_size = 0.0;
        Result.f_Free_space = 0.0;
      }

      public static void Do_init_fields_not_simple(St_disk Result)
      {
      }

      public static Ref_obj New_nofields()
      {
        St_disk Result = new St_disk();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_disk.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      public static void init_class_St_disk()
      {
        NoneObj_St_disk = (St_disk)New_nofields().Obj;
        NoneObj_St_disk.hard_link.Count = -1;
        NoneObj_St_disk.Is_NONE_object = true;
        DummyObj_St_disk = (St_disk)New_nofields().Obj;
        NoneObj_St_disk.write = DummyObj_St_disk;
      }

      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_disk.NoneObj_St_disk.hard_link; }
    }
  }
}
