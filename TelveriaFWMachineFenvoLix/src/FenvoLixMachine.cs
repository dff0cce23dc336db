/*
 * Wraps one serial-connected instrument and exposes each supported command as a method. Most
 * methods build a CommandInfo from the port address and a colon-separated command, call Open, send
 * it through SerialPort.SendCommand and parse the text reply. The task-header, task-download and
 * raw task-creation methods instead send a fixed "255:" command string and, for the reads, copy
 * the reply bytes into a telegram struct. ReferenceVersion is shared state: the version readers
 * set it, and both range readers use its MasterVersion to adjust a reported minimum. The static
 * MajorVersion is shared by every instance, so the most recent constructor or OINTVER read decides
 * its value.
 */
namespace Telveria.FW.Machine.FenvoLix
{
    using System;
    using System.Text;
    using Telveria.FW.Common;
    using Telveria.FW.Machine.Base;

    /// <summary>
    /// FenvoLix 仪器的子类
    /// </summary>
    public class FenvoLixMachine : Telveria.FW.Machine.Base.BaseMachine
    {
        /// <summary>
        /// 仪器主版本
        /// </summary>
        public static int MajorVersion;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FenvoLixMachine()
        {
        }

        /// <summary>
        /// 构造函数，需要传入串口类
        /// </summary>
        /// <param name="mySerialPort">串口类</param>
        public FenvoLixMachine(MySerialPort mySerialPort) : base(mySerialPort) => MajorVersion = this.ReferenceVersion.MasterVersion;

        /// <summary>
        /// 取任务数
        /// </summary>
        /// <param name="taskType">任务类型</param>
        /// <returns>返回值</returns>
        public int GetTaskCount(int taskType)
        {
            // Reads how many tasks of one type are stored; taskType goes straight into the command
            // text, so ":R:OTASKCOUNT:2:" asks for type 2.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:OTASKCOUNT:" + taskType + ":", "\0", 200);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            int task = 0;
            // When IsRightData rejects the reply, the method returns 0, the same value as a real
            // empty task list.
            if (CommonMethod.IsRightData(result))
            {
                string[] temp = result.Split(':');
                // The count is taken from the fourth colon-separated field (index 3) of the raw
                // reply.
                task = CommonMethod.GetNativeIntFromZHCN(temp, 3);
            }

            return task;
        }

        /// <summary>
        /// 取任务参数
        /// </summary>
        /// <param name="taskType">任务类型</param>
        /// <param name="taskNumber">任务序号</param>
        /// <returns>返回格式成  合格:次数:保压时间:升压时间:</returns>
        public string GetTaskParameter(int taskType, int taskNumber)
        {
            string part = ":OTASKFILE:";
            // The reply is read until "DONE" rather than "\0", and an unusable reply yields
            // string.Empty, not null.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:OTASKFILE:" + taskType + ":" + taskNumber + ":", "DONE", 200);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            string message = string.Empty;

            if (CommonMethod.IsRightData(result))
            {
                message = this.ReplaceCommand(part, result);
            }

            return message;
        }

        /// <summary>
        /// 设置触摸屏到桌面
        /// </summary>
        /// <returns>返回OK</returns>
        public bool SetTopScreen()
        {
            // Unlike the other commands, this one is sent to the fixed address 255 instead of
            // SerialPort.Address; success means the reply contains "OK", matched case-sensitively.
            CommandInfo commandInfo = new CommandInfo(255, ":W:OGODESKTOP", "\0", 10);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);

            return result.Contains("OK");
        }

        /// <summary>
        /// 获取任务头文件
        /// </summary>
        /// <param name="typeIndex">任务类型</param>
        /// <param name="taskIndex">任务序号</param>
        /// <param name="header">头文件</param>
        /// <returns>结果</returns>
        public unsafe bool GetTaskHeader(int typeIndex, int taskIndex, out TaskHeader header)
        {
            // The command is sent as a prebuilt string with 3 as the second argument, bypassing
            // CommandInfo and Open, so the port must already be usable.
            string result = this.SerialPort.SendCommand($"255:R:OTASKHEAD:{typeIndex}:{taskIndex}", 3);
            // ISO-8859-1 maps each character 0–255 to one byte, so the reply text becomes raw
            // bytes without multi-byte expansion.
            byte[] bCommand = Encoding.GetEncoding("iso-8859-1").GetBytes(result);
            TelegramTaskHeader telegramTask = default;
            // Only the smaller of the reply length and the struct size is copied, so a short reply
            // leaves the remaining struct bytes at their default zero values and a long one is cut
            // off.
            fixed (byte* pSerialPortData = bCommand)
            {
                //copy bytes from serial interface to the telegram
                Win32.memcpy(&telegramTask, pSerialPortData, Math.Min(bCommand.Length, sizeof(TelegramTaskHeader)));
            }

            // The header is handed out even when the telegram is not valid, so callers must check
            // the return value before using it.
            header = telegramTask.TaskHeader;
            return telegramTask.IsValid;
        }

        /// <summary>
        /// 获取任务
        /// </summary>
        /// <param name="taskType">任务类型</param>
        /// <param name="taskNumber">任务号</param>
        /// <param name="task">返回任务</param>
        /// <returns>任务是否正确</returns>
        public unsafe bool GetTask(int taskType, int taskNumber, out Task task)
        {
            // Follows the same raw-telegram path as GetTaskHeader but with the OTASKFILE command
            // and the TelegramTask layout.
            string result = this.SerialPort.SendCommand($"255:R:OTASKFILE:{taskType}:{taskNumber}", 3);
            byte[] bCommand = Encoding.GetEncoding("iso-8859-1").GetBytes(result);
            TelegramTask telegramTask = default;
            fixed (byte* pSerialPortData = bCommand)
            {
                //copy bytes from serial interface to the telegram
                Win32.memcpy(&telegramTask, pSerialPortData, Math.Min(bCommand.Length, sizeof(TelegramTask)));
            }

            task = telegramTask.Task;
            return telegramTask.IsValidTelegram;
        }

        /// <summary>
        /// 获取仪器类型
        /// </summary>
        /// <returns>返回值，非法时为NULL</returns>
        public string GetMachineType()
        {
            try
            {
                string part = ":OTYPE:";
                CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:OTYPE:", "\0", 5);
                this.Open();
                string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
                // The reply and the ":OTYPE:" marker go to ResolveMessage with 0 and 1; the catch
                // block only rethrows, so any exception reaches the caller unchanged.
                return this.ResolveMessage(result, part, 0, 1);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取软件版本信息，注意仪器有两种版本
        /// </summary>
        /// <returns>返回仪器版本结构体</returns>
        public ReferenceVersionStruct GetMachineSoftwareVersion()
        {
            string part = ":OSOFTVER:";
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:OSOFTVER:", "\0", 5);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            string message = this.ReplaceCommand(part, result);

            // This stores the parsed version in ReferenceVersion but leaves the static
            // MajorVersion untouched, unlike GetMachineSoftwareVersionByOINTVER.
            return this.ReferenceVersion = ReferenceVersionStruct.ParseToAPC(message);
        }

        /// <summary>
        /// 获取软件版本信息，注意仪器有两种版本
        /// </summary>
        /// <returns>返回仪器版本结构体</returns>
        public ReferenceVersionStruct GetMachineSoftwareVersionByOINTVER()
        {
            string part = ":OINTVER:";
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:OINTVER:", "\0", 5);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            string message = this.ReplaceCommand(part, result);

            // Both the instance version and the static MajorVersion are refreshed here, so later
            // range reads and other instances see this version.
            this.ReferenceVersion = ReferenceVersionStruct.ParseToAPC(message);
            MajorVersion = this.ReferenceVersion.MasterVersion;
            return this.ReferenceVersion;
        }

        /// <summary>
        /// 获取设备序列号
        /// </summary>
        /// <returns>返回值</returns>
        public string GetMachineSequence()
        {
            string part = ":ODEVSN:";
            // The reply is returned after ReplaceCommand without any IsRightData check.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:ODEVSN:", "\0", 10);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            string message = this.ReplaceCommand(part, result);
            return message;
        }

        /// <summary>
        /// 获取高范围量程信息
        /// </summary>
        /// <returns>高范围量程信息</returns>
        public PressureRange GetHighPressureRange()
        {
            string part = ":ORANH:";
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:ORANH:", "\0", 20);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            PressureRange range;
            range = default;
            if (CommonMethod.IsRightData(result))
            {
                string tempResult = this.ReplaceCommand(part, result);
                // The reply must have at least three colon-separated fields (min, max, unit);
                // otherwise the default range with zero limits is stored and returned.
                string[] datas = tempResult.Split(':');

                /*returns positive and negative numbers*/
                if (datas.Length > 2)
                {
                    range.Min = CommonMethod.ConvertToDoubleFromZHCNString(datas[0]);
                    // ReferenceVersion should be read before this call; for MasterVersion 1 a
                    // reported minimum of exactly -100 becomes -95, for version 2 it becomes
                    // -90.5, and other versions keep -100.
                    if (this.ReferenceVersion.MasterVersion == 1)
                    {
                        if (range.Min == -100)
                        {
                            range.Min = -95;
                        }
                    }
                    else if (this.ReferenceVersion.MasterVersion == 2)
                    {
                        if (range.Min == -100)
                        {
                            range.Min = -90.5;
                        }
                    }

                    range.Max = CommonMethod.ConvertToDoubleFromZHCNString(datas[1]);
                    range.PUnit = CommonMethod.ConvertUnit(datas[2]);
                }
            }

            // The result, including an all-default range after a bad reply, replaces
            // HighPressureRange.
            this.HighPressureRange = range;
            return range;
        }

        /// <summary>
        /// 获取低范围量程信息
        /// </summary>
        /// <returns>低范围量程信息</returns>
        public PressureRange GetLowPressureRange()
        {
            string part = ":ORANL:";
            // Same parsing and version-dependent minimum as GetHighPressureRange, but for ORANL,
            // and the result is stored in LowPressureRange.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":R:ORANL:", "\0", 20);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            PressureRange range;
            range = default;
            if (CommonMethod.IsRightData(result))
            {
                string tempResult = this.ReplaceCommand(part, result);

                string[] datas = tempResult.Split(':');

                /*returns positive and negative numbers*/
                if (datas.Length > 2)
                {
                    range.Min = CommonMethod.ConvertToDoubleFromZHCNString(datas[0]);
                    // Example: with MasterVersion 2, a reply whose first field is -100 gives Min =
                    // -90.5.
                    if (this.ReferenceVersion.MasterVersion == 1)
                    {
                        if (range.Min == -100)
                        {
                            range.Min = -95;
                        }
                    }
                    else if (this.ReferenceVersion.MasterVersion == 2)
                    {
                        if (range.Min == -100)
                        {
                            range.Min = -90.5;
                        }
                    }

                    range.Max = CommonMethod.ConvertToDoubleFromZHCNString(datas[1]);
                    range.PUnit = CommonMethod.ConvertUnit(datas[2]);
                }
            }

            this.LowPressureRange = range;
            return range;
        }

        /// <summary>
        /// 删除某个任务文件
        /// </summary>
        /// <param name="taskType">任务类型</param>
        /// <param name="taskNum">任务号</param>
        /// <returns>返回成功与否，ok表示成功</returns>
        public bool DelTaskInfo(int taskType, int taskNum)
        {
            // The write command ends with the task number and has no trailing colon; success is
            // judged by CommonMethod.IsOK.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":W:ODELTASK:" + taskType + ":" + taskNum, "\0", 200);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            return CommonMethod.IsOK(result);
        }

        /// <summary>
        /// 删除所有任务文件
        /// </summary>
        /// <returns>成功与否</returns>
        public bool DelAllTaskInfo()
        {
            // Deletes all stored tasks in one command.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, ":W:OTASKFORMAT:", "\0", 5);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            return CommonMethod.IsOK(result);
        }

        /// <summary>
        /// 创建任务
        /// </summary>
        /// <param name="taskParameter">任务参数</param>
        /// <returns>存储成功与否</returns>
        public bool CreateTask(string taskParameter)
        {
            // Only the exact empty string is rejected without contacting the instrument.
            if (taskParameter == string.Empty)
            {
                return false;
            }

            string part = ":W:ONEWTASK:";
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, part + taskParameter, "\0", 30);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            return CommonMethod.IsOK(result);
        }

        public bool CreateTaskTimeSpanMore(string taskParameter)
        {
            if (taskParameter == string.Empty)
            {
                return false;
            }

            string part = ":W:ONEWTASK:";
            // Identical to CreateTask(string) except that 200 is passed instead of 30 as the
            // CommandInfo count.
            CommandInfo commandInfo = new CommandInfo(this.SerialPort.Address, part + taskParameter, "\0", 200);
            this.Open();
            string result = this.SerialPort.SendCommand(commandInfo.ToString(), commandInfo.StopFlag, commandInfo.EmptyCount);
            return CommonMethod.IsOK(result);
        }

        /// <summary>
        /// 创建任务，通过字节包
        /// </summary>
        /// <param name="taskNum">任务序号</param>
        /// <param name="package">任务</param>
        /// <returns>返回是否成功</returns>
        public bool CreateTask(int taskNum, string package)
        {
            // Sends a raw prebuilt command to address 255 with the package text inline; success
            // means the reply contains "OK".
            string result = this.SerialPort.SendCommand($"255:W:OTASK:{taskNum}:{package}", 10);
            return result.Contains("OK");
        }
    }
}
