using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Kinds of file operations recorded in the journal, in the order of C_Journal_writer.Names_E_operation
/// (COPY, MOVE, RENAME, DELETE, NEW_FILE, MAKE_DIR).
/// </summary>
public static class C_File_operation
{
  public const byte C_Copy = 0;
  public const byte C_Move = 1;
  public const byte C_Rename = 2;
  public const byte C_Delete = 3;
  public const byte C_New_file = 4;
  public const byte C_Make_directory = 5;
}
}
