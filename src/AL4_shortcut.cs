namespace EvviTor;

using System;
using System.IO;
using System.Text;

/// <summary>
/// Shell links (.lnk files, the Shell Link binary format) behind C_Shortcut_info: reads the target
/// a link points to and writes a link to a file. Plain file work, so it runs on any system.
/// </summary>
public static class AL4_shortcut
{
  const int HEADER_SIZE=0x4C;
  const uint HasLinkTargetIDList=0x01, HasLinkInfo=0x02, HasName=0x04, HasRelativePath=0x08,
             HasWorkingDir=0x10, HasArguments=0x20, IsUnicode=0x80;
  static readonly byte[] LinkCLSID=new Guid("00021401-0000-0000-C000-000000000046").ToByteArray();
  //----------------------------------------
  /// <summary>The path a link points to; "" when the file is not a readable link.</summary>
  public static string ResolveShortcut(string X_Path)
  {
    try
    {
      byte[] B=File.ReadAllBytes(X_Path);
      if (B.Length<HEADER_SIZE || BitConverter.ToInt32(B,0)!=HEADER_SIZE) return "";
      uint Flags=BitConverter.ToUInt32(B,0x14);
      int Pos=HEADER_SIZE;
      if ((Flags&HasLinkTargetIDList)!=0) Pos+=2+BitConverter.ToUInt16(B,Pos);
      if ((Flags&HasLinkInfo)!=0)
      {
        int Info=Pos;
        int Header=BitConverter.ToInt32(B,Info+4);
        uint Info_flags=BitConverter.ToUInt32(B,Info+8);
        string Suffix=Ansi(B,Info+BitConverter.ToInt32(B,Info+24));
        if ((Info_flags&1)!=0)
        {
          string Base=Header>=0x24 && BitConverter.ToInt32(B,Info+28)!=0
            ? Unicode(B,Info+BitConverter.ToInt32(B,Info+28)) : Ansi(B,Info+BitConverter.ToInt32(B,Info+16));
          return Base+Suffix;
        }
        if ((Info_flags&2)!=0)
        {
          int Net=Info+BitConverter.ToInt32(B,Info+20);
          return Ansi(B,Net+BitConverter.ToInt32(B,Net+8))+"\\"+Suffix;
        }
        Pos+=BitConverter.ToInt32(B,Info);
      }
      // No local path: the relative path of the string data, against the link's own folder.
      bool Wide=(Flags&IsUnicode)!=0;
      if ((Flags&HasName)!=0) Pos=Skip_string(B,Pos,Wide);
      if ((Flags&HasRelativePath)==0) return "";
      int Count=BitConverter.ToUInt16(B,Pos);
      string Relative=Wide ? Encoding.Unicode.GetString(B,Pos+2,Count*2) : Encoding.Default.GetString(B,Pos+2,Count);
      return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(X_Path)),Relative));
    }
    catch (Exception E) when (E is IOException || E is UnauthorizedAccessException || E is ArgumentException)
    {
      return "";
    }
  }
  //----------------------------------------
  /// <summary>Writes the link X_Path to X_Target, started with X_Arguments in folder X_Work.</summary>
  public static void MakeShortcut(string X_Path,string X_Target,string X_Arguments,string X_Work)
  {
    using (BinaryWriter W=new BinaryWriter(File.Create(X_Path)))
    {
      uint Flags=HasLinkInfo|IsUnicode|("".Equals(X_Work) ? 0 : HasWorkingDir)|("".Equals(X_Arguments) ? 0 : HasArguments);
      FileInfo Target=new FileInfo(X_Target);
      bool Exists=Target.Exists;
      W.Write(HEADER_SIZE);
      W.Write(LinkCLSID);
      W.Write(Flags);
      W.Write((uint)(Directory.Exists(X_Target) ? FileAttributes.Directory : FileAttributes.Normal));
      W.Write(Exists ? Target.CreationTimeUtc.ToFileTimeUtc() : 0L);
      W.Write(Exists ? Target.LastAccessTimeUtc.ToFileTimeUtc() : 0L);
      W.Write(Exists ? Target.LastWriteTimeUtc.ToFileTimeUtc() : 0L);
      W.Write(Exists ? (uint)Target.Length : 0u);
      W.Write(0);      // icon index
      W.Write(1);      // SW_SHOWNORMAL
      W.Write((ushort)0);
      W.Write((ushort)0);
      W.Write(0);
      W.Write(0);
      // LinkInfo: header with the Unicode offsets, a volume id, the path in ANSI and Unicode.
      byte[] Volume={16,0,0,0, 3,0,0,0, 0,0,0,0, 16,0,0,0, 0,0,0,0};
      byte[] Ansi_path=Encoding.Default.GetBytes(X_Target+"\0");
      byte[] Wide_path=Encoding.Unicode.GetBytes(X_Target+"\0");
      int Volume_at=0x24, Ansi_at=Volume_at+Volume.Length, Suffix_at=Ansi_at+Ansi_path.Length;
      int Wide_at=Suffix_at+1, Wide_suffix_at=Wide_at+Wide_path.Length;
      W.Write(Wide_suffix_at+2);
      W.Write(0x24);
      W.Write(1);      // VolumeIDAndLocalBasePath
      W.Write(Volume_at);
      W.Write(Ansi_at);
      W.Write(0);
      W.Write(Suffix_at);
      W.Write(Wide_at);
      W.Write(Wide_suffix_at);
      W.Write(Volume);
      W.Write(Ansi_path);
      W.Write((byte)0);
      W.Write(Wide_path);
      W.Write((ushort)0);
      if (!"".Equals(X_Work)) Write_string(W,X_Work);
      if (!"".Equals(X_Arguments)) Write_string(W,X_Arguments);
      W.Write(0);      // no extra data blocks
    }
  }
  //----------------------------------------
  static string Ansi(byte[] B,int X_At)
  {
    int End=Array.IndexOf(B,(byte)0,X_At);
    return Encoding.Default.GetString(B,X_At,(End<0 ? B.Length : End)-X_At);
  }
  static string Unicode(byte[] B,int X_At)
  {
    int End=X_At;
    while (End+1<B.Length && (B[End]!=0 || B[End+1]!=0)) End+=2;
    return Encoding.Unicode.GetString(B,X_At,End-X_At);
  }
  static int Skip_string(byte[] B,int X_At,bool X_Wide)
  {
    return X_At+2+BitConverter.ToUInt16(B,X_At)*(X_Wide ? 2 : 1);
  }
  static void Write_string(BinaryWriter W,string X_Text)
  {
    W.Write((ushort)X_Text.Length);
    W.Write(Encoding.Unicode.GetBytes(X_Text));
  }
}
