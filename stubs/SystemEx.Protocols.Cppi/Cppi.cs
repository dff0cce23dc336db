// Stand-in for the calibrator maker's CPPI telegram library (SystemEx.Protocols.Cppi), which is not
// available. Written from its callers (MySerialPort.SendTelegram, ADT223AMachine); the frame is this
// stand-in's own design:
//   0x55, address, command (2 bytes, high first), data length (2 bytes, high first), response,
//   data..., checksum (low byte of the sum of all bytes before it), DD CC BB AA.
// A request carries response 0; a reply carries the device's CResponse.
using System;
using System.Collections.Generic;

namespace SystemEx.Protocols.Cppi
{
    /// <summary>Response code of a reply frame.</summary>
    public enum CResponse : byte
    {
        Ok = 0,
        Error = 1,
        NoReply = 0xFF
    }

    /// <summary>Builds the frame of one CPPI telegram and parses it back.</summary>
    public class CDatagram
    {
        public const byte Start = 0x55;
        public static readonly byte[] End = { 0xDD, 0xCC, 0xBB, 0xAA };

        public byte Address { get; protected set; }
        public ushort Command { get; protected set; }
        public CResponse Response { get; protected set; }
        public byte[] Block { get; protected set; }
        public long DataLength { get { return Block == null ? 0 : Block.Length; } }

        /// <summary>An empty datagram: nothing was received.</summary>
        public CDatagram()
        {
            Response = CResponse.NoReply;
            Block = new byte[0];
        }

        /// <summary>Parses a received frame; a frame that does not check out gives CResponse.Error.</summary>
        public CDatagram(byte[] frame) : this()
        {
            if (frame == null || frame.Length == 0)
                return;
            int start = Array.IndexOf(frame, Start);
            int length = start < 0 || frame.Length - start < 12 ? -1 : (frame[start + 4] << 8) | frame[start + 5];
            if (length < 0 || frame.Length - start < 12 + length || Sum(frame, start, 7 + length) != frame[start + 7 + length])
            {
                Response = CResponse.Error;
                return;
            }
            Address = frame[start + 1];
            Command = (ushort)((frame[start + 2] << 8) | frame[start + 3]);
            Response = (CResponse)frame[start + 6];
            Block = new byte[length];
            Array.Copy(frame, start + 7, Block, 0, length);
        }

        public CDatagram(byte address, ushort command, CResponse response, byte[] data)
        {
            Address = address;
            Command = command;
            Response = response;
            Block = data ?? new byte[0];
        }

        /// <summary>The whole frame as sent on the line.</summary>
        public byte[] Telegram
        {
            get
            {
                List<byte> bytes = new List<byte> { Start, Address, (byte)(Command >> 8), (byte)Command,
                    (byte)(Block.Length >> 8), (byte)Block.Length, (byte)Response };
                bytes.AddRange(Block);
                bytes.Add(Sum(bytes.ToArray(), 0, bytes.Count));
                bytes.AddRange(End);
                return bytes.ToArray();
            }
        }

        private static byte Sum(byte[] bytes, int offset, int count)
        {
            int sum = 0;
            for (int i = offset; i < offset + count; i++)
                sum += bytes[i];
            return (byte)sum;
        }
    }

    /// <summary>A request telegram to the device at an address.</summary>
    public class CTelegram : CDatagram
    {
        public CTelegram(byte address, ushort command, byte[] data)
            : base(address, command, CResponse.Ok, data)
        {
        }
    }
}
