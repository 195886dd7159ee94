using System;
using System.Reflection;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// Typing into a C_Dialog_common: the keys go to the edit's window, the form takes them first
// (KeyPreview) and its key_down/key_press handlers keep the focused control in F_on_wh.
public class DialogTypingTests
{
	[Fact]
	public void Keys_typed_into_the_picture_size_edit_all_stay_in_it()
	{
		Program_start.Run_ui(() =>
		{
			// As Methods_C_Color_commander.Do_menu_item.cs opens it for MAX_SIZE_IMG_TO_PREVIEW.
			Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, dialog = C_Set_max_size_image.NoneObj_C_Set_max_size_image.hard_link;
			AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
			((C_Screen)screen.Obj).Do.CONSTRUCT();
			AL4_object.Object_assign_hard(ref dialog, C_Set_max_size_image.New().Obj);
			C_Set_max_size_image d = (C_Set_max_size_image)dialog.Obj;
			AL4_object.Object_assign_weak(ref d.F_Screen_, screen.Obj);
			d.Do.CONSTRUCT();
			C_Edit value = (C_Edit)d.F_Value.Obj;
			value.Do.M_Set_text("");
			d.Do.M_Show();
			WF.Application.DoEvents();
			WF.Control box = value.Native;
			box.Focus();
			MethodInfo wnd_proc = typeof(WF.Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (char c in "10240")
				foreach (int msg in new[] { 0x100, 0x102, 0x101 })   // WM_KEYDOWN, WM_CHAR, WM_KEYUP
				{
					WF.Message m = WF.Message.Create(box.Handle, msg, (IntPtr)(msg == 0x102 ? c : (int)WF.Keys.D0 + c - '0'), IntPtr.Zero);
					wnd_proc.Invoke(box, new object[] { m });
				}
			Assert.Same(value, d.F_on_wh.Obj);
			Assert.False(value.Erased);
			Assert.Equal("10240", ((C_Edit)d.F_Value.Obj).Do.M_Text());
		});
	}
}
