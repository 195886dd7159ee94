/*
 * Stream method set for NONE stream objects, in which every operation is a no-op. Reads return 0,
 * an empty string or false, and writes, encoding changes and position changes do nothing. Size and
 * position return the NONE long object's hard link. Code holding a NONE stream can therefore call
 * any of these stream methods without a null check.
 */
namespace EvviTor
{
  using AL4;
  #region Noneclass
  public class Noneclass_C_Stream : Methods_C_Stream
  {
    #region None_constructor

    public Noneclass_C_Stream(C_Stream obj_this)
      : base(obj_this)
    {
    }
    #endregion

    #region Interfaced_methods
    public override void Erase()
    {
    }

    /// <summary>
    /// Returns the NONE long object rather than null; M_Position does the same.
    /// </summary>
    public override Ref_obj M_Size()
    {
      return C_Long_int.St_long.NoneObj_St_long.hard_link;
    }

    public override Ref_obj M_Position()
    {
      return C_Long_int.St_long.NoneObj_St_long.hard_link;
    }

    public override void M_Set_pos(Ref_obj X_New, byte X_Disp)
    {
    }

    public override void M_Rewind()
    {
    }

    public override bool M_Ended()
    {
      return false;
    }

    public override bool M_ended_wo_line_buf()
    {
      return false;
    }

    public override void M_Close()
    {
    }

    public override bool M_Closed()
    {
      return false;
    }

    /// <summary>
    /// Loads and reads yield false or 0, and nothing is placed in X_Dest.
    /// </summary>
    public override bool M_Load_bytes(ArrayByte X_Dest, long X_Count)
    {
      return false;
    }

    public override long M_Read_bytes(ArrayByte X_Dest)
    {
      return 0;
    }

    public override byte M_Read_byte()
    {
      return 0;
    }

    public override long M_Read_word()
    {
      return 0;
    }

    public override long M_Read_dword()
    {
      return 0;
    }

    /// <summary>
    /// Returns 0, and the write methods that follow do nothing.
    /// </summary>
    public override long M_Save_bytes(ArrayByte X_Source)
    {
      return 0;
    }

    public override void M_Write_byte(byte X_B)
    {
    }

    public override void M_Write_int(long X_Value)
    {
    }

    public override void M_Write_double(double X_D)
    {
    }

    public override void M_Copy_stream(Ref_obj X_Source)
    {
    }

    public override void M_Copy_part_of_stream(Ref_obj X_Source, Ref_obj X_Len)
    {
    }

    public override void M_Set_encoding(byte X_Value)
    {
    }

    public override void M_Detect_encoding()
    {
    }

    public override void M_auto_detect_encoding()
    {
    }

    public override string M_Get_string(long X_Len)
    {
      return "";
    }

    public override string M_get_string_LOCAL(long X_Len)
    {
      return "";
    }

    public override void M_append_buffer_utf8(ArrayByte X_Buffer)
    {
    }

    public override string M_Get_line()
    {
      return "";
    }

    public override string M_do_get_line()
    {
      return "";
    }

    public override void M_Write(string X_S)
    {
    }

    /// <summary>
    /// Returns false; M_Write_line does the same.
    /// </summary>
    public override bool M_Write_string(string X_S)
    {
      return false;
    }

    public override bool M_Write_line(string X_S)
    {
      return false;
    }

    public override void M_Write_bom()
    {
    }
    #endregion
  }
  #endregion
}
