using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Enumerations shared by several classes.
/// </summary>
public static class C_Enums
{
  /// <summary>
  /// Mouse buttons as indexes of C_Color_commander.F_Mouse_down_in_editor (by M_mouse_button): the
  /// left button that works in the editor, and the middle button that scrolls it.
  /// </summary>
  public enum En_mouse_down { Editor = 1, Scroll = 3 }
}
}
