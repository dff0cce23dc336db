// Stand-in for an ADT223A or FenvoLix calibrator on a serial port: it serves one calibrator on a
// pseudo-terminal linked under a name Mono's SerialPort.GetPortNames lists, so the program finds it
// by its normal port scan. Run as root (the link goes into /dev) with LD_PRELOAD=libptyshim.so set
// for the program (see ptyshim.c).
//   mono Calibrator.exe ADT223A|FenvoLix [port link, default /dev/ttyUSB9] [firmware, e.g. "V02.10"]
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using SystemEx.Protocols.Cppi;

namespace Calibrator
{
    static class Program
    {
        static int Main(string[] args)
        {
            string kind = args.Length > 0 ? args[0].ToUpperInvariant() : string.Empty;
            Device device = kind == "ADT223A" ? new Adt223a() : kind == "FENVOLIX" ? (Device)new FenvoLix() : null;
            if (device == null)
            {
                Console.Error.WriteLine("usage: Calibrator ADT223A|FenvoLix [port link, default /dev/ttyUSB9] [firmware version]");
                return 2;
            }
            if (args.Length > 2)
                device.Version = args[2];
            string link = args.Length > 1 ? args[1] : "/dev/ttyUSB9";
            int master = Pty.Open(link);
            Console.WriteLine("{0} {1} on {2}", args[0], device.Version, link);
            Console.Out.Flush();
            Serve(master, device);
            return 0;
        }

        /// <summary>
        /// Splits what the program sends into text commands (ending with "\0") and CPPI telegrams
        /// (start byte, length in bytes 4-5, 12 bytes of frame around the data) and answers each.
        /// </summary>
        static void Serve(int master, Device device)
        {
            List<byte> received = new List<byte>();
            byte[] buffer = new byte[4096];
            while (true)
            {
                int count = Pty.Read(master, buffer);
                if (count < 0)
                    System.Threading.Thread.Sleep(50);
                for (int i = 0; i < count; i++)
                    received.Add(buffer[i]);
                while (received.Count > 0)
                {
                    int length;
                    byte[] reply;
                    if (received[0] == CDatagram.Start)
                    {
                        length = received.Count < 7 ? int.MaxValue : 12 + ((received[4] << 8) | received[5]);
                        if (received.Count < length)
                            break;
                        reply = device.Telegram(new CDatagram(received.GetRange(0, length).ToArray()));
                    }
                    else
                    {
                        length = received.IndexOf(0) + 1;
                        if (length == 0)
                            break;
                        reply = device.Command(Encoding.GetEncoding("iso-8859-1").GetString(received.ToArray(), 0, length - 1));
                    }
                    received.RemoveRange(0, length);
                    if (reply != null)
                        Pty.Write(master, reply);
                }
            }
        }
    }

    /// <summary>
    /// A pseudo-terminal from libc: the slave is set raw and kept open (so the master never sees a
    /// hang-up between the program's sessions) and linked under the port name.
    /// </summary>
    static class Pty
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        const int O_RDWR = 2, O_NOCTTY = 0x100;

        public static int Open(string link)
        {
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new InvalidOperationException("no pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
            int slave = open(slavePath, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            if (slave < 0 || tcgetattr(slave, termios) != 0)
                throw new InvalidOperationException(slavePath + ": errno " + Marshal.GetLastWin32Error());
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            unlink(link);
            if (symlink(slavePath, link) != 0)
                throw new InvalidOperationException(link + ": errno " + Marshal.GetLastWin32Error());
            return master;
        }

        public static int Read(int fd, byte[] buffer)
        {
            return (int)read(fd, buffer, (IntPtr)buffer.Length);
        }

        public static void Write(int fd, byte[] data)
        {
            for (int done = 0; done < data.Length;)
            {
                byte[] rest = new byte[data.Length - done];
                Array.Copy(data, done, rest, 0, rest.Length);
                int written = (int)write(fd, rest, (IntPtr)rest.Length);
                if (written <= 0)
                    return;
                done += written;
            }
        }
    }
}
