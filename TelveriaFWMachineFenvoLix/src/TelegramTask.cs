using System.Runtime.InteropServices;
using Telveria.FW.Common;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// The reply to R:OTASKFILE, byte for byte (no echo of the command): the Task record followed
    /// by its CRC, high byte first, the same check a task sent with W:OTASK carries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TelegramTask
    {
        private Task _task;
        private byte _crcHigh;
        private byte _crcLow;

        public Task Task
        {
            get { return _task; }
        }

        /// <summary>
        /// True when the record has a task type and its CRC matches; an empty or cut reply fails.
        /// </summary>
        public bool IsValidTelegram
        {
            get
            {
                Task task = _task;
                return task.TaskingType != TaskType.None && CheckCrc((byte*)&task, sizeof(Task), _crcHigh, _crcLow);
            }
        }

        /// <summary>
        /// Compares the CRC of size bytes at data with the two CRC bytes that follow them.
        /// </summary>
        public static bool CheckCrc(byte* data, int size, byte crcHigh, byte crcLow)
        {
            byte[] bytes = new byte[size];
            Marshal.Copy((System.IntPtr)data, bytes, 0, size);
            ushort crc = (ushort)new CRCEntity(CRCCoding.CRC16CCITT).Sum(bytes);
            return crcHigh == (byte)(crc >> 8) && crcLow == (byte)crc;
        }
    }

    /// <summary>
    /// The part of a Task before its results (the first 328 bytes), as R:OTASKHEAD sends it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TaskHeader
    {
        private fixed byte _data[328];
    }

    /// <summary>
    /// The reply to R:OTASKHEAD, byte for byte: the TaskHeader followed by its CRC, high byte first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TelegramTaskHeader
    {
        private TaskHeader _taskHeader;
        private byte _crcHigh;
        private byte _crcLow;

        public TaskHeader TaskHeader
        {
            get { return _taskHeader; }
        }

        /// <summary>
        /// True when the header has a task type (its first byte) and its CRC matches.
        /// </summary>
        public bool IsValid
        {
            get
            {
                TaskHeader header = _taskHeader;
                byte* data = (byte*)&header;
                return data[0] != 0 && TelegramTask.CheckCrc(data, sizeof(TaskHeader), _crcHigh, _crcLow);
            }
        }
    }
}
