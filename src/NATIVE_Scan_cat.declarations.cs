using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace EvviTor
{
/// <summary>
/// The Windows calls behind C_NATIVE_Scan_cat (NATIVE_Scan_cat.cs): folder listing through the
/// kernel32 FindFirstFileEx family and the mpr UNC lookup. Under Mono on Linux these names are
/// mapped to stubs/libwinapi.so by the dllmap in Color_cat.exe.config.
/// </summary>
public static class NATIVE_Scan_cat
  {
  /// <summary>Open listing handles; slot 0 is reserved and a zero handle marks a free slot.</summary>
  public static List<IntPtr> All_scans = new List<IntPtr>();

  public enum FINDEX_INFO_LEVELS { FindExInfoStandard = 0, FindExInfoBasic = 1 }

  public enum FINDEX_SEARCH_OPS { FindExSearchNameMatch = 0, FindExSearchLimitToDirectories = 1, FindExSearchLimitToDevices = 2 }

  [StructLayout(LayoutKind.Sequential)]
  public struct FILETIME
    {
    public uint dwLowDateTime;
    public uint dwHighDateTime;
    }

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  public struct WIN32_FIND_DATA
    {
    public uint dwFileAttributes;
    public FILETIME ftCreationTime;
    public FILETIME ftLastAccessTime;
    public FILETIME ftLastWriteTime;
    public uint nFileSizeHigh;
    public uint nFileSizeLow;
    public uint dwReserved0;
    public uint dwReserved1;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string cFileName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
    public string cAlternateFileName;
    }

  [DllImport("kernel32.dll", EntryPoint = "FindFirstFileExW", CharSet = CharSet.Unicode, SetLastError = true)]
  public static extern IntPtr FindFirstFileEx(string lpFileName, FINDEX_INFO_LEVELS fInfoLevelId, out WIN32_FIND_DATA lpFindFileData,
                                              FINDEX_SEARCH_OPS fSearchOp, IntPtr lpSearchFilter, int dwAdditionalFlags);

  [DllImport("kernel32.dll", EntryPoint = "FindNextFileW", CharSet = CharSet.Unicode, SetLastError = true)]
  public static extern bool FindNextFile(IntPtr hFindFile, out WIN32_FIND_DATA lpFindFileData);

  [DllImport("kernel32.dll", SetLastError = true)]
  public static extern bool FindClose(IntPtr hFindFile);

  [DllImport("kernel32.dll", SetLastError = true)]
  public static extern bool FileTimeToLocalFileTime(ref FILETIME lpFileTime, out FILETIME lpLocalFileTime);

  [DllImport("mpr.dll", EntryPoint = "WNetGetUniversalNameW", CharSet = CharSet.Unicode)]
  static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);

  /// <summary>
  /// A FILETIME that already holds local time, as a DateTime (Kind Unspecified).
  /// </summary>
  public static DateTime ConvertFileTime(FILETIME X_Time)
    {
    long ticks = ((long)X_Time.dwHighDateTime << 32) | X_Time.dwLowDateTime;
    return new DateTime(DateTime.FromFileTimeUtc(Math.Max(0L, ticks)).Ticks, DateTimeKind.Unspecified);
    }

  /// <summary>
  /// The UNC form (\\server\share\...) of a path on a mapped network drive, or "" when the path is
  /// not on a network drive or the lookup fails.
  /// </summary>
  public static string LocalToUNC(string X_Path, int X_Max_len)
    {
    const int UNIVERSAL_NAME_INFO_LEVEL = 1;
    int size = X_Max_len;
    IntPtr buffer = Marshal.AllocHGlobal(size);
    try
      {
      if (WNetGetUniversalName(X_Path, UNIVERSAL_NAME_INFO_LEVEL, buffer, ref size) != 0)
        return "";
      // UNIVERSAL_NAME_INFO holds a single pointer to the UNC string.
      return Marshal.PtrToStringUni(Marshal.ReadIntPtr(buffer)) ?? "";
      }
    finally
      {
      Marshal.FreeHGlobal(buffer);
      }
    }
  }
}
