/*
 * Builds a custom mouse cursor from an animated cursor file held in the assembly resources.
 * InitializeMyCursors writes that resource to a Theme folder under the startup path when the file
 * is absent and loads it through user32. It then swaps the native handle into a managed Cursor
 * object by reflection. MouseLeftKey exposes the result and stays the arrow cursor unless
 * initialization gets that far.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CalneVia.Windows.Drawing;
using CalneVia.Windows.Drawing.Properties;
namespace CalneVia.Windows.Drawing.Tolerance
{
    /// <summary>
    /// 鼠标光标
    /// </summary>
    internal class MyCursors
    {
        #region Win32API

        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFile")]
        private static extern IntPtr LoadCursorFromFile(string filename);
        [DllImport("user32.dll", EntryPoint = "SetCursor")]
        private static extern IntPtr SetCursor(IntPtr cursorhandle);
        [DllImport("user32.dll", EntryPoint = "DestroyCursor")]
        private static extern UInt32 DestroyCursor(IntPtr cursorhandle);

        #endregion

        #region Pubic field

        private static Cursor _MouseLeftKey = Cursors.Arrow;

        /// <summary>
        /// 鼠标左手指
        /// </summary>
        public static Cursor MouseLeftKey
        {
            get { return _MouseLeftKey; }
        }

        /// <summary>
        /// 初始化鼠标光标
        /// </summary>
        public static bool InitializeMyCursors()
        {
            try
            {
                string tempAniFile = Application.StartupPath + "\\Theme\\Cross.ani";
                if (!Directory.Exists(Path.GetDirectoryName(tempAniFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(tempAniFile));
                }
                if (!File.Exists(tempAniFile))
                {
                    // The file is only written when it is absent, so an existing Cross.ani is
                    // reused as it is, even if its contents differ from the resource.
                    File.WriteAllBytes(tempAniFile, Resources.Cross);
                }
                // A Cursor wrapping the current cursor handle is created first, which gives a
                // Cursor instance whose internal handle field can then be overwritten with the
                // loaded one.
                _MouseLeftKey = new Cursor(Cursor.Current.Handle);
                IntPtr h = LoadCursorFromFile(tempAniFile);
                _MouseLeftKey.GetType().InvokeMember("handle",
                    (System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic),
                    null,
                    _MouseLeftKey, new object[] { h });
                return true;
            }
            catch
            {
                // Any exception, such as a failed write or a missing field in the reflection call,
                // returns false; MouseLeftKey keeps whatever value it held when the exception
                // occurred.
                return false;
            }
        }
        #endregion
    }
}
