using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// Keys as the main window takes them: the text box's own key path (WM_KEYDOWN, WM_CHAR), which
// passes each key by the form's KeyPreview first, and the form's On_key for the Ctrl keys.
public class KeyRouteTests
{
    static void Message(WF.Control X_C, int X_Msg, int X_W)
    {
        object[] m = { WF.Message.Create(X_C.Handle, X_Msg, (IntPtr)X_W, IntPtr.Zero) };
        typeof(WF.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(X_C, m);
    }

    static bool Pump(Func<bool> X_Done)
    {
        for (Stopwatch w = Stopwatch.StartNew(); !X_Done(); Thread.Sleep(10))
        {
            if (w.ElapsedMilliseconds > 20000) return false;
            WF.Application.DoEvents();
        }
        return true;
    }

    [Fact]
    public void Ctrl_V_pastes_into_the_folder_typed_in_the_address_bar()
    {
        string root = Path.Combine(Path.GetTempPath(), "keys_" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(root + "src");
        Directory.CreateDirectory(root + "dst");
        File.WriteAllText(root + "src/a.txt", "aaa");
        File.WriteAllText(root + "src/b.txt", "bbb");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = FileJobsTests.Main_window(root + "src/");
            C_Directory d = (C_Directory)m.Do.M_Current_proto().Obj;
            d.Do.M_Want_select("a.txt");
            d.Do.M_apply_wanted();
            m.Native.ActiveControl = ((C_Control)m.F_Editor.Obj).Native;
            m.Do.On_key(new WF.KeyEventArgs(WF.Keys.Control | WF.Keys.C), null, C_Form.Ev.key_down);

            // The address bar shows .../src/ with the caret at its start: End, then "../dst/".
            WF.TextBox address = (WF.TextBox)((C_Control)m.F_Address.Obj).Native;
            m.Native.ActiveControl = address;
            address.Select(0, 0);
            Message(address, 0x100, (int)WF.Keys.End);
            foreach (char c in "../dst/") Message(address, 0x102, c);
            Assert.True(Pump(() => ((C_Directory)m.Do.M_Current_proto().Obj).F_Path.Contains("dst")));
            m.Native.ActiveControl = ((C_Control)m.F_Editor.Obj).Native;
            m.Do.On_key(new WF.KeyEventArgs(WF.Keys.Control | WF.Keys.V), null, C_Form.Ev.key_down);
            Assert.True(Pump(() => File.Exists(root + "dst/a.txt")));
        });
    }
}
