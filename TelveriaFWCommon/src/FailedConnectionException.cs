using System;

namespace Telveria.FW.Common
{
    /// <summary>
    /// A connection to a reference failed; MySerialPort reports it as a lost connection.
    /// </summary>
    public class FailedConnectionException : Exception
    {
    }
}
