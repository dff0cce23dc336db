/*
 * Exposes the C runtime memcpy from msvcrt.dll to unsafe code, for raw byte copies between
 * pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;

namespace Telveria.FW.Machine
{
    public class Win32
    {
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        public unsafe static extern IntPtr memcpy(void* dest, void* source, int size);
    }
}
