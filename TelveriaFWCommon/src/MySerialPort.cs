/*
 * Extends SerialPort with text and byte request/reply helpers. Each helper clears the input
 * buffer, writes a command, then polls the port at short intervals and appends whatever has
 * arrived until a stop condition is met: stop text, a byte trailer, or a count of consecutive
 * empty polls. ExecuteCommand can strip configured substrings from the reply. The retrying
 * SendCommand overload serialises all instances through one static lock and reports success or
 * failure through CheckSerialPortConnectionEvent. Waiting uses the static Sleep, whose 20 ms steps
 * set the polling granularity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using SystemEx.Protocols.Cppi;

namespace Telveria.FW.Common
{
    /// <summary>
    /// 自定义的串行接口类
    /// </summary>
    public class MySerialPort : SerialPort
    {
        /// <summary>
        /// DefaultValue only informs designers; the backing field starts at int.MinValue, and the
        /// request methods do not use Address.
        /// </summary>
        [DefaultValue(1), Browsable(true), MonitoringDescription("Address")]
        public int Address { get { return _address; } set { _address = value; } }

        /// <summary>
        /// 如果连接不成功，特殊情况下需要进行弹出提示框，是否需要提示
        /// </summary>
        public bool ConnectionMsgAlarm { get { return _connectionMsgAlarm; } set { _connectionMsgAlarm = value; } }

        /// <summary>
        /// 是否打断UI的运行环境
        /// </summary>
        public bool AbortUIThread { get { return _abortUIThread; } set { _abortUIThread = value; } }

        /// <summary>
        /// 连接状态
        /// </summary>
        public bool ConncetionState { get { return _conncetionState; } set { _conncetionState = value; } }

        #region Fields

        //special byte
        private string appendString = string.Empty;
        /// <summary>
        /// Every constructor replaces this with the null-character, carriage-return and "DONE"
        /// strings that are stripped from ExecuteCommand replies.
        /// </summary>
        private string[] discardString = new string[] { string.Empty };

        private bool enabled = false;

        int _address = int.MinValue;

        /// <summary>
        /// Because this lock is static, the retrying SendCommand overload is serialised across
        /// every MySerialPort instance, not just per port.
        /// </summary>
        private static object _object = new object();

        bool _connectionMsgAlarm = true;
        bool _abortUIThread = false;
        bool _conncetionState;
        #endregion

        #region Events

        /// <summary>
        /// Delegate
        /// </summary>
        public event InitialApplicationParameterHandler InitialApplicationParameterEvent;
        /// <summary>
        /// Raised by Open only on failure, and by the retrying SendCommand after every call, with
        /// ConnectionState set to the outcome.
        /// </summary>
        public event CheckSerialPortConnectionHandler CheckSerialPortConnectionEvent;
        #endregion

        #region Properties

        /// <summary>
        /// ExecuteCommand appends this text to each command; the two-argument SendCommand does not
        /// use it and always appends "\0".
        /// </summary>
        public string AppendString
        {
            get { return appendString; }
            set { appendString = value; }
        }

        /// <summary>
        /// ExecuteCommand removes these substrings only after the stop flag has been detected, so a
        /// stop flag listed here is found first and then stripped from the reply.
        /// </summary>
        public string[] DiscardString
        {
            get { return discardString; }
            set { discardString = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        #endregion

        #region Constructors
        public MySerialPort()
        {
            // ISO-8859-1 maps each byte 0–255 to the character with the same code, so text written
            // and read through this port corresponds one to one with raw bytes.
            this.Encoding = Encoding.GetEncoding("iso-8859-1");
            // The large driver buffer leaves room for long replies to pile up between polls.
            this.ReadBufferSize = 10485760;// 1024*1024*10
            appendString = "\0";
            discardString = new string[] { "\0", "\r", "DONE" };
        }

        /// <summary>
        /// This constructor defaults to 9600 baud, no parity, 8 data bits and one stop bit.
        /// </summary>
        public MySerialPort(string portName)
            : base(portName, 9600, Parity.None, 8, StopBits.One)
        {
            this.Encoding = Encoding.GetEncoding("iso-8859-1");
            this.ReadBufferSize = 10485760;// 1024*1024*10
            appendString = "\0";
            discardString = new string[] { "\0", "\r", "DONE" };
        }

        public MySerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
            : base(portName, baudRate, parity, dataBits, stopBits)
        {
            this.Encoding = Encoding.GetEncoding("iso-8859-1");
            this.ReadBufferSize = 10485760;// 1024*1024*10
            appendString = "\0";
            discardString = new string[] { "\0", "\r", "DONE" };
        }
        #endregion

        #region Methods

        /// <summary>
        /// 同时打开，
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            // Declared without override, this hides SerialPort.Open, so code holding the object as
            // a SerialPort calls the base method and gets exceptions instead of false.
            bool state = true;
            try
            {
                // A port that is already open counts as success.
                if (!this.IsOpen)
                    base.Open();

                state = true;
            }
            catch (Exception)
            {
                state = false;
                // Only the failure path raises the event; a successful open reports nothing.
                if (CheckSerialPortConnectionEvent != null)
                {
                    CheckSerialPortConnectionEventArgs checkSerialPortConnectionEventArgs = new CheckSerialPortConnectionEventArgs();
                    checkSerialPortConnectionEventArgs.ConnectionState = state;
                    CheckSerialPortConnectionEvent(checkSerialPortConnectionEventArgs);
                }
            }
            return state;
        }

        /// <summary>
        /// send command and receive reply raw message
        /// </summary>
        /// <param name="command">command to send</param>
        /// <param name="stopFlag">stop flag, if received this stop string, 
        /// will stop receiving reply message.</param>
        /// <param name="emptyCount">the max empty count the received message. if receive empty message, will count it, 
        /// if reach this max number, will stop receiving.</param>
        /// <returns>reply message.</returns>
        public string ExecuteCommand(string command, string stopFlag, int emptyCount)
        {
            StringBuilder result = new StringBuilder();
            try
            {
                if (!IsOpen)
                    return string.Empty;

                // Dropping unread input first keeps stale bytes from an earlier exchange out of
                // this reply.
                DiscardInBuffer();
                Write(string.Format("{0}{1}", command, AppendString));
                int count = 0;
                while (IsOpen)
                {
                    Sleep(20);
                    // emptyCount counts consecutive silent polls of about 20 ms each, and any data
                    // resets it; with emptyCount 10, roughly 200 ms of silence ends the read, and
                    // zero or less ends it on the first silent poll.
                    if (BytesToRead == 0)
                    {
                        count++;
                        if (count >= emptyCount)
                            break;
                    }
                    else
                    {
                        count = 0;
                        result.Append(ReadExisting());
                        // The whole accumulated text is searched, so a stop flag split across two
                        // reads is still found; an empty stopFlag matches at index 0 and stops
                        // after the first read.
                        if (result.ToString().IndexOf(stopFlag) != -1)
                            break;
                    }
                }
                if (DiscardString != null && DiscardString.Length > 0)
                {
                    if (result.Length > 0)
                    {
                        // StringBuilder.Replace rejects a null or empty entry with an exception,
                        // which the general catch turns into Close and rethrow.
                        foreach (string s in DiscardString)
                            result = result.Replace(s, "");
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The port was closed or lost mid-exchange: it is closed, and any text gathered so
                // far is returned without the DiscardString step.
                Close();
            }
            catch (Exception)
            {
                // Other failures close the port and propagate to the caller.
                Close();
                throw;
            }
            return result.ToString();
        }

        /// <summary>
        /// 向串口发送指令
        /// </summary>
        /// <param name="command">指令</param>
        /// <param name="emptyOutCount">超时时间</param>
        /// <returns></returns>
        public string SendCommand(string command, int emptyOutCount)
        {
            string result = string.Empty;
            if (!IsOpen)
                return string.Empty;

            DiscardInBuffer();
            // Unlike ExecuteCommand there is no stop flag, no DiscardString cleanup and no
            // exception handling. The reply ends only after emptyOutCount consecutive silent polls
            // of about 60 ms each, since Sleep(50) runs in 20 ms steps.
            Write(string.Format("{0}{1}", command, "\0"));
            Console.WriteLine("{0}", command);
            int count = 0;
            while (true)
            {
                Sleep(50);
                // Under Mono, ReadExisting waits for data when none has arrived.
                string strData = BytesToRead > 0 ? ReadExisting() : string.Empty;
                if (strData == string.Empty)
                {
                    if (++count >= emptyOutCount)
                        break;
                }
                else
                {
                    count = 0;
                    // Any data resets the silence count, so a device that keeps sending keeps this
                    // loop running.
                    result += strData;
                }
            }
            return result;
        }

        public CDatagram SendTelegram(CTelegram message, uint emptyOutCount)
        {
            // Locks this instance, so concurrent telegrams on one port do not interleave; this
            // lock is separate from the static one used by SendCommand.
            lock (this)
            {
                List<byte> bytes = new List<byte>();
                // A closed port yields a CDatagram from its parameterless constructor instead of
                // an exception.
                if (!IsOpen)
                    return new CDatagram();

                //内部缓冲清空
                DiscardInBuffer();
                //串口写入
                Write(message.Telegram, 0, message.Telegram.Length);
                int count = 0;
                while (true)
                {
                    // Each pass waits about 20 ms, then reads exactly the number of bytes the
                    // driver reports as available.
                    System.Threading.Thread.Sleep(20);
                    int availableBytes = this.BytesToRead;
                    if (availableBytes > 0)
                    {
                        byte[] buffer = new byte[availableBytes];
                        Read(buffer, 0, availableBytes);
                        bytes.AddRange(buffer);
                        count = 0;
                    }
                    else
                    {
                        // emptyOutCount consecutive empty polls end the read; with 0, the first
                        // empty poll ends it.
                        if (++count >= emptyOutCount)
                            break;
                    }
                    int length = bytes.Count;
                    // The reply is complete when its last four bytes are DD CC BB AA in that
                    // order. The check runs after every poll, so a trailer that arrives ends the
                    // loop at once, and the trailer stays in the returned bytes.
                    if ((length >= 4)
                        && (bytes[length - 1] == 0xAA) //AA
                        && (bytes[length - 2] == 0xBB) //BB
                        && (bytes[length - 3] == 0xCC) //CC
                        && (bytes[length - 4] == 0xDD)) //DD
                    {
                        break;
                    }
                }
                // After a timeout, an incomplete reply is returned as well, holding whatever bytes
                // arrived.
                return new CDatagram(bytes.ToArray());
            }
        }

        /// <summary>
        /// send command and receive reply raw message.
        /// </summary>
        /// <param name="command">command to send</param>
        /// <param name="stopFlag">stop flag, if received this stop string, 
        /// will stop receiving reply message.</param>
        /// <param name="emptyCount">the max empty count the received message. if receive empty message, will count it, 
        /// if reach this max number, will stop receiving.</param>
        /// <returns>reply message.</returns>
        public string SendCommand(string command, string stopFlag, int emptyCount)
        {
            string result = "";
            bool state = false;
            try
            {
                // The exception is thrown and caught at once, so with AbortUIThread set nothing is
                // sent, "" is returned and the event still reports false.
                if (AbortUIThread)
                {
                    throw new AbortUIThreadException();
                }

                lock (_object)
                {
                    // Up to three attempts, 20 ms apart; the first non-empty reply ends the loop
                    // and counts as a working connection.
                    int count = 3;
                    string[] strArray = command.Split(':');
                    while (count > 0)
                    {
                        result = ExecuteCommand(command, stopFlag, emptyCount);
                        if (result.Length > 0)
                        {
                            state = true;
                            count = 0;
                        }
                        else
                        {
                            Thread.Sleep(20);
                            count--;
                        }
                    }
                }
            }
            catch (AbortUIThreadException)
            {
                //退出线程异常
            }
            catch (FailedConnectionException)
            {
                // An exception rethrown by ExecuteCommand ends all retries, and result stays empty
                // because earlier attempts returned nothing.
                state = false;
            }
            catch (Exception)
            {
                state = false;
            }
            finally
            {
                // Runs on every path, including the abort path, so subscribers get exactly one
                // report per call.
                if (CheckSerialPortConnectionEvent != null)
                {
                    CheckSerialPortConnectionEventArgs checkSerialPortConnectionEventArgs = new CheckSerialPortConnectionEventArgs();
                    checkSerialPortConnectionEventArgs.ConnectionState = state;
                    CheckSerialPortConnectionEvent(checkSerialPortConnectionEventArgs);
                }
            }
            return result;
        }
        public static void Sleep(uint milliSeconds)
        {
            // Waits in 20 ms steps until at least milliSeconds have passed on the wall clock, so
            // the delay rounds up. Sleep(50) sleeps three times for about 60 ms, and Sleep(0)
            // still sleeps once.
            DateTime dt = DateTime.Now;
            while (true)
            {
                Thread.Sleep(20);
                if ((DateTime.Now - dt).TotalMilliseconds >= milliSeconds)
                    break;
            }
        }

        #endregion
    }

    public class InitialSerialPortParametersEventArgs : EventArgs
    {
        int _address = 0xFF;
        string _portName = "COM1";
        int _baudRate = 9600;
        MySerialPort _serialPort;

        public int Address { get { return _address; } set { _address = value; } }
        public string PortName { get { return _portName; } set { _portName = value; } }
        public int BaudRate { get { return _baudRate; } set { _baudRate = value; } }

        public MySerialPort SerialPort { get { return _serialPort; } set { _serialPort = value; } }

    }

    /// <summary>
    /// Payload of CheckSerialPortConnectionEvent: ConnectionState is false after a failed Open or
    /// after a SendCommand that got no reply.
    /// </summary>
    public class CheckSerialPortConnectionEventArgs : EventArgs
    {
        bool connectionState;
        public bool ConnectionState { get { return connectionState; } set { connectionState = value; } }
    }

    
}
