/*
 * Drives an ADT223A device over a serial link in two styles: text commands wrapped in CommandInfo
 * frames and sent with SendCommand, and binary CPPI telegrams sent with SendTelegram. Each
 * text-command method calls Open, sends a ":R:" read, ":W:" write or ":T:" task command, and then
 * extracts a field, strips the echoed marker, or checks the reply for success. GetCPPITaskInfo
 * reads a task's calibration info and data with two telegrams of id 110 and copies the reply bytes
 * into structs. SendCPPITaskInfo writes calibration info with telegram 111. GetCopyLength bounds
 * each copy.
 */
using System;
using System.Linq;
using Telveria.FW.Common;
using SystemEx.Protocols.Cppi;
using Telveria.FW.Machine.Base;
using Telveria.FW.ApplicationData;
using System.Runtime.InteropServices;

namespace Telveria.FW.Machine.ADT223A
{
    public class ADT223AMachine : BaseMachine
    {

        public ADT223AMachine() { }

        public ADT223AMachine(MySerialPort mySerialPort)
            : base(mySerialPort)
        {
        }

        #region MachineInfo
        /// <summary>
        /// 获取机器任务数
        /// </summary>
        /// <returns></returns>
        public virtual int GetTaskCount()
        {
            string findString = ":TASKCOUNT:";
            string com = ":R:TASKCOUNT:";
            CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 20);

            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
            int count = 0;
            string strCount = ResolveMessage(mess, findString, 0, 1);
            // If TryParse fails, count stays 0, so a missing or non-numeric reply returns 0, the
            // same as a device with no tasks.
            int.TryParse(strCount, out count);
            return count;
        }

        /// <summary>
        /// 获取任务参数
        /// </summary>
        /// <param name="taskNumber"></param>
        /// <returns></returns>
        public virtual string GetTaskParameter(int taskNumber)
        {
            string findString = ":TASK:";
            // The task number is placed between colons, so task 5 gives ":R:TASK:5:".
            string com = ":R:TASK:" + taskNumber + ":";
            CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 20);

            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
            // The marker is passed to ReplaceCommand, and what it returns is given back as the
            // unparsed parameter string.
            mess = ReplaceCommand(findString, mess);
            return mess;
        }

        /// <summary>
        /// 设置网络查询界面为顶层界面
        /// </summary>
        /// <returns></returns>
        public bool SetTopScreen()
        {
            string com = ":W:OGODESKTOP";
            // Uses the fixed address 0xFF rather than SerialPort.Address, as the CPPI telegrams
            // also do.
            CommandInfo ci = new CommandInfo(0xFF, com, "\0", 10);

            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
            // Any reply containing "OK" anywhere counts as success.
            return mess.Contains("OK");
        }

        /// <summary>
        /// 获取机器型号
        /// </summary>
        /// <returns></returns>
        public virtual string GetMachineModel()
        {
            try
            {
                string findString = ":OMODEL:";
                string com = ":R:OMODEL:";
                CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 5);

                Open();
                string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
                return ResolveMessage(mess, findString,0,1);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取机器型号标记
        /// </summary>
        /// <returns></returns>
        public virtual string GetMachineSequence()
        {
            string findString = ":OCODE:";
            string com = ":R:OCODE:";
            CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 5);

            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
            return ResolveMessage(mess, findString, 0, 1);
        }

        /// <summary>
        /// 删除任务信息
        /// </summary>
        /// <param name="taskNum"></param>
        /// <returns></returns>
        public virtual bool DelTaskInfo(int taskNum)
        {
            // Unlike the read command, no colon follows the number, so task 3 gives
            // ":W:DELETETASK:3".
            string com = ":W:DELETETASK:" + taskNum;
            CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 20);
            
            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag,ci.EmptyCount);
            return CommonMethod.IsOK(mess);
        }

        /// <summary>
        /// 删除所有任务
        /// </summary>
        /// <returns></returns>
        public virtual bool DelAllTaskInfo()
        {
            string com = ":W:ERASETASK:";
            CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 40);

            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
            return CommonMethod.IsOK(mess);
        }

        /// <summary>
        /// 生成新任务
        /// </summary>
        /// <param name="taskParameter"></param>
        /// <returns></returns>
        public virtual bool CreateTask(string taskParameter)
        {
            // Only the empty string is rejected here, before the device is contacted. A null
            // parameter concatenates as empty and sends a bare ":T:TASK:".
            if (taskParameter == "")
            {
                return false;
            }
            string com = ":T:TASK:";
            CommandInfo ci = new CommandInfo(SerialPort.Address, com+taskParameter, "\0", 20);

            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag,ci.EmptyCount);

            return CommonMethod.IsOK(mess);
        }

        /// <summary>
        /// 获取机器软件版本
        /// </summary>
        /// <returns></returns>
        public virtual ReferenceVersionStruct GetMachineSoftwareVersion()
        {
            string findString = ":VERSION:";
            string com = ":R:VERSION:";
            CommandInfo ci = new CommandInfo(SerialPort.Address, com, "\0", 5);
            
            Open();
            string mess = SerialPort.SendCommand(ci.ToString(), ci.StopFlag, ci.EmptyCount);
            string version = ReplaceCommand(findString, mess);
            // The parsed version is stored in the inherited ReferenceVersion as well as returned,
            // so later code can read it without another request.
            return ReferenceVersion = ReferenceVersionStruct.ParseToDPC(version);
        }

        #endregion

        /// <summary>
        /// 获取任务信息
        /// </summary>
        /// <param name="taskNumber">任务编号</param>
        /// <param name="taskCPPI">任务信息结构体 输出参数</param>
        /// <returns>true：OK，false：Error</returns>
        public virtual unsafe bool GetCPPITaskInfo(int taskNumber, out ADT22XTaskCPPIStruct taskCPPI)
        {
            // Declared outside the try so the out parameter can be assigned on failure too. If the
            // second telegram throws, TaskCalInfo is already filled but TaskCalData keeps its
            // default value.
            ADT22XTaskCPPIStruct taskCPPITemp = new ADT22XTaskCPPIStruct();
            try
            {
                ADT22XTaskCPPICalInfoStruct taskCalInfoTemp = new ADT22XTaskCPPICalInfoStruct();
                // The payload is the task number as two big-endian bytes, then a selector: 0 for
                // calibration info, 1 for calibration data. For example, task 300 gives 0x01,
                // 0x2C, 0x00.
                CTelegram sendTelegram = new CTelegram((byte)0xFF, (ushort)110, new byte[] { (byte)(taskNumber >> 8), (byte)(taskNumber), (byte)0 });

                CDatagram receiveDatagram = SerialPort.SendTelegram(sendTelegram, 3);

                fixed (byte* pdata = receiveDatagram.Block)
                {
                    // Raw bytes are copied into the struct in the order the device sent them. A
                    // short reply copies fewer bytes, so the tail of the freshly created struct
                    // stays zero.
                    Win32.memcpy(&taskCalInfoTemp, pdata, GetCopyLength(receiveDatagram, sizeof(ADT22XTaskCPPICalInfoStruct)));
                }
                taskCPPITemp.TaskCalInfo = taskCalInfoTemp;

                ADT22XTaskCPPICalDataStruct taskCalData = new ADT22XTaskCPPICalDataStruct();
                sendTelegram = new CTelegram((byte)0xFF, (ushort)110, new byte[] { (byte)(taskNumber >> 8), (byte)(taskNumber), (byte)0x01 });

                receiveDatagram = SerialPort.SendTelegram(sendTelegram, 3);

                fixed (byte* pdata = receiveDatagram.Block)
                {
                    Win32.memcpy(&taskCalData, pdata, GetCopyLength(receiveDatagram, sizeof(ADT22XTaskCPPICalDataStruct)));
                }

                taskCPPITemp.TaskCalData = taskCalData;
            }
            catch
            {
                // Any exception from either exchange is absorbed and reported only as false.
                taskCPPI = taskCPPITemp;
                return false;
            }
            taskCPPI = taskCPPITemp;
            return true;
        }

        public virtual unsafe bool SendCPPITaskInfo(ADT22XTaskCPPICalInfoStruct taskInfo)
        {
            // The struct is marshalled into unmanaged memory and then copied into a byte array,
            // which becomes the telegram payload.
            int len = sizeof(ADT22XTaskCPPICalInfoStruct);
            byte[] bytes = new byte[len];
            IntPtr buffPtr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(taskInfo, buffPtr, false);

            Marshal.Copy(buffPtr, bytes, 0, len);
            Marshal.FreeHGlobal(buffPtr);

            CTelegram sendTelegram = new CTelegram((byte)0xFF, (ushort)111, bytes);

            CDatagram receiveDatagram = SerialPort.SendTelegram(sendTelegram, 30);
            // Only CResponse.Ok counts as success, and no reply data is read.
            return receiveDatagram.Response == CResponse.Ok;
        }

        private static int GetCopyLength(CDatagram datagram, int capacity)
        {
            // Clamps the reply's data length to the bytes actually received and then to the target
            // size. For example, a DataLength of 120 with a 100-byte block and a capacity of 64
            // gives 64. A DataLength of 40 gives 40. A null block or a negative length gives 0.
            long length = (long)datagram.DataLength;
            int available = datagram.Block == null ? 0 : datagram.Block.Length;
            if (length > available) length = available;
            if (length > capacity) length = capacity;
            return length < 0 ? 0 : (int)length;
        }
    }
}
