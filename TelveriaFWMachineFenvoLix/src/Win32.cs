/*
 * Exposes the C runtime memcpy from msvcrt.dll through P/Invoke, so unsafe code can copy raw
 * memory between pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Resources;

namespace Telveria.FW.Machine.FenvoLix
{
    public class Win32
    {
        // - 此类目的是以DllImport方式调用Win32API

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe IntPtr memcpy(void* dest, void* source, int size);
    }
}
