/*
 * Answers window queries and commands for a window handle in one of two ways. When Own finds that
 * the handle belongs to one of the program's own Windows Forms controls, the Forms API is used;
 * otherwise the matching user32 call acts on the handle directly. No state is kept between calls,
 * and every method resolves its handle afresh, so handles can pass between methods in any order.
 * List results go into an AL4.ArrayInt as longs, and the same numbers (ShowWindow commands,
 * rectangles) serve both kinds of window.
 */
namespace EvviTor;

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Window helpers behind C_Alien_windows (Main_javaAL4_generated.cs). The program's own windows
/// are handled through Windows Forms; other applications' windows through user32, which under
/// Mono on Linux is mapped to stubs/libwinapi.so (no other windows are seen there).
/// </summary>
public static class AL4_windows
{
  /// <summary>
  /// Standard Win32 message, virtual-key and ShowWindow values are passed through unchanged to
  /// user32. Show also compares X_Command with the SW_ values when the window is the program's own.
  /// </summary>
  const int WM_CLOSE=0x0010, WM_KEYDOWN=0x0100, WM_KEYUP=0x0101, VK_ESCAPE=0x1B;
  const int SW_HIDE=0, SW_SHOW=5, SW_MINIMIZE=6, SW_RESTORE=9;
  /// <summary>
  /// Set_loc adds these SetWindowPos flags to keep the position, the size or the Z order as they
  /// are.
  /// </summary>
  const uint SWP_NOSIZE=0x1, SWP_NOMOVE=0x2, SWP_NOZORDER=0x4;

  /// <summary>
  /// This is the callback shape of EnumWindows and EnumChildWindows; returning true asks for the
  /// next window.
  /// </summary>
  delegate bool EnumProc(IntPtr X_Handle,IntPtr X_Param);

  [DllImport("user32.dll")] static extern IntPtr GetForegroundWindow();
  [DllImport("user32.dll")] static extern bool SetForegroundWindow(IntPtr X_Handle);
  [DllImport("user32.dll")] static extern bool BringWindowToTop(IntPtr X_Handle);
  [DllImport("user32.dll", EntryPoint="FindWindowW", CharSet=CharSet.Unicode)] static extern IntPtr FindWindow(string X_Class,string X_Caption);
  [DllImport("user32.dll")] static extern bool EnumWindows(EnumProc X_Proc,IntPtr X_Param);
  [DllImport("user32.dll")] static extern bool EnumChildWindows(IntPtr X_Parent,EnumProc X_Proc,IntPtr X_Param);
  [DllImport("user32.dll")] static extern bool IsWindow(IntPtr X_Handle);
  [DllImport("user32.dll")] static extern bool IsWindowVisible(IntPtr X_Handle);
  [DllImport("user32.dll")] static extern bool IsZoomed(IntPtr X_Handle);
  [DllImport("user32.dll")] static extern bool IsIconic(IntPtr X_Handle);
  [DllImport("user32.dll", EntryPoint="GetWindowTextW", CharSet=CharSet.Unicode)] static extern int GetWindowText(IntPtr X_Handle,StringBuilder X_Text,int X_Max);
  [DllImport("user32.dll", EntryPoint="GetClassNameW", CharSet=CharSet.Unicode)] static extern int GetClassName(IntPtr X_Handle,StringBuilder X_Text,int X_Max);
  /// <summary>
  /// The RECT result arrives as four ints in the order left, top, right, bottom, and Get_loc relies
  /// on that order.
  /// </summary>
  [DllImport("user32.dll")] static extern bool GetWindowRect(IntPtr X_Handle,int[] X_Rect);
  [DllImport("user32.dll")] static extern IntPtr GetParent(IntPtr X_Handle);
  [DllImport("user32.dll")] static extern bool ShowWindow(IntPtr X_Handle,int X_Command);
  [DllImport("user32.dll")] static extern bool SetWindowPos(IntPtr X_Handle,IntPtr X_After,int X_X,int X_Y,int X_W,int X_H,uint X_Flags);
  [DllImport("user32.dll", EntryPoint="PostMessageW")] static extern bool PostMessage(IntPtr X_Handle,int X_Message,IntPtr X_W,IntPtr X_L);
  [DllImport("user32.dll")] static extern int GetWindowThreadProcessId(IntPtr X_Handle,out int X_Process_id);

  //----------------------------------------
  // The program's own control or form with this handle, or null.
  static Control Own(IntPtr X_Handle)
  {
    // Zero is answered without asking Windows Forms. Any handle that no control of this process
    // owns also yields null, which sends callers to user32.
    return X_Handle==IntPtr.Zero ? null : Control.FromHandle(X_Handle);
  }
  //----------------------------------------
  public static IntPtr Get_foreground()
  {
    // When one of the program's forms is active, its own handle is returned, so the caller's later
    // calls take the Windows Forms branch.
    Form Active=Form.ActiveForm;
    return Active!=null ? Active.Handle : GetForegroundWindow();
  }
  public static string Get_text(IntPtr X_Handle)
  {
    Control C=Own(X_Handle);
    if (C!=null) return C.Text;
    // GetWindowText copies at most Capacity minus one characters, so a foreign caption longer than
    // 511 characters comes back cut. An own control's Text is not cut.
    StringBuilder Text=new StringBuilder(512);
    GetWindowText(X_Handle,Text,Text.Capacity);
    return Text.ToString();
  }
  public static string Get_class(IntPtr X_Handle)
  {
    Control C=Own(X_Handle);
    // Own controls report their .NET type name, and Find compares own forms with the same type
    // name, so the two stay consistent.
    if (C!=null) return C.GetType().Name;
    StringBuilder Text=new StringBuilder(256);
    GetClassName(X_Handle,Text,Text.Capacity);
    return Text.ToString();
  }
  /// <summary>A top-level window with this caption (and class, when given); zero when none.</summary>
  public static IntPtr Find(string X_Class,string X_Caption)
  {
    // Own forms are searched first and need an exact caption match; an empty X_Class matches any
    // form type.
    foreach (Form F in Application.OpenForms)
      if (F.Text==X_Caption && ("".Equals(X_Class) || F.GetType().Name==X_Class)) return F.Handle;
    // Empty strings become null so that FindWindow leaves that criterion out.
    return FindWindow("".Equals(X_Class) ? null : X_Class,"".Equals(X_Caption) ? null : X_Caption);
  }
  /// <summary>Adds the handles of the top-level windows (only the visible ones when X_Visible).</summary>
  public static void List_desktop(AL4.ArrayInt X_Array,bool X_Visible)
  {
    foreach (Form F in Application.OpenForms)
      if (!X_Visible || F.Visible) X_Array.Add((long)F.Handle);
    EnumWindows((H,P) => {
      // Windows already added from Application.OpenForms are recognized by Own and skipped, so no
      // handle is listed twice.
      if (Own(H)==null && (!X_Visible || IsWindowVisible(H))) X_Array.Add((long)H);
      return true;
    },IntPtr.Zero);
  }
  public static void List_child_windows(IntPtr X_Handle,AL4.ArrayInt X_Child)
  {
    Control C=Own(X_Handle);
    if (C!=null)
    {
      // Only the direct children of an own control are added, whereas EnumChildWindows below also
      // walks into the children's children.
      foreach (Control Child in C.Controls) X_Child.Add((long)Child.Handle);
      return;
    }
    EnumChildWindows(X_Handle,(H,P) => {
      X_Child.Add((long)H);
      return true;
    },IntPtr.Zero);
  }
  public static IntPtr Get_parent_window(IntPtr X_Handle)
  {
    Control C=Own(X_Handle);
    // A top-level own form has no Parent and gives zero.
    if (C!=null) return C.Parent!=null ? C.Parent.Handle : IntPtr.Zero;
    return GetParent(X_Handle);
  }
  public static bool Is_window(IntPtr X_Handle)
  {
    Control C=Own(X_Handle);
    // An own control counts as a window until it is disposed.
    return C!=null ? !C.IsDisposed : IsWindow(X_Handle);
  }
  public static bool Is_visible(IntPtr X_Handle)
  {
    Control C=Own(X_Handle);
    return C!=null ? C.Visible : IsWindowVisible(X_Handle);
  }
  public static bool Is_zoomed(IntPtr X_Handle)
  {
    Form F=Own(X_Handle) as Form;
    // Only forms have WindowState. An own control that is not a form falls through to IsZoomed on
    // its handle, and likewise to IsIconic below.
    return F!=null ? F.WindowState==FormWindowState.Maximized : IsZoomed(X_Handle);
  }
  public static bool Is_iconic(IntPtr X_Handle)
  {
    Form F=Own(X_Handle) as Form;
    return F!=null ? F.WindowState==FormWindowState.Minimized : IsIconic(X_Handle);
  }
  /// <summary>Adds x, y, width and height of the window to X_Coord.</summary>
  public static void Get_loc(IntPtr X_Handle,AL4.ArrayInt X_Coord)
  {
    Control C=Own(X_Handle);
    // R stays all zero when GetWindowRect fails, which yields 0, 0, 0, 0.
    int[] R=new int[4];
    if (C!=null)
    {
      // Top-level forms use their outer bounds, while child controls use their client area mapped
      // to the screen, so both report screen positions.
      System.Drawing.Rectangle B=C.Parent==null ? C.Bounds : C.RectangleToScreen(C.ClientRectangle);
      R=new int[] {B.Left,B.Top,B.Right,B.Bottom};
    }
    else GetWindowRect(X_Handle,R);
    X_Coord.Add(R[0]);
    X_Coord.Add(R[1]);
    // Right and bottom become width and height: a rectangle of 100, 50, 400, 250 gives 100, 50,
    // 300, 200.
    X_Coord.Add(R[2]-R[0]);
    X_Coord.Add(R[3]-R[1]);
  }
  /// <summary>Moves the window to X_X, X_Y when X_XY, and sizes it to X_W, X_H when both are positive.</summary>
  public static void Set_loc(IntPtr X_Handle,int X_X,int X_Y,bool X_XY,int X_W,int X_H)
  {
    // A zero or negative width or height leaves the size unchanged, for own controls and foreign
    // windows alike.
    bool Size=X_W>0 && X_H>0;
    Control C=Own(X_Handle);
    if (C!=null)
    {
      if (X_XY) C.Location=new System.Drawing.Point(X_X,X_Y);
      if (Size) C.Size=new System.Drawing.Size(X_W,X_H);
      return;
    }
    // With X_XY false and Size false the flags are 0x4|0x2|0x1, so nothing changes. X_After is
    // ignored because of SWP_NOZORDER.
    SetWindowPos(X_Handle,IntPtr.Zero,X_X,X_Y,X_W,X_H,SWP_NOZORDER|(X_XY ? 0 : SWP_NOMOVE)|(Size ? 0 : SWP_NOSIZE));
  }
  /// <summary>ShowWindow commands: 0 hide, 5 show, 6 minimize, 9 restore; X_Activate also activates it.</summary>
  public static void Show(IntPtr X_Handle,int X_Command,bool X_Activate)
  {
    Control C=Own(X_Handle);
    Form F=C as Form;
    if (C==null)
    {
      // Foreign windows receive X_Command as it is, so any ShowWindow number works there, not only
      // the four named ones.
      ShowWindow(X_Handle,X_Command);
      if (X_Activate) SetForegroundWindow(X_Handle);
      return;
    }
    switch (X_Command)
    {
      case SW_HIDE: C.Hide(); break;
      case SW_MINIMIZE: if (F!=null) F.WindowState=FormWindowState.Minimized; break;
      // The state is reset only when it differs, and then the control is shown in case it was
      // hidden.
      case SW_RESTORE: if (F!=null && F.WindowState!=FormWindowState.Normal) F.WindowState=FormWindowState.Normal; C.Show(); break;
      // SW_SHOW and every other number just show the control.
      default: C.Show(); break;
    }
    // Activation applies only to forms; for other own controls X_Activate has no effect.
    if (X_Activate && F!=null) F.Activate();
  }
  public static void Bring_to_front(IntPtr X_Handle)
  {
    Control C=Own(X_Handle);
    if (C!=null) C.BringToFront();
    else BringWindowToTop(X_Handle);
  }
  public static void Set_foreground(IntPtr X_Handle)
  {
    Form F=Own(X_Handle) as Form;
    if (F!=null) F.Activate();
    else SetForegroundWindow(X_Handle);
  }
  /// <summary>Presses and releases Esc in the window.</summary>
  public static void Send_escape(IntPtr X_Handle)
  {
    // Both messages are posted, so the call returns before the window has handled them.
    PostMessage(X_Handle,WM_KEYDOWN,(IntPtr)VK_ESCAPE,IntPtr.Zero);
    PostMessage(X_Handle,WM_KEYUP,(IntPtr)VK_ESCAPE,IntPtr.Zero);
  }
  public static void Close_window(IntPtr X_Handle)
  {
    Form F=Own(X_Handle) as Form;
    if (F!=null) F.Close();
    else PostMessage(X_Handle,WM_CLOSE,IntPtr.Zero,IntPtr.Zero);
  }
  /// <summary>Asks the application of the window to close; with X_Wait, waits until it has ended.</summary>
  public static void Close_app(IntPtr X_Handle,bool X_Wait)
  {
    if (Own(X_Handle)!=null)
    {
      // For the program's own window the whole application is told to exit, and X_Wait is not
      // used.
      Application.Exit();
      return;
    }
    int Process_id;
    // The process id is read before WM_CLOSE is posted, while the handle still names a window.
    GetWindowThreadProcessId(X_Handle,out Process_id);
    PostMessage(X_Handle,WM_CLOSE,IntPtr.Zero,IntPtr.Zero);
    if (!X_Wait || Process_id==0) return;
    try
    {
      // This waits with no time limit. GetProcessById throws ArgumentException when no such
      // process runs any more.
      System.Diagnostics.Process.GetProcessById(Process_id).WaitForExit();
    }
    catch (ArgumentException)
    {
      // The process has already ended.
    }
  }
}
