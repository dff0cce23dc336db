using System;
using System.Collections.Generic;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;

namespace Telveria.FW.Machine.FenvoLix
{
    [Serializable]
    public class FenvoLixTaskInfoBase : BaseCalTask
    {
        public override bool CreateInfo(BaseMachine machineBase) { return false; }

        public override bool DeleteInfo(BaseMachine machineBase) { return false; }

        /// <summary>
        /// Deletes every task of every kind on the device.
        /// </summary>
        public override bool DeleteAllTaskInfo(BaseMachine machineBase)
        {
            return machineBase is FenvoLixMachine && ((FenvoLixMachine)machineBase).DelAllTaskInfo();
        }

        public override bool ParseCalTask(CalibrationTaskData calTaskData) { return false; }

        public override CalibrationTaskData IntegrateCalTask() { return null; }

        public override bool ParseCalData(string taskContent) { return false; }

        public override string IntegrateCalData() { return string.Empty; }

        public override byte[] BinarySerializeCalData() { return null; }

        public override object BinaryDeserializeCalData(byte[] buffer) { return null; }

        public virtual List<string> GetErrorList(string type, int cycle, string direction) { return new List<string>(); }
    }
}
