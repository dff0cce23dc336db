/*
 * Wraps one serial port plus device reference data, and gives calls to open, close and probe that
 * port and to pull fields out of its colon-separated replies. CheckPortConnection opens the port,
 * sends an ":R:OTYPE:" query and judges the link by the reply alone. ResolveMessage relies on
 * ReplaceCommand to drop the echoed command before it selects fields. CopyParameters lets a second
 * instance share the same port and temperature list.
 */
using System;
using System.Collections.Generic;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.Machine.Base
{
    public class BaseMachine : IDisposable
    {
        #region fields

        private MySerialPort _serialPort;

        private bool connectionState;

        private ReferenceVersionStruct referenceVersion;

        private ReferenceData _equipData;

        private List<TemperatureUnit> temperatureArray;

        private PressureRange _highPressureRange;

        private PressureRange _lowPressureRange;
        #endregion

        #region properties

        public MySerialPort SerialPort
        {
            set { _serialPort = value; }

            get { return _serialPort; }
        }

        public bool ConnectionState
        {
            set { connectionState = value; }

            get { return connectionState; }
        }

        public ReferenceVersionStruct ReferenceVersion
        {
            set { referenceVersion = value; }

            get { return referenceVersion; }
        }

        public ReferenceData EquipData
        {
            set { _equipData = value; }

            get { return _equipData; }
        }

        public List<TemperatureUnit> TemperatureArray
        {
            set { temperatureArray = value; }

            get { return temperatureArray; }
        }

        public PressureRange HighPressureRange
        {
            set { _highPressureRange = value; }

            get { return _highPressureRange; }
        }

        public PressureRange LowPressureRange
        {
            set { _lowPressureRange = value; }

            get { return _lowPressureRange; }
        }
        #endregion

        #region membership functions

        public BaseMachine()
        {

        }

        ~BaseMachine()
        {
        }

        /// <summary>
        /// A null argument is replaced by a new MySerialPort, so this constructor never leaves
        /// SerialPort null; the parameterless constructor does leave it null.
        /// </summary>
        public BaseMachine(MySerialPort mySerialPort)
        {
            if (mySerialPort == null)
            {
                SerialPort = new MySerialPort();
            }
            else
            {
                SerialPort = mySerialPort;
            }
        }
        /// <summary>
        /// 检查端口连接状态
        /// </summary>
        /// <returns></returns>
        public bool CheckPortConnection()
        {
            bool flag = false;

            if (SerialPort == null)
            {
                return flag;
            }

            //根据命令检测
            CommandInfo cInfo = new CommandInfo(SerialPort.Address, ":R:OTYPE:", "\0", 10);

            // Open is called first so the probe goes out on an open port; an already open port is
            // left as it is.
            this.Open();
            string readValue = SerialPort.SendCommand(cInfo.ToString(), cInfo.StopFlag, cInfo.EmptyCount);

            // The result rests only on IsRightData of the reply, so any reply that passes that
            // check counts as connected.
            if (readValue.IsRightData())
            {
                flag = true;  //端口连接成功
            }
            
            return flag;
        }

        public bool Open()
        {
            bool flag = true;

            try
            {
                if (SerialPort == null)
                {
                    flag = false;
                }
                else
                {
                    // Opening is skipped when the port is already open, and the method still
                    // reports true in that case.
                    if (SerialPort.IsOpen == false)
                    {
                        SerialPort.Open();
                    }
                    flag = true;
                }
            }
            catch (Exception)
            {
                // Any exception thrown while opening is turned into a false return instead of
                // reaching the caller.
                flag = false;
            }

            return flag;
        }

        public bool Close()
        {
            try
            {
                if (SerialPort != null)
                {
                    if (SerialPort.IsOpen == true)
                    {
                        SerialPort.Close();
                    }
                }
            }
            catch (Exception)
            {
                // False is returned only when closing throws; a null or already closed port gives
                // true.
                return false;
            }

            return true;
        }

        public void Dispose()
        {
            if (SerialPort != null)
            {
                // Close and Dispose both run only while the port is open.
                if (SerialPort.IsOpen == true)
                {
                    SerialPort.Close();
                    SerialPort.Dispose();
                }
            }
        }

        /// <summary>
        /// 消息解释
        /// </summary>
        /// <param name="value">获得的原始字符串数据</param>
        /// <param name="cmd">命令</param>
        /// <param name="startIndex">所跳过的数据个数，从零开始计数</param>
        /// <param name="count">数据总长度</param>
        /// <returns></returns>
        public string ResolveMessage(string value, string cmd, int startIndex, int count)
        {
            string returnStr = string.Empty;

            ///如果返回值为空，返回
            if (!(value.IsRightData() && startIndex >= 0) || startIndex > (count - 1))
            {
                return returnStr;
            }

            // Fields are counted from the text after the echoed command. For cmd ":R:OTYPE:" and
            // value "01:R:OTYPE:12:34", the split gives ["12","34"], and startIndex 0 with count 2
            // returns "12:34".
            string cmdReturn = ReplaceCommand(cmd, value);
            string[] cmdSplitArray = cmdReturn.Split(new char[] { ':' });
            while (startIndex < count)
            {
                // Positions past the end of the split add an empty field, so startIndex 1 with
                // count 3 builds "34::", which is trimmed to "34:".
                if (startIndex >= cmdSplitArray.Length)
                {
                    returnStr += ":";
                }
                else
                {
                    returnStr = returnStr + cmdSplitArray[startIndex] + ":";
                }
                startIndex++;
            }

            /// 如果result最后一位是分隔符号，去之。
            if (returnStr.Contains(":") && (returnStr.LastIndexOf(":") == returnStr.Length - 1))
            {
                // Only one trailing colon is removed, so empty fields at the end keep their
                // separators except for the last one.
                returnStr = returnStr.Remove(returnStr.Length - 1, 1);
            }

            return returnStr;
        }

        /// <summary>
        /// 从接收到的数据中查找需要的信息
        /// </summary>
        /// <param name="cmd">发送的命令</param>
        /// <param name="value">返回的值</param>
        /// <returns>实际有用的值</returns>
        public string ReplaceCommand(string cmd, string value)
        {
            string returnStr = string.Empty;

            ///对输入值进行判断，如果为空，返回
            if (string.IsNullOrEmpty(cmd) || !value.IsRightData())
            {
                return returnStr;
            }

            ///字符串中包含发送命令值，取发送命令后面的字符串
            if (value.Contains(cmd))
            {
                int index = value.LastIndexOf(cmd);
                // The length argument takes everything from just after cmd to the end of value.
                returnStr = value.Substring(index + cmd.Length, value.Length - index - cmd.Length);
            }

            return returnStr;
        }

        public void CopyParameters(BaseMachine machine)
        {
            // Only the port and temperature list references are copied, so both machines then use
            // the same port object and the same list. All other data in the target is left
            // unchanged.
            this.SerialPort = machine.SerialPort;
            this.TemperatureArray = machine.TemperatureArray ;
        }
        #endregion
    }
}
