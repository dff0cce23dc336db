using System;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Thrown by MySerialPort when AbortUIThread is set, to leave a command at once.
    /// </summary>
    public class AbortUIThreadException : Exception
    {
    }
}
