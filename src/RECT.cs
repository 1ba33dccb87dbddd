/*
 * Keeps the four edges as 32-bit integers in declaration order, matching the layout of the Win32
 * RECT.
 */
using System;
using System.Runtime.InteropServices;

namespace LorveDex.GeoTypes
{
    /// <summary>
    /// Win32 rectangle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }
}
