/*
 * Value types laid out like the Win32 POINT and MSG structures: fields in declaration order,
 * handles and parameters as pointer-sized IntPtr, and message and time as 32-bit unsigned values.
 */
using System;
namespace IS.Helper
{
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }

    public struct MSG
    {
        public IntPtr hWnd;
        public UInt32 message;
        public IntPtr wParam;
        public IntPtr lParam;
        public UInt32 time;
        public POINT pt;
    }
    //https://docs.microsoft.com/en-us/windows/win32/api/winuser/ns-winuser-msg
}
