// Stand-in for user32's SendMessage, which this machine does not have: the message is delivered
// synchronously to the control of this process that owns the window handle, through its WndProc.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PublicLibrary
{
    public static class WinAPI
    {
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int MK_LBUTTON = 0x0001;

        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic);

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
                return 0;
            object[] args = { Message.Create(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam) };
            wndProc.Invoke(control, args);
            return ((Message)args[0]).Result.ToInt32();
        }
    }
}
