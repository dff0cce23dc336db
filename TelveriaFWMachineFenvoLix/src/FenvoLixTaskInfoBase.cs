using System;
using System.Collections.Generic;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;

namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// What the five FenvoLix task kinds share: the task definition and the results read from the
    /// device. The result lists are kept by key, with the cycle number (from 1) at the end of each
    /// key, e.g. "upReadingAsFound1". Used as it is only to delete every task on the device.
    /// </summary>
    [Serializable]
    public class FenvoLixTaskInfoBase : BaseCalTask
    {
        /// <summary>
        /// The task's number on the device, from 1.
        /// </summary>
        public int TaskNum { get; set; }

        public KindOfTask TaskClassification { get; set; }

        public int Repeats { get; set; }

        public int Decimals { get; set; }

        public int CalPoints { get; set; }

        public List<double> CalPointsList { get; set; }

        public List<double> StandardPointList { get; set; }

        public Tapping Tapped { get; set; }

        public DataFormatEnum DataFormat { get; set; }

        public HartProcessType HartProcess { get; set; }

        public TransferFunction TransferFun { get; set; }

        public STActionType SwitchActionType { get; set; }

        public Dictionary<string, List<string>> ExecuteResult { get; set; } = new Dictionary<string, List<string>>();

        public Dictionary<string, List<string>> ReadingErrorDict { get; set; } = new Dictionary<string, List<string>>();

        public Dictionary<string, List<string>> BackhaulErrorDict { get; set; } = new Dictionary<string, List<string>>();

        public Dictionary<string, List<string>> ToleranceDict { get; set; } = new Dictionary<string, List<string>>();

        public string StandardReadingError { get; set; }

        public string StandardBackhaulError { get; set; }

        public string StandardTapping { get; set; }

        public string StandardCycleError { get; set; }

        public string MaxReadingErrorAsFound { get; set; }

        public string MaxReadingErrorAsLeft { get; set; }

        public string MaxBackhaulErrorAsFound { get; set; }

        public string MaxBackhaulErrorAsLeft { get; set; }

        public string MaxTappingAsFound { get; set; }

        public string MaxTappingAsLeft { get; set; }

        public string MaxCycleErrorAsFound { get; set; }

        public string MaxCycleErrorAsLeft { get; set; }

        public string MaxDeadbandErrorAsFound { get; set; }

        public string MaxDeadbandErrorAsLeft { get; set; }

        public double TemperatureValueAsFound { get; set; }

        public double TemperatureValueAsLeft { get; set; }

        public double HumidityAsFound { get; set; }

        public double HumidityAsLeft { get; set; }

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

        /// <summary>
        /// The error list of one cycle (from 1) of "AsFound" or "AsLeft" in direction "Up" or
        /// "Down"; each task kind gives its own.
        /// </summary>
        public virtual List<string> GetErrorList(string type, int cycle, string direction) { return new List<string>(); }
    }
}
