namespace EvviTor;

/// <summary>
/// Enumerations of the AL4 library named by the program's code.
/// </summary>
public static class AL4_types
{
  /// <summary>Where a form is placed when its size is set (the third argument of M_Set_size).</summary>
  public static class E_position
  {
    public const byte Position_center=1;
  }
}
