// Stand-in for what the ADT223A and FenvoLix calibrators share: the text command of the serial
// protocol ("255:R:NAME:args" + "\0", answered "255:R:NAME:" + data + "\0") and the made-up readings
// of a calibration run.
using System;
using System.Text;
using SystemEx.Protocols.Cppi;

namespace Calibrator
{
    abstract class Device
    {
        public string Version;

        /// <summary>
        /// Answers one text command (without its "\0"); null leaves it unanswered, as for a command
        /// the calibrator does not know.
        /// </summary>
        public byte[] Command(string command)
        {
            string[] fields = command.Split(':');
            if (fields.Length < 3)
                return null;
            string[] args = new string[Math.Max(fields.Length - 3, 0)];
            Array.Copy(fields, 3, args, 0, args.Length);
            object data = Answer(fields[2], args);
            byte[] raw = data as byte[];
            if (raw != null || data == null)
                return raw;
            return Encoding.GetEncoding("iso-8859-1").GetBytes(string.Format("{0}:{1}:{2}:{3}\0", fields[0], fields[1], fields[2], data));
        }

        /// <summary>
        /// The data of the reply to a command: text (sent after the echoed command) or raw bytes.
        /// </summary>
        protected abstract object Answer(string name, string[] args);

        public virtual byte[] Telegram(CDatagram request)
        {
            return null;
        }

        protected static int Number(string[] args, int index)
        {
            int value;
            return args.Length > index && int.TryParse(args[index], out value) ? value : -1;
        }

        /// <summary>
        /// A reading of a run: as found (run 0) off by 0.2 % of the span going up and 0.1 % going
        /// down, as left (run 1) a quarter of that.
        /// </summary>
        protected static double Deviation(double span, int run, bool up)
        {
            return span * (up ? 0.002 : 0.001) * (run == 0 ? 1 : 0.25);
        }

        /// <summary>
        /// The point of the input range mapped onto the output range (square root when asked).
        /// </summary>
        protected static double Scale(double point, double inLow, double inHigh, double outLow, double outHigh, bool squareRoot)
        {
            double ratio = inHigh == inLow ? 0 : (point - inLow) / (inHigh - inLow);
            return outLow + (squareRoot ? Math.Sqrt(Math.Max(ratio, 0)) : ratio) * (outHigh - outLow);
        }

        protected static unsafe byte[] ToBytes<T>(T value) where T : unmanaged
        {
            byte[] bytes = new byte[sizeof(T)];
            fixed (byte* p = bytes)
                *(T*)p = value;
            return bytes;
        }

        protected static unsafe T FromBytes<T>(byte[] bytes) where T : unmanaged
        {
            T value = default(T);
            fixed (byte* p = bytes)
                Buffer.MemoryCopy(p, &value, sizeof(T), Math.Min(bytes.Length, sizeof(T)));
            return value;
        }
    }
}
