/*
 * Holds one calibration task for an ADT223A and moves it between three forms: the device's CPPI
 * task structure, the generic CalibrationTaskData, and a colon-separated text record. CreateInfo
 * packs the instrument data and options into an ADT22XTaskCPPICalInfoStruct and sends it.
 * GetTaskParameter reads a task back by index, and ParseADT223ATaskInfo builds a fresh task object
 * from it, turning device floats into formatted strings. ParseADT223ATaskInfo and ParseCalData
 * both end by dispatching on the instrument type to a Caculate method. That method fills the
 * error, hysteresis, zero, span, deadband and average fields for each phase the device marked
 * Executed.
 */
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using System;
using System.Collections.Generic;
using System.Text;

namespace Telveria.FW.Machine.ADT223A
{
    /// <summary>
    /// The attribute lets the whole object, private fields included, pass through
    /// CommonMethod.BinarySerialize in BinarySerializeCalData and come back through
    /// BinaryDeserializeCalData.
    /// </summary>
    [Serializable]
    public class ADT223ACalTask : BaseCalTask
    {
        #region private field

        /// <summary>
        /// One-based task position. ParseADT223ATaskInfo stores the device index plus one, and
        /// DeleteInfo subtracts one before addressing the device. For example, device index 0
        /// becomes TaskNum 1 and is deleted again as index 0.
        /// </summary>
        private int _taskNum;
        /// <summary>
        /// Only SerialNumber is filled. ParseADT223ATaskInfo copies it from CalDataReferencePMSN of
        /// the as-found data into a new ReferenceData on each read-back.
        /// </summary>
        private ReferenceData _referDataPMAsFound;
        /// <summary>
        /// Filled like the as-found reference, but from CalDataReferencePMSN of the as-left data.
        /// </summary>
        private ReferenceData _referDataPMAsLeft;
        /// <summary>
        /// Sent to the device as UUTTransferFunc and passed to the transmitter calculation, where
        /// it shapes the expected output for each point. The text record stores it as an int at
        /// position 12.
        /// </summary>
        private TransferFunction _transferFun;
        /// <summary>
        /// Sent as HartProcessValue only for TC, RTD, Loop sensor and pressure transmitters.
        /// ParseADT223ATaskInfo does not read it back.
        /// </summary>
        private HARTProcess hartProcess;
        /// <summary>
        /// Carried through ParseCalTask, IntegrateCalTask and position 13 of the text record, and
        /// handed to CaculateSwitchResultHasSwitchOptions. CreateInfo does not put it into the
        /// structure it sends.
        /// </summary>
        private SwitchOptionsEnum switchOptions;                                       //开关选件开/关
        /// <summary>
        /// Sent inside SwitchOptions only for the four switch types, and read back from
        /// TaskSpecialOption for every type.
        /// </summary>
        private SwitchState switchSetState;
        /// <summary>
        /// ParseCalTask sets it from SwitchActionType. The device round trip sends and reads it
        /// through the SwitchOptions object.
        /// </summary>
        private ADT22XSwitchTripType switchTripType;
        /// <summary>
        /// Lower bound for the maximum hysteresis of a switch. A maximum hysteresis below it gives
        /// a negative deadband error.
        /// </summary>
        private float switchDeadbandMin;
        /// <summary>
        /// Upper bound for the maximum hysteresis of a switch. A maximum hysteresis above it gives
        /// a positive deadband error, and a value between the two bounds gives "0".
        /// </summary>
        private float switchDeadbandMax;
        /// <summary>
        /// Every Caculate method passes this as the decimals argument for all results it formats.
        /// On read-back it comes from UUTErrorDecimals, which CreateInfo derived from the tolerance
        /// string through GetDataDecimals.
        /// </summary>
        private int _toleranceDecimals;
        /// <summary>
        /// Sent in ThermoParameter only for the three TC types, and read back for every type.
        /// </summary>
        private CJCModeEnum _cJCMode;
        /// <summary>
        /// Parsed with float.TryParse before sending, so text that does not parse goes out as 0.
        /// Read-back stores the device float's ToString.
        /// </summary>
        private string _cJCNativeValue;
        /// <summary>
        /// For the tachometer, totalizer and instantaneous flow types it is sent as FlowCustomUnit
        /// through CommonMethod.Substring with 12. ParseADT223ATaskInfo restores it only for
        /// totalizers whose output unit code is 999.
        /// </summary>
        private string _outputUnitName;
        /// <summary>
        /// Sent in FlowParameter for the three flow types that build one, and read back from
        /// Special_FlowParam for every type.
        /// </summary>
        private float _pulseFrequency;
        /// <summary>
        /// Travels with PulseFrequency in the same FlowParameter, under the same rules.
        /// </summary>
        private float _kFactor;
        /// <summary>
        /// For totalizers CreateInfo sends this in place of the output maximum. Read-back restores
        /// it from OutputMaxNativeString, and the totalizer calculation uses it as the reference
        /// value for every reading.
        /// </summary>
        private double _total;
        /// <summary>
        /// CreateInfo uses this only for totalizers. Other types send UUTData.ToleranceNativeValue
        /// as UUTFSError and derive UUTErrorDecimals from it.
        /// </summary>
        private string _toleranceNativeValue;
        /// <summary>
        /// Sent separately from the list length, so the two may differ. On read-back it sets how
        /// many entries the loop takes from each device point list, and for switch types CreateInfo
        /// sends 1 instead.
        /// </summary>
        private int _calPoints;
        /// <summary>
        /// The device holds these as floats. The calculations compare the first and last entries
        /// against the range ends after narrowing both sides to float.
        /// </summary>
        private List<double> _calPointsList;

        /// <summary>
        /// Standard lists hold the input values, formatted with the input decimals, and process
        /// lists hold the output values, formatted with the output decimals. A NaN point becomes
        /// "------". Only the process lists are carried in the text record.
        /// </summary>
        private List<string> _asFoundUpStandardList, _asFoundUpProcessList;//asfound,正向校准点,测量点
        /// <summary>
        /// Filled in the same loop as the up lists, so after ParseADT223ATaskInfo each direction
        /// has exactly CalPoints entries.
        /// </summary>
        private List<string> _asFoundDownStandardList, _asFoundDownProcessList;//asfound,反向校准点,测量点
        /// <summary>
        /// Taken from CalDataAsLeft and filled even when that phase was not run. The results are
        /// computed only when IsCalibratedAsLeft is Executed.
        /// </summary>
        private List<string> _asLeftUpStandardList, _asLeftUpProcessList;//asleft,正向校准点,测量点
        /// <summary>
        /// The as-left downward counterparts. The calculations read them with the same rules as the
        /// as-found downward lists.
        /// </summary>
        private List<string> _asLeftDownStandardList, _asLeftDownProcessList;//asleft,反向校准点,测量点

        /// <summary>
        /// Each Caculate method replaces these lists wholesale for an Executed phase. For a phase
        /// not run, they keep whatever they held.
        /// </summary>
        private List<string> _errorAsFound,  _errorAsLeft;//误差值
        /// <summary>
        /// Set by the transmitter, indicator and switch-option calculations from the per-point
        /// errors. The totalizer calculation leaves them as they were.
        /// </summary>
        private List<string> _hysteresisErrorAsFound,  _hysteresisErrorAsLeft;//回差误差值

        /// <summary>
        /// Formatted strings. Transmitters and indicators use CaculatorMaxError, switches
        /// CaculatorMaxSwitchReadingError, and totalizers CaculatorMaxFlowVolumeTotalizersError.
        /// </summary>
        private string _maxErrorAsFound, _maxErrorAsLeft;//最大误差
        /// <summary>
        /// The minimum is set only by the switch calculations. Transmitters and indicators set the
        /// maximum alone.
        /// </summary>
        private string _maxHysteresisErrorAsFound,  _minHysteresisErrorAsFound;//asfound,最大回差误差、最小回差误差值
        /// <summary>
        /// As-left counterparts, set under the same per-type rules as the as-found pair.
        /// </summary>
        private string _maxHysteresisErrorAsLeft, _minHysteresisErrorAsLeft;//asleft,最大回差误差、最小回差误差值
        /// <summary>
        /// Holds "0" inside the switch deadband bounds, the signed distance to the nearer bound
        /// outside them, or "------" when the maximum hysteresis does not parse as a float.
        /// </summary>
        private string _DeadbandErrorAsFound,  _DeadbandErrorAsLeft;//asfound,死区误差
        /// <summary>
        /// "------" whenever the last calibration point does not equal the range top at float
        /// precision, or when no error list was produced.
        /// </summary>
        private string _spanErrorAsFound,  _spanErrorAsLeft;//asfound,量程误差
        /// <summary>
        /// Copied from the first entry of the error list when the first calibration point equals
        /// the range bottom at float precision.
        /// </summary>
        private string _zeroErrorAsFound,  _zeroErrorAsLeft;//零点误差
        /// <summary>
        /// Switch calculations set all three. The totalizer calculation sets only the upward
        /// average and the error, leaving the downward average unchanged.
        /// </summary>
        private string _averageUpAsFound, _averageDownAsFound, _averageErrorAsFound;//flow
        /// <summary>
        /// As-left averages, set under the same per-type rules as the as-found ones.
        /// </summary>
        private string _averageUpAsLeft, _averageDownAsLeft, _averageErrorAsLeft;//flow

        /// <summary>
        /// GetTaskParameter sets this from the machine on the calling instance.
        /// ParseADT223ATaskInfo then reads it from that same instance to tag the new task's
        /// temperature. A null or empty array leaves the tag unset.
        /// </summary>
        private List<TemperatureUnit> _temperatureUnitArray;                    //温度类
        #endregion private field

        #region property

        /// <summary>
        /// 任务通道序号
        /// </summary>
        public int TaskNum
        {
            get { return _taskNum; }
            set { _taskNum = value; }
        }

        /// <summary>
        /// AsFound中参考压力模块的序列号
        /// </summary>
        public ReferenceData ReferDataPMAsFound
        {
            get { return _referDataPMAsFound; }
            set { _referDataPMAsFound = value; }
        }

        /// <summary>
        /// AsLeft中参考压力模块的序列号
        /// </summary>
        public ReferenceData ReferDataPMAsLeft
        {
            get { return _referDataPMAsLeft; }
            set { _referDataPMAsLeft = value; }
        }

        /// <summary>
        /// 传输功能
        /// </summary>
        public TransferFunction TransferFun
        {
            get { return _transferFun; }
            set { _transferFun = value; }
        }

        /// <summary>
        /// HART选件的当前状态
        /// </summary>
        public HARTProcess HARTProcess
        {
            get { return hartProcess; }
            set { hartProcess = value; }
        }

        /// <summary>
        /// 开关校准做一点还是做两点
        /// </summary>
        public SwitchOptionsEnum SwitchOptions
        {
            get { return switchOptions; }
            set { switchOptions = value; }
        }

        /// <summary>
        /// 开关选件的开关状态
        /// </summary>
        public SwitchState SwitchSetState
        {
            get { return switchSetState; }
            set { switchSetState = value; }
        }

        /// <summary>
        /// 开关选件跳变方式
        /// </summary>
        public ADT22XSwitchTripType SwitchTripType
        {
            get { return switchTripType; }
            set { switchTripType = value; }
        }

        /// <summary>
        /// 开关选件回差误差最小值
        /// </summary>
        public float SwitchDeadbandMin
        {
            get { return switchDeadbandMin; }
            set { switchDeadbandMin = value; }
        }

        /// <summary>
        /// 开关选件回差误差最大值
        /// </summary>
        public float SwitchDeadbandMax
        {
            get { return switchDeadbandMax; }
            set { switchDeadbandMax = value; }
        }

        /// <summary>
        /// 指定测量误差/错误位的小数点位置
        /// </summary>
        public int ToleranceDecimals
        {
            get { return _toleranceDecimals; }
            set { _toleranceDecimals = value; }
        }

        /// <summary>
        /// cjc的工作模式
        /// </summary>
        public CJCModeEnum CJCMode
        {
            get { return _cJCMode; }
            set { _cJCMode = value; }
        }

        /// <summary>
        /// cjc的数值(single, user unit)
        /// </summary>
        public string CJCNativeValue
        {
            get { return _cJCNativeValue; }
            set { _cJCNativeValue = value; }
        }

        /// <summary>
        /// 输出流量单位的名字，如果unit ID = 999 则无效。
        /// </summary>
        public string OutputUnitName
        {
            get { return _outputUnitName; }
            set { _outputUnitName = value; }
        }

        /// <summary>
        /// 输入pulse for flow output type
        /// </summary>
        public float PulseFrequency
        {
            get { return _pulseFrequency; }
            set { _pulseFrequency = value; }
        }

        /// <summary>
        /// 输入k factor for flow output type
        /// </summary>
        public float KFactor
        {
            get { return _kFactor; }
            set { _kFactor = value; }
        }

        /// <summary>
        /// Total
        /// </summary>
        public double Total
        {
            get { return _total; }
            // For totalizers this is both the value CreateInfo sends and the reference the
            // calculation measures against.
            set { _total = value; }
        }

        /// <summary>
        /// 任务里指定的一个以工程单位传给UUT的错误值
        /// </summary>
        public string ToleranceNativeValue
        {
            get { return _toleranceNativeValue; }
            set { _toleranceNativeValue = value; }
        }

        /// <summary>
        /// 校验点数量
        /// </summary>
        public int CalPoints
        {
            get { return _calPoints; }
            set { _calPoints = value; }
        }

        /// <summary>
        /// 校验点/每个输出或输入值，取决于被测UUT的类型
        /// </summary>
        public List<double> CalPointsList
        {
            get { return _calPointsList; }
            // The setter stores the list reference itself, so ParseCalTask and IntegrateCalTask
            // leave this task and the CalibrationTaskData sharing one list.
            set { _calPointsList = value; }
        }

        /// <summary>
        /// AsFound正向标准逻辑值
        /// </summary>
        public List<string> AsFoundUpStandardList
        {
            get { return _asFoundUpStandardList; }
            set { _asFoundUpStandardList = value; }
        }

        /// <summary>
        /// AsFound正向设备逻辑值
        /// </summary>
        public List<string> AsFoundUpProcessList
        {
            get { return _asFoundUpProcessList; }
            set { _asFoundUpProcessList = value; }
        }

        /// <summary>
        /// AsFound反向标准逻辑值
        /// </summary>
        public List<string> AsFoundDownStandardList
        {
            get { return _asFoundDownStandardList; }
            set { _asFoundDownStandardList = value; }
        }

        /// <summary>
        /// AsFound反向设备逻辑值
        /// </summary>
        public List<string> AsFoundDownProcessList
        {
            get { return _asFoundDownProcessList; }
            set { _asFoundDownProcessList = value; }
        }

        /// <summary>
        /// AsLeft正向标准逻辑值
        /// </summary>
        public List<string> AsLeftUpStandardList
        {
            get { return _asLeftUpStandardList; }
            set { _asLeftUpStandardList = value; }
        }

        /// <summary>
        /// AsLeft正向设备逻辑值
        /// </summary>
        public List<string> AsLeftUpProcessList
        {
            get { return _asLeftUpProcessList; }
            set { _asLeftUpProcessList = value; }
        }

        /// <summary>
        /// AsLeft反向标准逻辑值
        /// </summary>
        public List<string> AsLeftDownStandardList
        {
            get { return _asLeftDownStandardList; }
            set { _asLeftDownStandardList = value; }
        }

        /// <summary>
        /// AsLeft反向设备逻辑值
        /// </summary>
        public List<string> AsLeftDownProcessList
        {
            get { return _asLeftDownProcessList; }
            set { _asLeftDownProcessList = value; }
        }

        /// <summary>
        /// AsFound误差值
        /// </summary>
        public List<string> ErrorAsFound
        {
            get { return _errorAsFound; }
            set { _errorAsFound = value; }
        }

        /// <summary>
        /// AsLeft误差值
        /// </summary>
        public List<string> ErrorAsLeft
        {
            get { return _errorAsLeft; }
            set { _errorAsLeft = value; }
        }

        /// <summary>
        /// AsFound回差误差值
        /// </summary>
        public List<string> HysteresisErrorAsFound
        {
            get { return _hysteresisErrorAsFound; }
            set { _hysteresisErrorAsFound = value; }
        }

        /// <summary>
        /// AsLeft回差误差值
        /// </summary>
        public List<string> HysteresisErrorAsLeft
        {
            get { return _hysteresisErrorAsLeft; }
            set { _hysteresisErrorAsLeft = value; }
        }

        /// <summary>
        /// AsFound最大误差
        /// </summary>
        public string MaxErrorAsFound
        {
            get { return _maxErrorAsFound; }
            set { _maxErrorAsFound = value; }
        }

        /// <summary>
        /// AcLeft最大误差
        /// </summary>
        public string MaxErrorAsLeft
        {
            get { return _maxErrorAsLeft; }
            set { _maxErrorAsLeft = value; }
        }

        /// <summary>
        /// AsFound最大回差误差值
        /// </summary>
        public string MaxHysteresisErrorAsFound
        {
            get { return _maxHysteresisErrorAsFound; }
            set { _maxHysteresisErrorAsFound = value; }
        }

        /// <summary>
        /// AsFound最小回差误差值
        /// </summary>
        public string MinHysteresisErrorAsFound
        {
            get { return _minHysteresisErrorAsFound; }
            set { _minHysteresisErrorAsFound = value; }
        }

        /// <summary>
        /// AsLeft最大回差误差值
        /// </summary>
        public string MaxHysteresisErrorAsLeft
        {
            get { return _maxHysteresisErrorAsLeft; }
            set { _maxHysteresisErrorAsLeft = value; }
        }

        /// <summary>
        /// AsLeft最小回差误差值
        /// </summary>
        public string MinHysteresisErrorAsLeft
        {
            get { return _minHysteresisErrorAsLeft; }
            set { _minHysteresisErrorAsLeft = value; }
        }

        /// <summary>
        /// AsFound死区误差
        /// </summary>
        public string DeadbandErrorAsFound
        {
            get { return _DeadbandErrorAsFound; }
            set { _DeadbandErrorAsFound = value; }
        }

        /// <summary>
        /// AsLeft死区误差
        /// </summary>
        public string DeadbandErrorAsLeft
        {
            get { return _DeadbandErrorAsLeft; }
            set { _DeadbandErrorAsLeft = value; }
        }

        /// <summary>
        /// AsFound量程误差
        /// </summary>
        public string SpanErrorAsFound
        {
            get { return _spanErrorAsFound; }
            set { _spanErrorAsFound = value; }
        }

        /// <summary>
        /// AsLeft量程误差
        /// </summary>
        public string SpanErrorAsLeft
        {
            get { return _spanErrorAsLeft; }
            set { _spanErrorAsLeft = value; }
        }

        /// <summary>
        /// AsFound零点误差
        /// </summary>
        public string ZeroErrorAsFound
        {
            get { return _zeroErrorAsFound; }
            set { _zeroErrorAsFound = value; }
        }

        /// <summary>
        /// AsLeft零点误差
        /// </summary>
        public string ZeroErrorAsLeft
        {
            get { return _zeroErrorAsLeft; }
            set { _zeroErrorAsLeft = value; }
        }

        /// <summary>
        /// AsFound平均流量（上行）
        /// </summary>
        public string AverageUpAsFound
        {
            get { return _averageUpAsFound; }
            set { _averageUpAsFound = value; }
        }

        /// <summary>
        /// AsFound平均流量（下行）
        /// </summary>
        public string AverageDownAsFound
        {
            get { return _averageDownAsFound; }
            set { _averageDownAsFound = value; }
        }

        /// <summary>
        /// AsFound平均流量误差
        /// </summary>
        public string AverageErrorAsFound
        {
            get { return _averageErrorAsFound; }
            set { _averageErrorAsFound = value; }
        }

        /// <summary>
        /// AsLeft平均流量（上行）
        /// </summary>
        public string AverageUpAsLeft
        {
            get { return _averageUpAsLeft; }
            set { _averageUpAsLeft = value; }
        }

        /// <summary>
        /// AsLeft平均流量（下行）
        /// </summary>
        public string AverageDownAsLeft
        {
            get { return _averageDownAsLeft; }
            set { _averageDownAsLeft = value; }
        }

        /// <summary>
        /// AsLeft平均流量误差
        /// </summary>
        public string AverageErrorAsLeft
        {
            get { return _averageErrorAsLeft; }
            set { _averageErrorAsLeft = value; }
        }
        #endregion property

        /// <summary>
        /// 构造函数
        /// </summary>
        public ADT223ACalTask()
        {
            // Both objects exist from the start, so ParseCalData can write UUTData.UutTypeID
            // without a null check. ParseADT223ATaskInfo later replaces UUTData with a fresh
            // InstrumentData.
            UUTData = new InstrumentData();
            ReferData = new ReferenceData();
        }

        #region Override Method

        /// <summary>
        /// Builds the full task structure from this object and its UUTData, then returns what
        /// SendCPPITaskInfo returns. Fields that do not parse become 0. An input or output unit
        /// name that does not match an ADT22XUnit member throws instead of returning false.
        /// CreateInfo also writes OutputAppNumber back into UUTData for indicator types.
        /// </summary>
        public override bool CreateInfo(BaseMachine machineBase)
        {
            //验证设备是否为ADT
            if (!(machineBase is ADT223AMachine))
            {
                // A machine of another type gets false before anything is built or sent.
                return false;
            }

            ADT223AMachine adt = (ADT223AMachine)machineBase;
            //验证对象是否为空
            if (UUTData == null)
            {
                // UUTData is read on almost every line below, so a null one stops the send here.
                return false;
            }
            //CPPI上传任务信息
            ADT22XTaskCPPICalInfoStruct taskInfo = new ADT22XTaskCPPICalInfoStruct();
            // A task created on the calibrator without a fixed type is sent as a generic pressure
            // indicator. TaskIsCalCreated records this so ParseADT223ATaskInfo can restore
            // P_DialPressureGauges on read-back. The two lines must stay in step.
            taskInfo.UUTType = UUTData.UutTypeID == InstrumentTypeEnum.P_DialPressureGauges ? InstrumentTypeEnum.P_DigitalPressureGauges : UUTData.UutTypeID;//如果模板不区分类型就传通用产品类型

            // Identity, name, customer tag and operator all pass through CommonMethod.Substring
            // with 12 as its length argument before sending.
            taskInfo.UUTID = Common.CommonMethod.Substring(UUTData.Identity, 12);
            taskInfo.TaskIsCalCreated = (UUTData.UutTypeID == InstrumentTypeEnum.P_DialPressureGauges);
            taskInfo.UpdateDateTime = UpdateDateTime;
            // Every task is sent with status 0, whatever the device held before for that slot.
            taskInfo.TaskStatus = 0;

            // Chooses UUTAsCalCategory. Types not listed here keep whatever value the new taskInfo
            // was created with. Delta-pressure flowmeters, instantaneous flowmeters, signal
            // isolators and IP converters are among them.
            switch (UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                    taskInfo.UUTAsCalCategory = ADT22XAsCalCategory.Signal;
                    break;

                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    taskInfo.UUTAsCalCategory = ADT22XAsCalCategory.FlowTotalizer;
                    break;

                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                case InstrumentTypeEnum.P_PressureSwitches:
                    taskInfo.UUTAsCalCategory = ADT22XAsCalCategory.Switch;
                    break;

                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.TC_Transmitters:
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                case InstrumentTypeEnum.P_PressureTransmitters:
                    taskInfo.UUTAsCalCategory = ADT22XAsCalCategory.Transmitter;
                    break;

                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                case InstrumentTypeEnum.Loop_LoopIndicators:
                case InstrumentTypeEnum.P_DigitalPressureGauges:
                case InstrumentTypeEnum.P_DialPressureGauges:
                    taskInfo.UUTAsCalCategory = ADT22XAsCalCategory.Indicator;
                    // This writes into the task's own UUTData, so the change outlives the call. It
                    // is the value copied into UUTOutputAppNumber further down.
                    UUTData.OutputAppNumber = 83886080;
                    break;
            }

            //设备名称
            taskInfo.UUTName = Common.CommonMethod.Substring(TaskName, 12);
            //客户编号
            taskInfo.UUTCustomer = null == UUTData.Customer ? string.Empty : Common.CommonMethod.Substring(UUTData.Customer.Tag, 12);
            //被测设备操作人
            taskInfo.TaskOperator = Common.CommonMethod.Substring(Operator, 12);
            taskInfo.TaskTemperature = (float)TemperatureValue;
            taskInfo.TaskHumidity = (float)Humidity;
            // The names do not follow their roles. controlCount is the input data bits,
            // switchDecimals the input decimals, switchBits the output data bits and
            // thermoDecimals the output decimals. They are only defaults, used when the task's own
            // InputDataBits, InputDecimals, OutputDataBits or OutputDecimals is 0. Any type not
            // matched below leaves all four at 0.
            int controlCount = 0, switchBits = 0, switchDecimals = 0, thermoDecimals = 0;
            float minfloat;
            List<float> fList = null;
            SpecialParameter specialParam;
            SpecialSwitchOption specialSwitchOption;
            bool isOk;

            switch (UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                case InstrumentTypeEnum.TC_Transmitters:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                    // Temperature and flow types get a fixed 6 data bits and 4 decimals on both
                    // sides.
                    controlCount = switchBits = 6;
                    switchDecimals = thermoDecimals = 4;
                    break;

                case InstrumentTypeEnum.P_DigitalPressureGauges:
                case InstrumentTypeEnum.P_PressureTransmitters:
                case InstrumentTypeEnum.P_PressureSwitches:
                case InstrumentTypeEnum.P_DialPressureGauges:
                    // Pressure types take input bits and decimals from the pressure lookup for the
                    // input unit. The output copies them, except that a pressure transmitter's
                    // output is fixed at 6 bits and 4 decimals.
                    ADT223AMethod.GetDataBitsAndDecimals(UUTData.InputAppNumber, Constant.All_PRESSURE_ITEM, UUTData.InputUnitName, out controlCount, out switchDecimals);
                    switchBits = controlCount;
                    thermoDecimals = switchDecimals;
                    if (UUTData.UutTypeID == InstrumentTypeEnum.P_PressureTransmitters)
                    {
                        switchBits = 6;
                        thermoDecimals = 4;
                    }
                    break;

                case InstrumentTypeEnum.P_IPConverters:
                    // IP converters have a fixed input of 6 bits and 4 decimals. Their output
                    // defaults come from the pressure lookup with the InputAppNumber and the
                    // output unit name.
                    controlCount = 6;
                    switchDecimals = 4;
                    ADT223AMethod.GetDataBitsAndDecimals(UUTData.InputAppNumber, Constant.All_PRESSURE_ITEM, UUTData.OutputUnitName, out switchBits, out thermoDecimals);
                    break;

                case InstrumentTypeEnum.Loop_LoopIndicators:
                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    // Loop types look up the input side with LOOP_INPUT_ITEM and the input unit,
                    // and the output side separately with LOOP_OUTPUT_ITEM and the output unit.
                    ADT223AMethod.GetDataBitsAndDecimals(UUTData.InputAppNumber, Constant.LOOP_INPUT_ITEM, UUTData.InputUnitName, out controlCount, out switchDecimals);
                    ADT223AMethod.GetDataBitsAndDecimals(UUTData.InputAppNumber, Constant.LOOP_OUTPUT_ITEM, UUTData.OutputUnitName, out switchBits, out thermoDecimals);
                    break;
            }

            taskInfo.UUTInputAppNumber = UUTData.InputAppNumber;
            minfloat = 0;
            // float.TryParse sets minfloat to 0 when the string is null or does not parse in the
            // current culture, so such a minimum goes out as 0. The same holds for every TryParse
            // below.
            float.TryParse(UUTData.InputMinNativeString, out minfloat);
            taskInfo.UUTInputMin = minfloat;
            minfloat = 0;
            float.TryParse(UUTData.InputMaxNativeString, out minfloat);
            taskInfo.UUTInputMax = minfloat;
            // Enum.Parse throws if the simplified unit name is not an ADT22XUnit member, ignoring
            // case. An unknown unit therefore aborts the whole send with an exception rather than
            // returning false. An empty name falls back: the totalizer form keeps no unit (Flow),
            // the dial-gauge form only its input unit, which the output then reads in too.
            string inputUnitName = string.IsNullOrEmpty(UUTData.InputUnitName) ? ADT22XUnit.Flow.ToString() : UUTData.InputUnitName;
            taskInfo.UUTInputUnit = (ADT22XUnit)Enum.Parse(typeof(ADT22XUnit), CommonMethod.ConvertToSimpleUnit(inputUnitName), true);
            // A stored value of 0 means "use the default". For example, InputDecimals 0 with
            // switchDecimals 3 sends 3, while InputDecimals 2 sends 2 whatever the default was.
            taskInfo.UUTInputDecimals = InputDecimals == 0 ? switchDecimals : InputDecimals;
            taskInfo.UUTInputDataBits = InputDataBits == 0 ? controlCount : InputDataBits;
            taskInfo.UUTOutputAppNumber = UUTData.OutputAppNumber;
            minfloat = 0;
            float.TryParse(UUTData.OutputMinNativeString, out minfloat);
            taskInfo.UUTOutputMin = minfloat;
            minfloat = 0;
            float.TryParse(UUTData.OutputMaxNativeString, out minfloat);
            // A totalizer keeps its total and tolerance on the task, not on the instrument; the
            // read-back takes them from the output maximum and the full-scale error.
            bool totalizer = UUTData.UutTypeID == InstrumentTypeEnum.Flow_FlowVolumeTotalizers;
            taskInfo.UUTOutputMax = totalizer ? (float)Total : minfloat;
            // An empty output unit name falls back to inputUnitName. That is the instrument's
            // input unit, or Flow when that is empty too.
            taskInfo.UUTOutputUnit = (ADT22XUnit)Enum.Parse(typeof(ADT22XUnit), CommonMethod.ConvertToSimpleUnit(string.IsNullOrEmpty(UUTData.OutputUnitName) ? inputUnitName : UUTData.OutputUnitName), true);
            taskInfo.UUTOutputDecimals = OutputDecimals == 0 ? thermoDecimals : OutputDecimals;
            taskInfo.UUTOutputDataBits = OutputDataBits == 0 ? switchBits : OutputDataBits;
            taskInfo.UUTTransferFunc = TransferFun;
            minfloat = 0;
            // The same string feeds both UUTFSError and UUTErrorDecimals, so the decimals come
            // from how the tolerance is written, not from ToleranceDecimals.
            string tolerance = totalizer ? ToleranceNativeValue : UUTData.ToleranceNativeValue;
            float.TryParse(tolerance, out minfloat);
            taskInfo.UUTFSError = minfloat;
            minfloat = 0;
            // The reading error and the full-scale percent follow the same parse-or-0 rule as the
            // ranges.
            float.TryParse(UUTData.ReadErrorValue, out minfloat);
            taskInfo.UUTRDError = minfloat;
            taskInfo.UUTErrorDecimals = ADT223AMethod.GetDataDecimals(tolerance);
            minfloat = 0;
            float.TryParse(UUTData.FSPercent, out minfloat);
            taskInfo.UUTFSPercent = minfloat;
            fList = new List<float>();
            // CalPointsList must not be null here, since reading Count on a null list throws. Each
            // double is narrowed to float for the device.
            for (int i = 0; i < CalPointsList.Count; i++)
            {
                fList.Add((float)CalPointsList[i]);
            }
            taskInfo.TaskCalPointList = fList;
            // Sent from CalPoints, not from the list length. The switch branches below override
            // both for one-point switches.
            taskInfo.TaskCalPoints = CalPoints;

            //特殊选件赋值
            specialParam = new SpecialParameter();
            specialSwitchOption = new SpecialSwitchOption();
            switch (UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                case InstrumentTypeEnum.TC_Transmitters:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                    ThermoParameter thermoParam = new ThermoParameter();
                    thermoParam.TCCJC_Mode = CJCMode;
                    minfloat = 0;
                    // An unparsable CJC value goes out as 0.
                    float.TryParse(CJCNativeValue, out minfloat);
                    thermoParam.TCCJC_Value = minfloat;

                    specialParam.Special_ThermoParam = thermoParam;

                    //温度开关只有一点
                    if (UUTData.UutTypeID == InstrumentTypeEnum.TC_SwitchesThermostats)
                    {
                        float singleFloat = 0;
                        // A set point that does not parse becomes 0 and is sent as the single
                        // calibration point.
                        float.TryParse(UUTData.SetPointNativeString, out singleFloat);
                        // The list built from CalPointsList is replaced by the set point alone,
                        // and TaskCalPoints is forced to 1.
                        fList.Clear();
                        fList.Add(singleFloat);
                        taskInfo.TaskCalPointList = fList;
                        taskInfo.TaskCalPoints = 1;

                        // Only the four switch settings of this task are copied. SwitchOptions
                        // itself is not part of this object.
                        specialSwitchOption.Special_SwitchOpt = new SwitchOptions()
                        {
                            SwitchSetState = SwitchSetState,
                            SwitchTripType = SwitchTripType,
                            SwitchDeadbandMin = SwitchDeadbandMin,
                            SwitchDeadbandMax = SwitchDeadbandMax
                        };
                    }
                    if (UUTData.UutTypeID == InstrumentTypeEnum.TC_Transmitters)
                    {
                        // Among the TC types, only transmitters also send the HART value.
                        specialSwitchOption.HartProcessValue = HARTProcess;
                    }
                    break;

                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                    // Delta-pressure flowmeters do not take this branch, so they send an empty
                    // SpecialParameter.
                    specialParam.Special_FlowParam = new FlowParameter()
                    {
                        FlowCustomUnit = Common.CommonMethod.Substring(OutputUnitName, 12),
                        FlowPulse = PulseFrequency,
                        FlowK = KFactor
                    };
                    break;

                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                case InstrumentTypeEnum.P_PressureTransmitters:
                    // RTD, Loop sensor and pressure transmitters send only the HART value. Their
                    // SpecialParameter stays empty.
                    specialSwitchOption.HartProcessValue = HARTProcess;
                    break;

                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                case InstrumentTypeEnum.P_PressureSwitches:
                    //开关为一点时重新赋值
                    float setPointFloat = 0;
                    // fList is the same list already assigned at TaskCalPointList. Clearing and
                    // refilling it leaves just the set point, parsed as 0 when invalid.
                    float.TryParse(UUTData.SetPointNativeString, out setPointFloat);
                    // Same one-point rule as the thermo switch: the set point replaces the list and
                    // the point count is forced to 1.
                    fList.Clear();
                    fList.Add(setPointFloat);
                    taskInfo.TaskCalPointList = fList;
                    taskInfo.TaskCalPoints = 1;

                    specialSwitchOption.Special_SwitchOpt = new SwitchOptions()
                    {
                        SwitchSetState = SwitchSetState,
                        SwitchTripType = SwitchTripType,
                        SwitchDeadbandMin = SwitchDeadbandMin,
                        SwitchDeadbandMax = SwitchDeadbandMax
                    };
                    break;
            }
            taskInfo.TaskSpecialParameter = specialParam;
            taskInfo.TaskSpecialOption = specialSwitchOption;

            // The result is whatever the machine reports for the send. No local state changes on
            // failure.
            isOk = adt.SendCPPITaskInfo(taskInfo);
            return isOk;
        }

        /// <summary>
        /// Deletes one task on the device. The one-based TaskNum becomes a zero-based index, so
        /// TaskNum 3 deletes index 2. A TaskNum of 0 stays 0 and addresses the first task.
        /// </summary>
        public override bool DeleteInfo(BaseMachine machineBase)
        {
            int index = TaskNum;
            if (index > 0)
            {
                index = index - 1;
            }

            //验证设备是否为ADT
            if (!(machineBase is ADT223AMachine))
            {
                return false;
            }

            ADT223AMachine adt = (ADT223AMachine)machineBase;
            // Returns the machine's result unchanged. Nothing on this object is cleared.
            bool isSucceed = adt.DelTaskInfo(index);
            return isSucceed;
        }

        /// <summary>
        /// 删除显示器中所有任务信息
        /// </summary>
        /// <param name="machineBase"></param>
        /// <returns></returns>
        public override bool DeleteAllTaskInfo(BaseMachine machineBase)
        {
            //验证设备是否为ADT
            if (!(machineBase is ADT223AMachine))
            {
                // Non-ADT223A machines get false without contacting any device.
                return false;
            }

            ADT223AMachine adt = (ADT223AMachine)machineBase;
            bool isSucceed = adt.DelAllTaskInfo();
            return isSucceed;
        }

        /// <summary>
        /// 获取任务个数
        /// </summary>
        /// <returns>任务个数</returns>
        public int GetTaskCount(BaseMachine machineBase)
        {
            //验证设备是否为ADT
            if (!(machineBase is ADT223AMachine))
            {
                // For another machine type this returns 0 and leaves TaskCount as it was.
                return 0;
            }
            ADT223AMachine adt = (ADT223AMachine)machineBase;
            // Stores the device count in the inherited TaskCount before returning it.
            TaskCount = adt.GetTaskCount();
            return TaskCount;
        }

        /// <summary>
        /// 根据机器、获取任务信息（返回此类型，用于任务激活接口）
        /// </summary>
        /// <param name="machineBase">机器类型</param>
        /// <param name="taskParams">任务索引</param>
        /// <returns>信息对象</returns>
        public ADT223ACalTask GetTaskParameter(BaseMachine machineBase, int taskParams)
        {
            //验证设备是否为ADT
            if (!(machineBase is ADT223AMachine))
            {
                return null;
            }
            // Must run before ParseADT223ATaskInfo, which reads _temperatureUnitArray on this
            // instance to tag the new task's temperature unit.
            _temperatureUnitArray = machineBase.TemperatureArray;
            ADT223AMachine adt = (ADT223AMachine)machineBase;
            ADT22XTaskCPPIStruct taskCPPI = new ADT22XTaskCPPIStruct();
            // taskParams is a zero-based device index. The returned task's TaskNum is that index
            // plus one.
            bool getReturn = adt.GetCPPITaskInfo(taskParams, out taskCPPI);
            if (getReturn)
            {
                // The result is a new object. This instance only lends it ReferData and the
                // temperature units, and ReferenceVersion is copied from the machine afterwards.
                ADT223ACalTask task = ParseADT223ATaskInfo(taskCPPI, taskParams);
                task.ReferenceVersion = adt.ReferenceVersion;
                return task;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 解析校准任务
        /// </summary>
        /// <param name="calTaskData">校准任务数据结构体</param>
        /// <returns>验证返回值</returns>
        public override bool ParseCalTask(CalibrationTaskData calTaskData)
        {
            // Rejects a null task or a task without UUTData and leaves this object unchanged.
            // Otherwise every listed field is overwritten and true is returned.
            bool validate = true;
            if (null == calTaskData || null == calTaskData.UUTData)
            {
                validate = false;
                return validate;
            }
            //解析
            this.TaskID = calTaskData.TaskID;
            this.TaskName = calTaskData.TaskName;
            this.TemperatureValue = calTaskData.TemperatureValue;
            this.TemperatureUnitTag = calTaskData.TemperatureUnitTag;
            this.Humidity = calTaskData.Humidity;
            this.HumidityUnitTag = calTaskData.HumidityUnitTag;
            this.Operator = calTaskData.Operator;
            this.CreateDateTime = calTaskData.CreateDateTime;
            // UUTData and CalPointsList are shared by reference with calTaskData, so later edits
            // on either side show on both.
            this.UUTData = calTaskData.UUTData;
            this.InputDataBits = calTaskData.InputDataBits;
            this.InputDecimals = calTaskData.InputDecimals;
            this.OutputDataBits = calTaskData.OutputDataBits;
            this.OutputDecimals = calTaskData.OutputDecimals;
            this.TransferFun = calTaskData.TransferFun;
            // SwitchSetState, SwitchDeadbandMin, SwitchDeadbandMax and HARTProcess are not taken
            // from calTaskData. They keep their current values here.
            this.SwitchOptions = calTaskData.SwitchOptions;
            // Any action type other than High maps to Low.
            this.SwitchTripType = calTaskData.SwitchActionType == STActionType.High ? ADT22XSwitchTripType.High : ADT22XSwitchTripType.Low;
            this.CJCMode = calTaskData.CJCMode;
            this.CJCNativeValue = calTaskData.CJCNativeValue;
            this.ToleranceNativeValue = calTaskData.ToleranceNativeValue;
            this.ToleranceDecimals = calTaskData.ToleranceDecimals;
            this.Total = calTaskData.Total;
            this.PulseFrequency = calTaskData.PulseFrequency;
            this.KFactor = calTaskData.KFactor;
            this.OutputUnitName = calTaskData.OutputUnitName;
            this.CalPoints = calTaskData.CalPoints;
            this.CalPointsList = calTaskData.CalPointsList;
            this.UpdateDateTime = calTaskData.UpdateDateTime;
            return validate;
        }

        /// <summary>
        /// 把自身校准任务转换为通用类型校准任务
        /// </summary>
        /// <returns>通用类型校准任务</returns>
        public override CalibrationTaskData IntegrateCalTask()
        {
            // Builds a new CalibrationTaskData mirroring the fields ParseCalTask reads. UUTData
            // and CalPointsList are passed as references, not copies.
            CalibrationTaskData calTaskData = new CalibrationTaskData();
            calTaskData.TaskID = this.TaskID;
            calTaskData.TaskName = this.TaskName;
            calTaskData.TemperatureValue = this.TemperatureValue;
            calTaskData.TemperatureUnitTag = this.TemperatureUnitTag;
            calTaskData.Humidity = this.Humidity;
            calTaskData.HumidityUnitTag = this.HumidityUnitTag;
            calTaskData.Operator = this.Operator;
            calTaskData.CreateDateTime = this.CreateDateTime;
            calTaskData.UUTData = this.UUTData;
            calTaskData.InputDataBits = this.InputDataBits;
            calTaskData.InputDecimals = this.InputDecimals;
            calTaskData.OutputDataBits = this.OutputDataBits;
            calTaskData.OutputDecimals = this.OutputDecimals;
            calTaskData.TransferFun = this.TransferFun;
            calTaskData.SwitchOptions = this.SwitchOptions;
            calTaskData.CJCMode = this.CJCMode;
            calTaskData.CJCNativeValue = this.CJCNativeValue;
            calTaskData.ToleranceNativeValue = this.ToleranceNativeValue;
            calTaskData.ToleranceDecimals = this.ToleranceDecimals;
            calTaskData.Total = this.Total;
            calTaskData.PulseFrequency = this.PulseFrequency;
            calTaskData.KFactor = this.KFactor;
            calTaskData.OutputUnitName = this.OutputUnitName;
            calTaskData.CalPoints = this.CalPoints;
            calTaskData.CalPointsList = this.CalPointsList;
            calTaskData.UpdateDateTime = this.UpdateDateTime;
            calTaskData.Repeats = 1;//副本数量恒为1
            calTaskData.MeasureItem = MeasureItemIPConverter.None;//测量项恒为None.
            // Passing the separator along lets consumers format native numeric strings the same
            // way IntegrateCalData does.
            calTaskData.NumberDecimalSeparator = this.NumberDecimalSeparator;
            return calTaskData;
        }

        /// <summary>
        /// 解析校准数据
        /// </summary>
        /// <param name="dataContent">校准数据</param>
        /// <returns>验证返回值</returns>
        public override bool ParseCalData(string dataContent)
        {
            // Null, empty or all-whitespace content returns false with nothing changed. Otherwise
            // fields are read by position and the results are recomputed.
            bool validate = true;
            if (string.IsNullOrEmpty(dataContent) || dataContent.Trim().Length == 0)
            {
                validate = false;
                return validate;
            }

            // Field positions 0 to 31 match the order IntegrateCalData writes them, so a change to
            // either method's order needs the same change in the other.
            string[] arrTaskInfo = dataContent.Split(new char[] { ':' });
            // 1.解析出任务相关信息
            TaskName = CommonMethod.GetZHCNStringValue(arrTaskInfo, 0);
            TemperatureValue = CommonMethod.GetNativeDoubleFromZHCN(arrTaskInfo, 1);
            TemperatureUnitTag = CommonMethod.GetZHCNStringValue(arrTaskInfo, 2);
            Humidity = CommonMethod.GetNativeDoubleFromZHCN(arrTaskInfo, 3);
            HumidityUnitTag = CommonMethod.GetZHCNStringValue(arrTaskInfo, 4);
            Operator = CommonMethod.GetZHCNStringValue(arrTaskInfo, 5);
            // Only the date is recoverable, because IntegrateCalData writes CreateDateTime as
            // yyyy-MM-dd.
            CreateDateTime = CommonMethod.GetDateTimeValue(arrTaskInfo, 6);
            int instrumentType = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 7);
            // Relies on UUTData being non-null, which the constructor and ParseCalTask's check
            // ensure. The cast accepts any int, even one matching no enum member.
            UUTData.UutTypeID = (InstrumentTypeEnum)instrumentType;
            InputDataBits = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 8);
            InputDecimals = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 9);
            OutputDataBits = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 10);
            OutputDecimals = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 11);
            TransferFun = (TransferFunction)CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 12);
            SwitchOptions = (SwitchOptionsEnum)CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 13);
            CJCMode = (CJCModeEnum)CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 14);
            string strCJCValue = CommonMethod.GetZHCNStringValue(arrTaskInfo, 15);
            CJCNativeValue = CommonMethod.ConvertToNativeStringFromZHCN(strCJCValue);
            string strTolerance = CommonMethod.GetZHCNStringValue(arrTaskInfo, 16);
            ToleranceNativeValue = CommonMethod.ConvertToNativeStringFromZHCN(strTolerance);
            ToleranceDecimals = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 17);
            Total = CommonMethod.GetNativeDoubleFromZHCN(arrTaskInfo, 18);
            PulseFrequency = (float)CommonMethod.GetNativeDoubleFromZHCN(arrTaskInfo, 19);
            KFactor = (float)CommonMethod.GetNativeDoubleFromZHCN(arrTaskInfo, 20);
            OutputUnitName = CommonMethod.GetZHCNStringValue(arrTaskInfo, 21);
            CalPoints = CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 22);
            // The list is always replaced. An empty field gives an empty list, which makes every
            // calculation except the totalizer one skip.
            CalPointsList = new List<double>();
            string strCalPoint = CommonMethod.GetZHCNStringValue(arrTaskInfo, 23);
            if (!string.IsNullOrEmpty(strCalPoint))
            {
                string[] arrCalPoint = strCalPoint.Split(new char[] { ',' });
                for (int i = 0; i < arrCalPoint.Length; i++)
                {
                    double calPoint = CommonMethod.ConvertToDoubleFromZHCNString(arrCalPoint[i]);
                    CalPointsList.Add(calPoint);
                }
            }
            // Both execution states are restored before the calculation at the end, because each
            // phase is computed only when its state is Executed.
            IsCalibratedAsFound = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 24);
            IsCalibratedAsLeft = (TaskExecuteState)CommonMethod.GetNativeIntFromZHCN(arrTaskInfo, 25);
            this.CalDateAsFound = CommonMethod.GetDateTimeValue(arrTaskInfo, 26);
            this.CalDateAsLeft = CommonMethod.GetDateTimeValue(arrTaskInfo, 27);

            // Only the four process lists are in the text record. The standard lists keep whatever
            // this object held before, which is null on a new instance.
            string strAsFoundUpProList = CommonMethod.GetZHCNStringValue(arrTaskInfo, 28);
            this.AsFoundUpProcessList = new List<string>();
            // An empty field leaves an empty list. The calculation guards treat that as nothing to
            // compute.
            if (!string.IsNullOrEmpty(strAsFoundUpProList))
            {
                string[] asFoundUpProList = strAsFoundUpProList.Split(new char[] { ',' });
                for (int i = 0; i < asFoundUpProList.Length; i++)
                {
                    string asFoundUpPro = asFoundUpProList[i];
                    string nativeString = CommonMethod.ConvertToNativeStringFromZHCN(asFoundUpPro);
                    this.AsFoundUpProcessList.Add(nativeString);
                }
            }
            // Each list is rebuilt the same way: split on ',' and convert every item with
            // ConvertToNativeStringFromZHCN, keeping "------" entries as whatever that method
            // returns for them.
            string strAsFoundDownProList = CommonMethod.GetZHCNStringValue(arrTaskInfo, 29);
            this.AsFoundDownProcessList = new List<string>();
            if (!string.IsNullOrEmpty(strAsFoundDownProList))
            {
                string[] asFoundDownProList = strAsFoundDownProList.Split(new char[] { ',' });
                for (int i = 0; i < asFoundDownProList.Length; i++)
                {
                    string asFoundDownPro = asFoundDownProList[i];
                    string nativeString = CommonMethod.ConvertToNativeStringFromZHCN(asFoundDownPro);
                    this.AsFoundDownProcessList.Add(nativeString);
                }
            }

            string strAsLeftUpProList = CommonMethod.GetZHCNStringValue(arrTaskInfo, 30);
            this.AsLeftUpProcessList = new List<string>();
            if (!string.IsNullOrEmpty(strAsLeftUpProList))
            {
                string[] asLeftUpProList = strAsLeftUpProList.Split(new char[] { ',' });
                for (int i = 0; i < asLeftUpProList.Length; i++)
                {
                    string asLeftUpPro = asLeftUpProList[i];
                    string nativeString = CommonMethod.ConvertToNativeStringFromZHCN(asLeftUpPro);
                    this.AsLeftUpProcessList.Add(nativeString);
                }
            }
            string strAsLeftDownProList = CommonMethod.GetZHCNStringValue(arrTaskInfo, 31);
            this.AsLeftDownProcessList = new List<string>();
            if (!string.IsNullOrEmpty(strAsLeftDownProList))
            {
                string[] asLeftDownProList = strAsLeftDownProList.Split(new char[] { ',' });
                for (int i = 0; i < asLeftDownProList.Length; i++)
                {
                    string asLeftDownPro = asLeftDownProList[i];
                    string nativeString = CommonMethod.ConvertToNativeStringFromZHCN(asLeftDownPro);
                    this.AsLeftDownProcessList.Add(nativeString);
                }
            }

            //计算数据
            switch (this.UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    CaculateFlowVolumeTotalizersResult(this);
                    break;

                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                case InstrumentTypeEnum.P_PressureSwitches:
                    CaculateSwitchResultHasSwitchOptions(this, this.SwitchOptions);
                    break;

                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                case InstrumentTypeEnum.Loop_LoopIndicators:
                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                case InstrumentTypeEnum.P_DigitalPressureGauges:
                case InstrumentTypeEnum.P_DialPressureGauges:
                    CaculateIndicatorResult(this);
                    break;

                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.TC_Transmitters:
                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                case InstrumentTypeEnum.P_PressureTransmitters:
                case InstrumentTypeEnum.P_IPConverters:
                    CaculateTransmitterResult(this);
                    break;
            }
            return validate;
        }

        /// <summary>
        /// 整合校准数据
        /// </summary>
        /// <returns>校准数据</returns>
        public override string IntegrateCalData()
        {
            // 1.任务相关的信息
            StringBuilder strCalDataString = new StringBuilder();
            // Writes 32 fields separated by ':' with no trailing separator, in the order
            // ParseCalData reads them back.
            strCalDataString.Append(TaskName).Append(":");
            strCalDataString.Append(TemperatureValue).Append(":");
            strCalDataString.Append(TemperatureUnitTag).Append(":");
            strCalDataString.Append(Humidity).Append(":");
            strCalDataString.Append(HumidityUnitTag).Append(":");
            strCalDataString.Append(Operator).Append(":");
            // Only the date part is kept, so time of day is lost on round trip.
            strCalDataString.Append(CreateDateTime.ToString("yyyy-MM-dd")).Append(":");
            strCalDataString.Append((int)UUTData.UutTypeID).Append(":");
            strCalDataString.Append(InputDataBits).Append(":");
            strCalDataString.Append(InputDecimals).Append(":");
            strCalDataString.Append(OutputDataBits).Append(":");
            strCalDataString.Append(OutputDecimals).Append(":");
            strCalDataString.Append((int)TransferFun).Append(":");
            strCalDataString.Append((int)SwitchOptions).Append(":");
            strCalDataString.Append((int)CJCMode).Append(":");
            // CJC value and tolerance are converted with NumberDecimalSeparator. Numeric
            // properties such as TemperatureValue, Total and KFactor are appended with
            // StringBuilder's default formatting.
            strCalDataString.Append(CommonMethod.ConvertToZHCNStringFromNative(CJCNativeValue, NumberDecimalSeparator)).Append(":");
            strCalDataString.Append(CommonMethod.ConvertToZHCNStringFromNative(ToleranceNativeValue, NumberDecimalSeparator)).Append(":");
            strCalDataString.Append(ToleranceDecimals).Append(":");
            strCalDataString.Append(Total).Append(":");
            strCalDataString.Append(PulseFrequency).Append(":");
            strCalDataString.Append(KFactor).Append(":");
            strCalDataString.Append(OutputUnitName).Append(":");
            strCalDataString.Append(CalPoints).Append(":");
            // The calibration points are joined with ','. The process lists below also pass
            // NumberDecimalSeparator.
            strCalDataString.Append(CommonMethod.IntegrateCalPoints(CalPointsList, ',')).Append(":");
            strCalDataString.Append((int)IsCalibratedAsFound).Append(":");
            strCalDataString.Append((int)IsCalibratedAsLeft).Append(":");

            strCalDataString.Append(CalDateAsFound.ToString("yyyy-MM-dd")).Append(":");
            strCalDataString.Append(CalDateAsLeft.ToString("yyyy-MM-dd")).Append(":");
            // Only process lists are written. Standard lists, error results and switch settings
            // are not part of this record.
            strCalDataString.Append(CommonMethod.IntegrateCalPoints(AsFoundUpProcessList, ',', this.NumberDecimalSeparator)).Append(":");
            strCalDataString.Append(CommonMethod.IntegrateCalPoints(AsFoundDownProcessList, ',', this.NumberDecimalSeparator)).Append(":");
            strCalDataString.Append(CommonMethod.IntegrateCalPoints(AsLeftUpProcessList, ',', this.NumberDecimalSeparator)).Append(":");
            strCalDataString.Append(CommonMethod.IntegrateCalPoints(AsLeftDownProcessList, ',', this.NumberDecimalSeparator));
            return strCalDataString.ToString();
        }

        /// <summary>
        /// 二进制序列化校准数据
        /// </summary>
        /// <returns>校准数据</returns>
        public override byte[] BinarySerializeCalData()
        {
            // Returns null when serialization gives no stream or an empty one.
            System.IO.MemoryStream memoryStream = CommonMethod.BinarySerialize(this);
            if (null == memoryStream || memoryStream.Length == 0) return null;
            // GetBuffer returns the stream's internal array, whose length can exceed
            // memoryStream.Length.
            return memoryStream.GetBuffer();
        }

        /// <summary>
        /// 二进制反序列化校准数据
        /// </summary>
        /// <param name="buffer">二进制数组</param>
        /// <returns>校准数据</returns>
        public override object BinaryDeserializeCalData(byte[] buffer)
        {
            // The as cast yields null when the deserialized object is not an ADT223ACalTask.
            ADT223ACalTask t = CommonMethod.BinaryDeserialize(typeof(ADT223ACalTask), buffer) as ADT223ACalTask;
            return t;
        }

        /// <summary>
        /// 重写ToString方法（方便获取UUT序列号）
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (null == UUTData)
            {
                return string.Empty;
            }
            // Lists and pickers can show a task by its instrument identity through this override.
            // A task without UUTData shows an empty string.
            return UUTData.Identity;
        }

        #endregion Override Method

        #region private method

        /// <summary>
        /// 解析ADT223A信息
        /// </summary>
        /// <param name="taskCPPI">CPPI任务结构</param>
        /// <param name="taskNum">任务序号</param>
        /// <returns>任务对象</returns>
        private ADT223ACalTask ParseADT223ATaskInfo(ADT22XTaskCPPIStruct taskCPPI, int taskNum)
        {
            // Builds a new task from the device structure. The first half copies task information,
            // the switch derives item IDs and type-specific values, and the loop formats each
            // measured point. The final switch computes results for executed phases. Only
            // ReferData comes from this instance.
            ADT223ACalTask task = new ADT223ACalTask();
            // Shares this instance's ReferData reference with the new task.
            task.ReferData = this.ReferData;
            task.UUTData = new InstrumentData();
            task.TaskNum = taskNum + 1;
            task.UUTData.Identity = taskCPPI.TaskCalInfo.UUTID;
            task.TaskName = taskCPPI.TaskCalInfo.UUTName;
            task.UUTData.Customer = new CustomerData();
            task.UUTData.Customer.Tag = taskCPPI.TaskCalInfo.UUTCustomer;
            task.TemperatureValue = taskCPPI.TaskCalInfo.TaskTemperature;
            // The first unit of the machine's temperature array tags the temperature. Without such
            // an array the tag stays unset.
            if (null != _temperatureUnitArray && _temperatureUnitArray.Count > 0)
            {
                task.TemperatureUnitTag = _temperatureUnitArray[0].Tag;
            }
            task.Humidity = taskCPPI.TaskCalInfo.TaskHumidity;
            // Humidity from the device is always tagged "%RH".
            task.HumidityUnitTag = "%RH";
            task.Operator = taskCPPI.TaskCalInfo.TaskOperator;
            // The device keeps one timestamp. It becomes both the creation date and the
            // instrument's first calibration date.
            task.CreateDateTime = taskCPPI.TaskCalInfo.UpdateDateTime;
            task.UUTData.FirstCalDate = taskCPPI.TaskCalInfo.UpdateDateTime;
            // Reverses the mapping in CreateInfo: a calibrator-created task returns as
            // P_DialPressureGauges, whatever type code was sent.
            task.UUTData.UutTypeID = taskCPPI.TaskCalInfo.TaskIsCalCreated ? InstrumentTypeEnum.P_DialPressureGauges : taskCPPI.TaskCalInfo.UUTType;
            task.UUTData.InputAppNumber = taskCPPI.TaskCalInfo.UUTInputAppNumber;
            // Range values become strings with float.ToString in the current culture. The
            // calculations later parse them with decimal.Parse in the same culture.
            task.UUTData.InputMinNativeString = taskCPPI.TaskCalInfo.UUTInputMin.ToString();
            task.UUTData.InputMaxNativeString = taskCPPI.TaskCalInfo.UUTInputMax.ToString();
            // The enum member name goes through ConvertUnit to become a unit name for the
            // instrument data.
            task.UUTData.InputUnitName = Common.CommonMethod.ConvertUnit(taskCPPI.TaskCalInfo.UUTInputUnit.ToString());
            // Bits and decimals are stored on both the task and its UUTData, so the two agree
            // after read-back.
            task.UUTData.InputDataBits = task.InputDataBits = taskCPPI.TaskCalInfo.UUTInputDataBits;
            task.UUTData.InputDecimals = task.InputDecimals = taskCPPI.TaskCalInfo.UUTInputDecimals;
            // For example, InputDecimals 3 gives "F3", and a standard value of 1.5 is shown as
            // "1.500" in the loop below.
            string inputFormat = string.Format("F{0}", task.InputDecimals);
            task.UUTData.OutputAppNumber = taskCPPI.TaskCalInfo.UUTOutputAppNumber;
            task.UUTData.OutputMinNativeString = taskCPPI.TaskCalInfo.UUTOutputMin.ToString();
            task.UUTData.OutputMaxNativeString = taskCPPI.TaskCalInfo.UUTOutputMax.ToString();
            task.UUTData.OutputUnitName = Common.CommonMethod.ConvertUnit(taskCPPI.TaskCalInfo.UUTOutputUnit.ToString());
            task.UUTData.OutputDataBits = task.OutputDataBits = taskCPPI.TaskCalInfo.UUTOutputDataBits;
            task.UUTData.OutputDecimals = task.OutputDecimals = taskCPPI.TaskCalInfo.UUTOutputDecimals;
            string outputFormat = string.Format("F{0}", task.OutputDecimals);

            task.TransferFun = taskCPPI.TaskCalInfo.UUTTransferFunc;
            // The float tolerance string is what a totalizer later copies into the task's
            // ToleranceNativeValue.
            task.UUTData.ToleranceNativeValue = taskCPPI.TaskCalInfo.UUTFSError.ToString();
            task.UUTData.ReadErrorValue = taskCPPI.TaskCalInfo.UUTRDError.ToString();
            task.UUTData.FSPercent = taskCPPI.TaskCalInfo.UUTFSPercent.ToString();

            task.ToleranceDecimals = taskCPPI.TaskCalInfo.UUTErrorDecimals;
            task.CalPoints = taskCPPI.TaskCalInfo.TaskCalPoints;
            task.CalPointsList = new List<double>();
            for (int i = 0; i < taskCPPI.TaskCalInfo.TaskCalPointList.Count; i++)
            {
                task.CalPointsList.Add(taskCPPI.TaskCalInfo.TaskCalPointList[i]);
            }
            // These special values are read for every type, not just the types whose branch in
            // CreateInfo filled them.
            task.CJCMode = taskCPPI.TaskCalInfo.TaskSpecialParameter.Special_ThermoParam.TCCJC_Mode;
            task.CJCNativeValue = taskCPPI.TaskCalInfo.TaskSpecialParameter.Special_ThermoParam.TCCJC_Value.ToString();
            task.PulseFrequency = taskCPPI.TaskCalInfo.TaskSpecialParameter.Special_FlowParam.FlowPulse;
            task.KFactor = taskCPPI.TaskCalInfo.TaskSpecialParameter.Special_FlowParam.FlowK;
            task.SwitchSetState = taskCPPI.TaskCalInfo.TaskSpecialOption.Special_SwitchOpt.SwitchSetState;
            task.SwitchTripType = taskCPPI.TaskCalInfo.TaskSpecialOption.Special_SwitchOpt.SwitchTripType;
            task.SwitchDeadbandMin = taskCPPI.TaskCalInfo.TaskSpecialOption.Special_SwitchOpt.SwitchDeadbandMin;
            task.SwitchDeadbandMax = taskCPPI.TaskCalInfo.TaskSpecialOption.Special_SwitchOpt.SwitchDeadbandMax;
            int appValue = 0, inputAppNum = 0, outputAppNum = 0, minitemID = 0, maxitemID = 0;
            // Maps the item number from GetItemNumber onto the item IDs stored for the instrument.
            // Types without a case here, such as the gauges and most flow types, get no item IDs
            // set.
            switch (task.UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                    task.UUTData.InputItemID = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    break;

                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.TC_Transmitters:
                    task.UUTData.InputItemID = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    // Item number 4 maps to output ID 0, 5 to 1 and 6 to 2. Any other value gives
                    // 3. For example, 5 gives OutputItemID 1.
                    appValue = ADT223AMethod.GetItemNumber(task.UUTData.OutputAppNumber);
                    if (appValue == 4)
                    {
                        task.UUTData.OutputItemID = 0;
                    }
                    else if (appValue == 5)
                    {
                        task.UUTData.OutputItemID = 1;
                    }
                    else if (appValue == 6)
                    {
                        task.UUTData.OutputItemID = 2;
                    }
                    else
                    {
                        task.UUTData.OutputItemID = 3;
                    }
                    break;

                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                    task.UUTData.InputItemID = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    //开关一点时，设定点调整
                    if (task.CalPointsList != null && task.CalPointsList.Count > 0)
                    {
                        double calPoint = task.CalPointsList[0];
                        // For a one-point switch, CreateInfo sent the set point as the only
                        // calibration point. Reading the first point restores it here, and the
                        // switch calculation needs it.
                        task.UUTData.SetPointNativeString = Convert.ToString(calPoint);
                    }
                    break;

                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:

                    // Only output unit code 999 restores the custom unit name. Other codes leave
                    // OutputUnitName unset on the new task.
                    if ((int)taskCPPI.TaskCalInfo.UUTOutputUnit == 999)
                    {
                        task.OutputUnitName = taskCPPI.TaskCalInfo.TaskSpecialParameter.Special_FlowParam.FlowCustomUnit;
                    }
                    string totalvalue = task.UUTData.OutputMaxNativeString;
                    // CreateInfo sent Total in the output maximum's place, so it is recovered from
                    // that string here.
                    task.Total = CommonMethod.ConvertToDoubleFromNativeString(totalvalue);
                    task.ToleranceNativeValue = task.UUTData.ToleranceNativeValue;
                    break;

                case InstrumentTypeEnum.Loop_LoopIndicators:
                    // Input item numbers 2 to 5 map to IDs 0 to 3, so 4 gives 2. Any other number
                    // gives 0.
                    inputAppNum = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    if (inputAppNum == 2)
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    else if (inputAppNum == 3)
                    {
                        task.UUTData.InputItemID = 1;
                    }
                    else if (inputAppNum == 4)
                    {
                        task.UUTData.InputItemID = 2;
                    }
                    else if (inputAppNum == 5)
                    {
                        task.UUTData.InputItemID = 3;
                    }
                    else
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    break;

                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                    inputAppNum = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    if (inputAppNum == 2)
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    else if (inputAppNum == 3)
                    {
                        task.UUTData.InputItemID = 1;
                    }
                    else if (inputAppNum == 4)
                    {
                        task.UUTData.InputItemID = 2;
                    }
                    else if (inputAppNum == 5)
                    {
                        task.UUTData.InputItemID = 3;
                    }
                    else
                    {
                        task.UUTData.InputItemID = 0;
                    }

                    // Output item numbers 4 to 6 map to IDs 0 to 2. Any other number gives 0,
                    // unlike the RTD and TC transmitters, which give 3.
                    outputAppNum = ADT223AMethod.GetItemNumber(task.UUTData.OutputAppNumber);
                    if (outputAppNum == 4)
                    {
                        task.UUTData.OutputItemID = 0;
                    }
                    else if (outputAppNum == 5)
                    {
                        task.UUTData.OutputItemID = 1;
                    }
                    else if (outputAppNum == 6)
                    {
                        task.UUTData.OutputItemID = 2;
                    }
                    else
                    {
                        task.UUTData.OutputItemID = 0;
                    }
                    break;

                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                    // Isolators get only an output ID, using the same 4-to-6 mapping with 0 as the
                    // fallback.
                    outputAppNum = ADT223AMethod.GetItemNumber(task.UUTData.OutputAppNumber);
                    if (outputAppNum == 4)
                    {
                        task.UUTData.OutputItemID = 0;
                    }
                    else if (outputAppNum == 5)
                    {
                        task.UUTData.OutputItemID = 1;
                    }
                    else if (outputAppNum == 6)
                    {
                        task.UUTData.OutputItemID = 2;
                    }
                    else
                    {
                        task.UUTData.OutputItemID = 0;
                    }
                    break;

                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                    inputAppNum = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    if (inputAppNum == 2)
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    else if (inputAppNum == 3)
                    {
                        task.UUTData.InputItemID = 1;
                    }
                    else if (inputAppNum == 4)
                    {
                        task.UUTData.InputItemID = 2;
                    }
                    else if (inputAppNum == 5)
                    {
                        task.UUTData.InputItemID = 3;
                    }
                    else
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    // Limit switches restore the set point from the first calibration point, like
                    // the temperature switches.
                    if (task.CalPointsList != null && task.CalPointsList.Count > 0)
                    {
                        double calPoint = task.CalPointsList[0];
                        task.UUTData.SetPointNativeString = calPoint.ToString();
                    }
                    break;

                case InstrumentTypeEnum.P_PressureTransmitters:
                    // 4 maps to 0 and 6 to 1. Every other item number, 5 included, gives 2.
                    maxitemID = ADT223AMethod.GetItemNumber(task.UUTData.OutputAppNumber);
                    if (maxitemID == 4)
                    {
                        task.UUTData.OutputItemID = 0;
                    }
                    else if (maxitemID == 6)
                    {
                        task.UUTData.OutputItemID = 1;
                    }
                    else
                    {
                        task.UUTData.OutputItemID = 2;
                    }
                    break;

                case InstrumentTypeEnum.P_IPConverters:
                    // Only input item numbers 4 and 5 are told apart. Everything else maps to 0.
                    minitemID = ADT223AMethod.GetItemNumber(task.UUTData.InputAppNumber);
                    if (minitemID == 4)
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    else if (minitemID == 5)
                    {
                        task.UUTData.InputItemID = 1;
                    }
                    else
                    {
                        task.UUTData.InputItemID = 0;
                    }
                    break;

                case InstrumentTypeEnum.P_PressureSwitches:
                    // Pressure switches set no item ID and only restore the set point from the
                    // first calibration point.
                    if (task.CalPointsList != null && task.CalPointsList.Count > 0)
                    {
                        double calPoint = task.CalPointsList[0];
                        task.UUTData.SetPointNativeString = calPoint.ToString();
                    }
                    break;
            }
            // The as-found and as-left execution states must be set before the calculations below,
            // which compute only for Executed phases.
            task.IsCalibratedAsFound = taskCPPI.TaskCalInfo.IsCalibratedAsFound;
            task.CalDateAsFound = taskCPPI.TaskCalData.CalDataAsFound.CalDataUpdateDateTime;
            // Only the serial number of the reference module is known from the device data.
            ReferenceData referDataPMAsFound = new ReferenceData();
            referDataPMAsFound.SerialNumber = taskCPPI.TaskCalData.CalDataAsFound.CalDataReferencePMSN;
            task.ReferDataPMAsFound = referDataPMAsFound;

            task.IsCalibratedAsLeft = taskCPPI.TaskCalInfo.IsCalibratedAsLeft;
            task.CalDateAsLeft = taskCPPI.TaskCalData.CalDataAsLeft.CalDataUpdateDateTime;
            ReferenceData referDataPMAsLeft = new ReferenceData();
            referDataPMAsLeft.SerialNumber = taskCPPI.TaskCalData.CalDataAsLeft.CalDataReferencePMSN;
            task.ReferDataPMAsLeft = referDataPMAsLeft;

            // All eight lists start empty, so they hold exactly the entries the loop adds.
            task.AsFoundUpStandardList = new List<string>();
            task.AsFoundUpProcessList = new List<string>();
            task.AsFoundDownStandardList = new List<string>();
            task.AsFoundDownProcessList = new List<string>();

            task.AsLeftUpStandardList = new List<string>();
            task.AsLeftUpProcessList = new List<string>();
            task.AsLeftDownStandardList = new List<string>();
            task.AsLeftDownProcessList = new List<string>();

            // Index i runs to CalPoints minus 1, so each of the eight device point lists must hold
            // at least CalPoints entries. For example, a NaN gives "------", and 12.3456 with
            // outputFormat "F2" gives "12.35".
            for (int i = 0; i < task.CalPoints; i++)
            {
                string asFoundUpStandard = float.IsNaN(taskCPPI.TaskCalData.CalDataAsFound.UpProcessInputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsFound.UpProcessInputPointList[i].ToString(inputFormat);
                task.AsFoundUpStandardList.Add(asFoundUpStandard);

                string asFoundUpProcess = float.IsNaN(taskCPPI.TaskCalData.CalDataAsFound.UpProcessOutputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsFound.UpProcessOutputPointList[i].ToString(outputFormat);
                task.AsFoundUpProcessList.Add(asFoundUpProcess);

                string asFoundDownStandard = float.IsNaN(taskCPPI.TaskCalData.CalDataAsFound.DownProcessInputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsFound.DownProcessInputPointList[i].ToString(inputFormat);
                task.AsFoundDownStandardList.Add(asFoundDownStandard);

                string asFoundDownProcess = float.IsNaN(taskCPPI.TaskCalData.CalDataAsFound.DownProcessOutputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsFound.DownProcessOutputPointList[i].ToString(outputFormat);
                task.AsFoundDownProcessList.Add(asFoundDownProcess);

                string asLeftUpStandard = float.IsNaN(taskCPPI.TaskCalData.CalDataAsLeft.UpProcessInputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsLeft.UpProcessInputPointList[i].ToString(inputFormat);
                task.AsLeftUpStandardList.Add(asLeftUpStandard);

                string asLeftUpProcess = float.IsNaN(taskCPPI.TaskCalData.CalDataAsLeft.UpProcessOutputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsLeft.UpProcessOutputPointList[i].ToString(outputFormat);
                task.AsLeftUpProcessList.Add(asLeftUpProcess);

                string asLeftDownStandard = float.IsNaN(taskCPPI.TaskCalData.CalDataAsLeft.DownProcessInputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsLeft.DownProcessInputPointList[i].ToString(inputFormat);
                task.AsLeftDownStandardList.Add(asLeftDownStandard);

                string asLeftDownProcess = float.IsNaN(taskCPPI.TaskCalData.CalDataAsLeft.DownProcessOutputPointList[i])
                    ? "------"
                    : taskCPPI.TaskCalData.CalDataAsLeft.DownProcessOutputPointList[i].ToString(outputFormat);
                task.AsLeftDownProcessList.Add(asLeftDownProcess);
            }

            #region calculate function

            //计算
            switch (task.UUTData.UutTypeID)
            {
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                    CaculateFlowVolumeTotalizersResult(task);
                    break;

                case InstrumentTypeEnum.RTD_SwitchesThermostats:
                case InstrumentTypeEnum.TC_SwitchesThermostats:
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms:
                case InstrumentTypeEnum.P_PressureSwitches:
                    CaculateSwitchResultHasSwitchOptions(task, task.SwitchOptions);
                    break;

                case InstrumentTypeEnum.RTD_IndicatorsRecorders:
                case InstrumentTypeEnum.TC_IndicatorsRecorders:
                case InstrumentTypeEnum.Loop_LoopIndicators:
                case InstrumentTypeEnum.Loop_SignalIsolatorConverters:
                case InstrumentTypeEnum.P_DigitalPressureGauges:
                case InstrumentTypeEnum.P_DialPressureGauges:
                    CaculateIndicatorResult(task);
                    break;

                case InstrumentTypeEnum.RTD_Transmitters:
                case InstrumentTypeEnum.TC_Transmitters:
                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters:
                case InstrumentTypeEnum.Flow_TachometersVortexMeters:
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters:
                case InstrumentTypeEnum.Loop_SensorsTransmitters:
                case InstrumentTypeEnum.P_PressureTransmitters:
                case InstrumentTypeEnum.P_IPConverters:
                    CaculateTransmitterResult(task);
                    break;
            }

            #endregion calculate function

            // The returned task carries the calculated results for each executed phase. A phase
            // not run has its result fields left unset.
            return task;
        }

        /// <summary>
        /// 计算开关结果
        /// </summary>
        /// <param name="taskInfo">任务信息</param>
        private void CaculateSwitchResult(ADT223ACalTask taskInfo)
        {
            //验证为空
            if (null == taskInfo || null == taskInfo.CalPointsList || taskInfo.CalPointsList.Count == 0 ||
                null == taskInfo.AsFoundUpProcessList || taskInfo.AsFoundUpProcessList.Count == 0 ||
                null == taskInfo.AsFoundDownProcessList || taskInfo.AsFoundDownProcessList.Count == 0 ||
                null == taskInfo.AsLeftUpProcessList || taskInfo.AsLeftUpProcessList.Count == 0 ||
                null == taskInfo.AsLeftDownProcessList || taskInfo.AsLeftDownProcessList.Count == 0)
            {
                return;
            }
            decimal asFoundBenchmarkSwitchValue = decimal.Parse(taskInfo.UUTData.SetPointNativeString);
            decimal asLeftBenchmarkSwitchValue = decimal.Parse(taskInfo.UUTData.SetPointNativeString);
            int decimals = taskInfo.ToleranceDecimals;
            // Each phase is computed only if the device marked it Executed, so an unrun phase
            // keeps whatever results were there.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)  //AsFound误差结果
            {
                List<string> hysteresisErrorListAsFound = new List<string>();
                //AsFound读数误差
                taskInfo.ErrorAsFound = ADT223AMethod.CaculatorSwitchReadingValueError(asFoundBenchmarkSwitchValue, taskInfo.AsFoundUpProcessList, taskInfo.AsFoundDownProcessList, decimals);
                //AsFound回差误差
                hysteresisErrorListAsFound = ADT223AMethod.CaculatorHysteresisErrorList(taskInfo.AsFoundUpProcessList, taskInfo.AsFoundDownProcessList, decimals);
                //AsFound最大误差
                taskInfo.MaxErrorAsFound = ADT223AMethod.CaculatorMaxSwitchReadingError(taskInfo.ErrorAsFound, decimals);
                //AsFound最大回差误差
                taskInfo.MaxHysteresisErrorAsFound = ADT223AMethod.CaculatorMaxSwitchError(hysteresisErrorListAsFound, decimals);
                //AsFound最小回差误差
                taskInfo.MinHysteresisErrorAsFound = ADT223AMethod.CaculatorMinSwitchError(hysteresisErrorListAsFound, decimals);
                //AsFound均值（上行）
                taskInfo.AverageUpAsFound = ADT223AMethod.CaculatorAverageValue(taskInfo.AsFoundUpProcessList, decimals);
                //AsFound均值（下行）
                taskInfo.AverageDownAsFound = ADT223AMethod.CaculatorAverageValue(taskInfo.AsFoundDownProcessList, decimals);
                //AsFound均值误差
                taskInfo.AverageErrorAsFound = ADT223AMethod.CaculatorAverageError(taskInfo.AverageUpAsFound, taskInfo.AverageDownAsFound, asFoundBenchmarkSwitchValue, decimals);
            }

            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)  //AsLeft误差结果
            {
                List<string> hysteresisErrorListAsLeft = new List<string>();
                //AsLeft读数误差
                taskInfo.ErrorAsLeft = ADT223AMethod.CaculatorSwitchReadingValueError(asLeftBenchmarkSwitchValue, taskInfo.AsLeftUpProcessList, taskInfo.AsLeftDownProcessList, decimals);
                //AsLeft回差误差
                hysteresisErrorListAsLeft = ADT223AMethod.CaculatorHysteresisErrorList(taskInfo.AsLeftUpProcessList, taskInfo.AsLeftDownProcessList, decimals);
                //AsLeft最大误差
                taskInfo.MaxErrorAsLeft = ADT223AMethod.CaculatorMaxSwitchReadingError(taskInfo.ErrorAsLeft, decimals);
                //AsLeft最大回差误差
                taskInfo.MaxHysteresisErrorAsLeft = ADT223AMethod.CaculatorMaxSwitchError(hysteresisErrorListAsLeft, decimals);
                //AsLeft最小回差误差
                taskInfo.MinHysteresisErrorAsLeft = ADT223AMethod.CaculatorMinSwitchError(hysteresisErrorListAsLeft, decimals);
                //AsLeft均值（上行）
                taskInfo.AverageUpAsLeft = ADT223AMethod.CaculatorAverageValue(taskInfo.AsLeftUpProcessList, decimals);
                //AsLeft均值（下行）
                taskInfo.AverageDownAsLeft = ADT223AMethod.CaculatorAverageValue(taskInfo.AsLeftDownProcessList, decimals);
                //AsLeft均值误差
                taskInfo.AverageErrorAsLeft = ADT223AMethod.CaculatorAverageError(taskInfo.AverageUpAsLeft, taskInfo.AverageDownAsLeft, asFoundBenchmarkSwitchValue, decimals);
            }
        }

        /// <summary>
        /// 计算带有开关选件开关结果
        /// </summary>
        /// <param name="taskInfo">任务信息</param>
        private void CaculateSwitchResultHasSwitchOptions(ADT223ACalTask taskInfo, SwitchOptionsEnum switchOption)
        {
            //验证为空
            if (null == taskInfo || null == taskInfo.CalPointsList || taskInfo.CalPointsList.Count == 0 ||
                null == taskInfo.AsFoundUpProcessList || taskInfo.AsFoundUpProcessList.Count == 0 ||
                null == taskInfo.AsFoundDownProcessList || taskInfo.AsFoundDownProcessList.Count == 0 ||
                null == taskInfo.AsLeftUpProcessList || taskInfo.AsLeftUpProcessList.Count == 0 ||
                null == taskInfo.AsLeftDownProcessList || taskInfo.AsLeftDownProcessList.Count == 0)
            {
                return;
            }
            // decimal.Parse throws on a null or non-numeric set point. ParseADT223ATaskInfo fills
            // it for all four switch types whenever the calibration list is non-empty, which the
            // guard above requires.
            decimal asFoundBenchmarkSwitchValue = decimal.Parse(taskInfo.UUTData.SetPointNativeString);
            decimal asLeftBenchmarkSwitchValue = decimal.Parse(taskInfo.UUTData.SetPointNativeString);
            int decimals = taskInfo.ToleranceDecimals;
            // The reading error uses the upward list only. Hysteresis compares the upward and
            // downward lists.
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)  //AsFound误差结果
            {
                //AsFound读数误差
                taskInfo.ErrorAsFound = ADT223AMethod.CaculatorSwitchReadingValueError(asFoundBenchmarkSwitchValue, taskInfo.AsFoundUpProcessList, decimals);
                //AsFound最大误差
                taskInfo.MaxErrorAsFound = ADT223AMethod.CaculatorMaxSwitchReadingError(taskInfo.ErrorAsFound, decimals);
                //AsFound回差误差
                taskInfo.HysteresisErrorAsFound = ADT223AMethod.CaculatorHysteresisErrorList(taskInfo.AsFoundUpProcessList, taskInfo.AsFoundDownProcessList, decimals);
                //AsFound最大回差误差
                taskInfo.MaxHysteresisErrorAsFound = ADT223AMethod.CaculatorMaxSwitchError(taskInfo.HysteresisErrorAsFound, decimals);
                //AsFound最小回差误差
                taskInfo.MinHysteresisErrorAsFound = ADT223AMethod.CaculatorMinSwitchError(taskInfo.HysteresisErrorAsFound, decimals);

                //计算死区误差
                float maxHysteresisErrorAsFound = 0;
                // For example, with bounds 0.5 and 1.0 and decimals 2, a maximum hysteresis of 0.8
                // gives "0", 0.3 gives "-0.20" and 1.4 gives "0.40".
                if (float.TryParse(taskInfo.MaxHysteresisErrorAsFound, out maxHysteresisErrorAsFound))
                {
                    if (maxHysteresisErrorAsFound >= taskInfo.SwitchDeadbandMin && maxHysteresisErrorAsFound <= taskInfo.SwitchDeadbandMax)
                    {
                        taskInfo.DeadbandErrorAsFound = "0";
                    }
                    else if (maxHysteresisErrorAsFound < taskInfo.SwitchDeadbandMin)
                    {
                        taskInfo.DeadbandErrorAsFound = (maxHysteresisErrorAsFound - taskInfo.SwitchDeadbandMin).ToString(string.Format("F{0}", decimals));
                    }
                    else if (maxHysteresisErrorAsFound > taskInfo.SwitchDeadbandMax)
                    {
                        taskInfo.DeadbandErrorAsFound = (maxHysteresisErrorAsFound - taskInfo.SwitchDeadbandMax).ToString(string.Format("F{0}", decimals));
                    }
                }
                else
                {
                    // A maximum hysteresis that does not parse, such as "------", makes the
                    // deadband error "------" as well.
                    taskInfo.DeadbandErrorAsFound = "------";
                }

                //AsFound均值（上行）
                taskInfo.AverageUpAsFound = ADT223AMethod.CaculatorAverageValue(taskInfo.AsFoundUpProcessList, decimals);
                //AsFound均值（下行）
                taskInfo.AverageDownAsFound = ADT223AMethod.CaculatorAverageValue(taskInfo.AsFoundDownProcessList, decimals);
                //AsFound均值误差
                taskInfo.AverageErrorAsFound = ADT223AMethod.CaculatorAverageError(taskInfo.AverageUpAsFound, taskInfo.AverageDownAsFound, asFoundBenchmarkSwitchValue, decimals);
            }

            // The as-left phase follows the same steps on the as-left lists, with the same
            // deadband bounds.
            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)  //AsLeft误差结果
            {
                //AsLeft读数误差
                taskInfo.ErrorAsLeft = ADT223AMethod.CaculatorSwitchReadingValueError(asLeftBenchmarkSwitchValue, taskInfo.AsLeftUpProcessList, decimals);
                //AsLeft最大误差
                taskInfo.MaxErrorAsLeft = ADT223AMethod.CaculatorMaxSwitchReadingError(taskInfo.ErrorAsLeft, decimals);
                //AsLeft回差误差
                taskInfo.HysteresisErrorAsLeft = ADT223AMethod.CaculatorHysteresisErrorList(taskInfo.AsLeftUpProcessList, taskInfo.AsLeftDownProcessList, decimals);
                //AsLeft最大回差误差
                taskInfo.MaxHysteresisErrorAsLeft = ADT223AMethod.CaculatorMaxSwitchError(taskInfo.HysteresisErrorAsLeft, decimals);
                //AsLeft最小回差误差
                taskInfo.MinHysteresisErrorAsLeft = ADT223AMethod.CaculatorMinSwitchError(taskInfo.HysteresisErrorAsLeft, decimals);

                //计算死区误差
                float maxHysteresisErrorAsLeft = 0;
                // Uses the same three-way comparison as the as-found block, so values inside the
                // bounds give "0".
                if (float.TryParse(taskInfo.MaxHysteresisErrorAsLeft, out maxHysteresisErrorAsLeft))
                {
                    if (maxHysteresisErrorAsLeft >= taskInfo.SwitchDeadbandMin && maxHysteresisErrorAsLeft <= taskInfo.SwitchDeadbandMax)
                    {
                        taskInfo.DeadbandErrorAsLeft = "0";
                    }
                    else if (maxHysteresisErrorAsLeft < taskInfo.SwitchDeadbandMin)
                    {
                        taskInfo.DeadbandErrorAsLeft = (maxHysteresisErrorAsLeft - taskInfo.SwitchDeadbandMin).ToString(string.Format("F{0}", decimals));
                    }
                    else if (maxHysteresisErrorAsLeft > taskInfo.SwitchDeadbandMax)
                    {
                        taskInfo.DeadbandErrorAsLeft = (maxHysteresisErrorAsLeft - taskInfo.SwitchDeadbandMax).ToString(string.Format("F{0}", decimals));
                    }
                }
                else
                {
                    taskInfo.DeadbandErrorAsLeft = "------";
                }

                //AsLeft均值（上行）
                taskInfo.AverageUpAsLeft = ADT223AMethod.CaculatorAverageValue(taskInfo.AsLeftUpProcessList, decimals);
                //AsLeft均值（下行）
                taskInfo.AverageDownAsLeft = ADT223AMethod.CaculatorAverageValue(taskInfo.AsLeftDownProcessList, decimals);
                //AsLeft均值误差
                taskInfo.AverageErrorAsLeft = ADT223AMethod.CaculatorAverageError(taskInfo.AverageUpAsLeft, taskInfo.AverageDownAsLeft, asFoundBenchmarkSwitchValue, decimals);
            }
        }

        /// <summary>
        /// 计算传输器的结果(除热电偶)
        /// </summary>
        /// <param name="taskInfo"></param>
        private void CaculateTransmitterResult(ADT223ACalTask taskInfo)
        {
            // Computes transmitter results by turning standard and process values into per-point
            // errors through the input range, output range and TransferFun, for each direction.
            // The errors and hysteresis come from those two lists. The zero and span errors are
            // reported only when the first and last calibration points sit exactly on the input
            // range ends.
            if (null == taskInfo || null == taskInfo.CalPointsList || taskInfo.CalPointsList.Count == 0 ||
                null == taskInfo.AsFoundUpProcessList || taskInfo.AsFoundUpProcessList.Count == 0 ||
                null == taskInfo.AsFoundDownProcessList || taskInfo.AsFoundDownProcessList.Count == 0 ||
                null == taskInfo.AsLeftUpProcessList || taskInfo.AsLeftUpProcessList.Count == 0 ||
                null == taskInfo.AsLeftDownProcessList || taskInfo.AsLeftDownProcessList.Count == 0)
            {
                return;
            }

            // All four range strings must parse as decimal in the current culture, or the method
            // throws before any result is written.
            decimal inputMin = decimal.Parse(taskInfo.UUTData.InputMinNativeString);
            decimal inputMax = decimal.Parse(taskInfo.UUTData.InputMaxNativeString);
            decimal outputMin = decimal.Parse(taskInfo.UUTData.OutputMinNativeString);
            decimal outputMax = decimal.Parse(taskInfo.UUTData.OutputMaxNativeString);
            int decimals = taskInfo.ToleranceDecimals;
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)  //AsFound误差结果
            {
                // The upward and downward lists are each turned into per-point errors. The
                // combining overload then merges them into ErrorAsFound, and hysteresis is taken
                // between the two error lists.
                List<string> benchmarkUpProcessList = ADT223AMethod.CaculatorTransmitterReadingValueErrorList(taskInfo.AsFoundUpStandardList, taskInfo.AsFoundUpProcessList, inputMin, inputMax, outputMin, outputMax, taskInfo.TransferFun, decimals);
                List<string> benchmarkDownProcessList = ADT223AMethod.CaculatorTransmitterReadingValueErrorList(taskInfo.AsFoundDownStandardList, taskInfo.AsFoundDownProcessList, inputMin, inputMax, outputMin, outputMax, taskInfo.TransferFun, decimals);
                //AsFound读数误差
                taskInfo.ErrorAsFound = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(benchmarkUpProcessList, benchmarkDownProcessList);
                //AsFound回差误差
                taskInfo.HysteresisErrorAsFound = ADT223AMethod.CaculatorHysteresisErrorList(benchmarkUpProcessList, benchmarkDownProcessList, decimals);
                //AsFound最大误差
                taskInfo.MaxErrorAsFound = ADT223AMethod.CaculatorMaxError(taskInfo.ErrorAsFound, decimals);
                //AsFound最大回差误差
                taskInfo.MaxHysteresisErrorAsFound = ADT223AMethod.CaculatorMaxHysteresisError(taskInfo.HysteresisErrorAsFound, decimals);

                // An empty or missing error list makes both zero and span errors "------".
                if (null == taskInfo.ErrorAsFound || taskInfo.ErrorAsFound.Count == 0)
                {
                    taskInfo.ZeroErrorAsFound = "------";
                    taskInfo.SpanErrorAsFound = "------";
                }
                else
                {
                    // The zero error is reported only when the first calibration point equals the
                    // input minimum exactly, and the span error only when the last equals the
                    // input maximum. Both sides are compared at float precision.
                    double curCalPoint0 = taskInfo.CalPointsList[0];
                    // For example, with points 0, 25, 50, 75, 100 and an input maximum of "100",
                    // the span error is computed. A last point of 90 gives "------".
                    double curCalPointMax = taskInfo.CalPointsList[taskInfo.CalPointsList.Count - 1];
                    // Both values are narrowed to float, because CalPointsList values went
                    // through float on the device.
                    if ((float)curCalPoint0 == (float)inputMin)
                    {
                        //AsFound零点误差
                        taskInfo.ZeroErrorAsFound = taskInfo.ErrorAsFound[0];
                    }
                    else
                    {
                        taskInfo.ZeroErrorAsFound = "------";
                    }

                    if ((float)curCalPointMax == (float)inputMax)
                    {
                        //AsFound量程误差
                        taskInfo.SpanErrorAsFound = ADT223AMethod.CaculatorSpanError(taskInfo.AsFoundUpProcessList, taskInfo.AsFoundDownProcessList, outputMin, outputMax, decimals);
                    }
                    else
                    {
                        taskInfo.SpanErrorAsFound = "------";
                    }
                }
            }

            // Mirrors the as-found block on the as-left standard and process lists, with the same
            // ranges and transfer function.
            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)  //AsLeft误差结果
            {
                List<string> benchmarkUpProcessList = ADT223AMethod.CaculatorTransmitterReadingValueErrorList(taskInfo.AsLeftUpStandardList, taskInfo.AsLeftUpProcessList, inputMin, inputMax, outputMin, outputMax, taskInfo.TransferFun, decimals);
                List<string> benchmarkDownProcessList = ADT223AMethod.CaculatorTransmitterReadingValueErrorList(taskInfo.AsLeftDownStandardList, taskInfo.AsLeftDownProcessList, inputMin, inputMax, outputMin, outputMax, taskInfo.TransferFun, decimals);
                //AsLeft读数误差
                taskInfo.ErrorAsLeft = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(benchmarkUpProcessList, benchmarkDownProcessList);
                //AsLeft回差误差
                taskInfo.HysteresisErrorAsLeft = ADT223AMethod.CaculatorHysteresisErrorList(benchmarkUpProcessList, benchmarkDownProcessList, decimals);
                //AsLeft最大误差
                taskInfo.MaxErrorAsLeft = ADT223AMethod.CaculatorMaxError(taskInfo.ErrorAsLeft, decimals);
                //AsLeft最大回差误差
                taskInfo.MaxHysteresisErrorAsLeft = ADT223AMethod.CaculatorMaxHysteresisError(taskInfo.HysteresisErrorAsLeft, decimals);

                if (null == taskInfo.ErrorAsLeft || taskInfo.ErrorAsLeft.Count == 0)
                {
                    taskInfo.ZeroErrorAsLeft = "------";
                    taskInfo.SpanErrorAsLeft = "------";
                }
                else
                {
                    double curCalPoint0 = taskInfo.CalPointsList[0];
                    double curCalPointMax = taskInfo.CalPointsList[taskInfo.CalPointsList.Count - 1];
                    // For example, a point of 0.1 and a range bottom of "0.1" both narrow to the
                    // same float, so the zero error is the first as-left error.
                    if ((float)curCalPoint0 == (float)inputMin)
                    {
                        //AsLeft零点误差
                        taskInfo.ZeroErrorAsLeft = taskInfo.ErrorAsLeft[0];
                    }
                    else
                    {
                        taskInfo.ZeroErrorAsLeft = "------";
                    }
                    if ((float)curCalPointMax == (float)inputMax)
                    {
                        //AsLeft量程误差
                        taskInfo.SpanErrorAsLeft = ADT223AMethod.CaculatorSpanError(taskInfo.AsLeftUpProcessList, taskInfo.AsLeftDownProcessList, outputMin, outputMax, decimals);
                    }
                    else
                    {
                        taskInfo.SpanErrorAsLeft = "------";
                    }
                }
            }
        }

        /// <summary>
        /// 计算指示器的结果(/除热电偶)
        /// </summary>
        /// <param name="taskInfo"></param>
        private void CaculateIndicatorResult(ADT223ACalTask taskInfo)
        {
            // Computes indicator results like the transmitter calculation, but the per-point
            // errors come straight from standard against process values within one benchmark
            // range. It uses no transfer function.
            if (null == taskInfo || null == taskInfo.CalPointsList || taskInfo.CalPointsList.Count == 0 ||
                null == taskInfo.AsFoundUpProcessList || taskInfo.AsFoundUpProcessList.Count == 0 ||
                null == taskInfo.AsFoundDownProcessList || taskInfo.AsFoundDownProcessList.Count == 0 ||
                null == taskInfo.AsLeftUpProcessList || taskInfo.AsLeftUpProcessList.Count == 0 ||
                null == taskInfo.AsLeftDownProcessList || taskInfo.AsLeftDownProcessList.Count == 0)
            {
                return;
            }
            decimal asFoundBenchmarkMinValue = 0;
            decimal asFoundBenchmarkMaxValue = 0;
            decimal asLeftBenchmarkMinValue = 0;
            decimal asLeftBenchmarkMaxValue = 0;
            // Signal isolators are judged against their output range. Every other indicator type
            // uses the input range. Both phases use the same values.
            if (taskInfo.UUTData.UutTypeID == InstrumentTypeEnum.Loop_SignalIsolatorConverters)
            {
                asFoundBenchmarkMinValue = decimal.Parse(taskInfo.UUTData.OutputMinNativeString);
                asFoundBenchmarkMaxValue = decimal.Parse(taskInfo.UUTData.OutputMaxNativeString);
                asLeftBenchmarkMinValue = decimal.Parse(taskInfo.UUTData.OutputMinNativeString);
                asLeftBenchmarkMaxValue = decimal.Parse(taskInfo.UUTData.OutputMaxNativeString);
            }
            else
            {
                asFoundBenchmarkMinValue = decimal.Parse(taskInfo.UUTData.InputMinNativeString);
                asFoundBenchmarkMaxValue = decimal.Parse(taskInfo.UUTData.InputMaxNativeString);
                asLeftBenchmarkMinValue = decimal.Parse(taskInfo.UUTData.InputMinNativeString);
                asLeftBenchmarkMaxValue = decimal.Parse(taskInfo.UUTData.InputMaxNativeString);
            }
            int decimals = taskInfo.ToleranceDecimals;
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)  //AsFound误差结果
            {
                List<string> benchmarkUpProcessList = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(taskInfo.AsFoundUpStandardList, taskInfo.AsFoundUpProcessList, asFoundBenchmarkMinValue, asFoundBenchmarkMaxValue, decimals);
                List<string> benchmarkDownProcessList = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(taskInfo.AsFoundDownStandardList, taskInfo.AsFoundDownProcessList, asFoundBenchmarkMinValue, asFoundBenchmarkMaxValue, decimals);
                //AsFound读数误差
                taskInfo.ErrorAsFound = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(benchmarkUpProcessList, benchmarkDownProcessList);
                //AsFound回差误差
                taskInfo.HysteresisErrorAsFound = ADT223AMethod.CaculatorHysteresisErrorList(benchmarkUpProcessList, benchmarkDownProcessList, decimals);
                //AsFound最大误差
                taskInfo.MaxErrorAsFound = ADT223AMethod.CaculatorMaxError(taskInfo.ErrorAsFound, decimals);
                //AsFound最大回差误差
                taskInfo.MaxHysteresisErrorAsFound = ADT223AMethod.CaculatorMaxHysteresisError(taskInfo.HysteresisErrorAsFound, decimals);

                if (null == taskInfo.ErrorAsFound || taskInfo.ErrorAsFound.Count == 0)
                {
                    taskInfo.ZeroErrorAsFound = "------";
                    taskInfo.SpanErrorAsFound = "------";
                }
                else
                {
                    double curCalPoint0 = taskInfo.CalPointsList[0];
                    double curCalPointMax = taskInfo.CalPointsList[taskInfo.CalPointsList.Count - 1];
                    // For isolators this compares the first calibration point with the output
                    // minimum, because the benchmark range is the output range.
                    if ((float)curCalPoint0 == (float)asFoundBenchmarkMinValue)
                    {
                        //AsFound零点误差
                        taskInfo.ZeroErrorAsFound = taskInfo.ErrorAsFound[0];
                    }
                    else
                    {
                        taskInfo.ZeroErrorAsFound = "------";
                    }
                    if ((float)curCalPointMax == (float)asFoundBenchmarkMaxValue)
                    {
                        //AsFound量程误差
                        taskInfo.SpanErrorAsFound = ADT223AMethod.CaculatorSpanError(taskInfo.AsFoundUpProcessList, taskInfo.AsFoundDownProcessList, asFoundBenchmarkMinValue, asFoundBenchmarkMaxValue, decimals);
                    }
                    else
                    {
                        taskInfo.SpanErrorAsFound = "------";
                    }
                }
            }
            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)  //AsLeft误差结果
            {
                // The as-left phase repeats the as-found steps with the as-left lists and the same
                // benchmark values.
                List<string> benchmarkUpProcessList = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(taskInfo.AsLeftUpStandardList, taskInfo.AsLeftUpProcessList, asLeftBenchmarkMinValue, asLeftBenchmarkMaxValue, decimals);
                List<string> benchmarkDownProcessList = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(taskInfo.AsLeftDownStandardList, taskInfo.AsLeftDownProcessList, asLeftBenchmarkMinValue, asLeftBenchmarkMaxValue, decimals);
                //AsLeft读数误差
                taskInfo.ErrorAsLeft = ADT223AMethod.CaculatorIndicatorReadingValueErrorList(benchmarkUpProcessList, benchmarkDownProcessList);
                //AsLeft回差误差
                taskInfo.HysteresisErrorAsLeft = ADT223AMethod.CaculatorHysteresisErrorList(benchmarkUpProcessList, benchmarkDownProcessList, decimals);
                //AsLeft最大误差
                taskInfo.MaxErrorAsLeft = ADT223AMethod.CaculatorMaxError(taskInfo.ErrorAsLeft, decimals);
                //AsLeft最大回差误差
                taskInfo.MaxHysteresisErrorAsLeft = ADT223AMethod.CaculatorMaxHysteresisError(taskInfo.HysteresisErrorAsLeft, decimals);

                if (null == taskInfo.ErrorAsLeft || taskInfo.ErrorAsLeft.Count == 0)
                {
                    taskInfo.ZeroErrorAsLeft = "------";
                    taskInfo.SpanErrorAsLeft = "------";
                }
                else
                {
                    double curCalPoint0 = taskInfo.CalPointsList[0];
                    double curCalPointMax = taskInfo.CalPointsList[taskInfo.CalPointsList.Count - 1];
                    // Zero error is reported only when the first point matches the benchmark
                    // minimum at float precision, as in the as-found block.
                    if ((float)curCalPoint0 == (float)asLeftBenchmarkMinValue)
                    {
                        //AsLeft零点误差
                        taskInfo.ZeroErrorAsLeft = taskInfo.ErrorAsLeft[0];
                    }
                    else
                    {
                        taskInfo.ZeroErrorAsLeft = "------";
                    }

                    if ((float)curCalPointMax == (float)asLeftBenchmarkMaxValue)
                    {
                        //AsLeft量程误差
                        taskInfo.SpanErrorAsLeft = ADT223AMethod.CaculatorSpanError(taskInfo.AsLeftUpProcessList, taskInfo.AsLeftDownProcessList, asLeftBenchmarkMinValue, asLeftBenchmarkMaxValue, decimals);
                    }
                    else
                    {
                        taskInfo.SpanErrorAsLeft = "------";
                    }
                }
            }
        }

        /// <summary>
        /// 计算流量、体积积算器的结果(流量)
        /// </summary>
        /// <param name="taskInfo"></param>
        private void CaculateFlowVolumeTotalizersResult(ADT223ACalTask taskInfo)
        {
            // Computes totalizer results with Total as the reference for every reading. Unlike the
            // other calculations, it does not require calibration points. It still returns without
            // changes if any of the four process lists is null or empty.
            if (null == taskInfo ||
                null == taskInfo.AsFoundUpProcessList || taskInfo.AsFoundUpProcessList.Count == 0 ||
                null == taskInfo.AsFoundDownProcessList || taskInfo.AsFoundDownProcessList.Count == 0 ||
                null == taskInfo.AsLeftUpProcessList || taskInfo.AsLeftUpProcessList.Count == 0 ||
                null == taskInfo.AsLeftDownProcessList || taskInfo.AsLeftDownProcessList.Count == 0)
            {
                return;
            }
            // Converting a double to decimal throws OverflowException for NaN, infinity or values
            // beyond decimal's range.
            decimal asFoundBenchmarkTotalValue = (decimal)taskInfo.Total;
            decimal asLeftBenchmarkTotalValue = (decimal)taskInfo.Total;
            int decimals = taskInfo.ToleranceDecimals;
            if (taskInfo.IsCalibratedAsFound == TaskExecuteState.Executed)  //AsFound误差结果
            {
                //AsFound读数误差
                taskInfo.ErrorAsFound = ADT223AMethod.CaculatorSwitchReadingValueError(asFoundBenchmarkTotalValue, taskInfo.AsFoundUpProcessList, taskInfo.AsFoundDownProcessList, decimals);
                //AsFound最大误差
                taskInfo.MaxErrorAsFound = ADT223AMethod.CaculatorMaxFlowVolumeTotalizersError(taskInfo.ErrorAsFound, decimals);
                //AsFound均值（上行）
                taskInfo.AverageUpAsFound = ADT223AMethod.CaculatorAverageValue(taskInfo.AsFoundUpProcessList, decimals);
                //AsFound均值误差
                taskInfo.AverageErrorAsFound = ADT223AMethod.CaculatorFlowAverageError(taskInfo.AverageUpAsFound, asFoundBenchmarkTotalValue, decimals);
            }

            if (taskInfo.IsCalibratedAsLeft == TaskExecuteState.Executed)  //AsLeft误差结果
            {
                //AsLeft读数误差
                taskInfo.ErrorAsLeft = ADT223AMethod.CaculatorSwitchReadingValueError(asLeftBenchmarkTotalValue, taskInfo.AsLeftUpProcessList, taskInfo.AsLeftDownProcessList, decimals);
                //AsLeft最大误差
                taskInfo.MaxErrorAsLeft = ADT223AMethod.CaculatorMaxFlowVolumeTotalizersError(taskInfo.ErrorAsLeft, decimals);
                //AsLeft均值（上行）
                taskInfo.AverageUpAsLeft = ADT223AMethod.CaculatorAverageValue(taskInfo.AsLeftUpProcessList, decimals);
                //AsLeft均值误差
                taskInfo.AverageErrorAsLeft = ADT223AMethod.CaculatorFlowAverageError(taskInfo.AverageUpAsLeft, asFoundBenchmarkTotalValue, decimals);
            }
        }

        #endregion private method
    }
}
