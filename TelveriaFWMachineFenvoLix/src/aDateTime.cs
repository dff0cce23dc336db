/*
 * Holds a date and time as separate fields: a 16-bit year plus single-byte month, day, hour,
 * minute and second.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using Telveria.FW.Machine.FenvoLix.Structue;

namespace Telveria.FW.Machine.FenvoLix {
    public struct aDateTime {
        public UInt16 Year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Minute;
        public byte Second;
    }
}
