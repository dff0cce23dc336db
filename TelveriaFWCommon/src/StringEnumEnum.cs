/*
 * Declares the shared enumerations and two delegate types used across the common layer: unit
 * codes, instrument and task categories, signal and pressure options, device states and accuracy
 * classes. No type holds state; the delegates only fix handler signatures. Many enums reserve -1
 * for None, but a default-initialised field is 0, which is the first real member there, not None.
 * Several enums share member names with different numbers, so values must be converted by name,
 * not by integer cast. ADT22XUnit uses sparse explicit codes whose order does not follow
 * declaration order: MPA is 1132 and is listed after KPA at 1133. Flow is 999, below the other
 * codes.
 */
namespace Telveria.FW.Common
{
    /// <summary>
    /// 全部ADT22X量值的枚举
    /// </summary>
    public enum ADT22XUnit
    {
        /// <summary>
        /// 流量量值
        /// </summary>
        Flow = 999,
        /// <summary>
        /// K
        /// </summary>
        K = 1000,
        /// <summary>
        /// ℃
        /// </summary>
        C = 1001,
        /// <summary>
        /// ℉
        /// </summary>
        F = 1002,
        /// <summary>
        /// PA
        /// </summary>
        PA = 1130,
        /// <summary>
        /// KPA
        /// </summary>
        KPA = 1133,
        /// <summary>
        /// MPA
        /// </summary>
        MPA = 1132,
        /// <summary>
        /// PSI
        /// </summary>
        PSI = 1141,
        /// <summary>
        /// BAR
        /// </summary>
        BAR = 1137,
        /// <summary>
        /// MBAR
        /// </summary>
        MBAR = 1138,
        /// <summary>
        /// INHG
        /// </summary>
        INHG = 1156,
        /// <summary>
        /// HG
        /// </summary>
        HG = 1158,
        /// <summary>
        /// INH2O
        /// </summary>
        INH2O = 1147,
        /// <summary>
        /// H2O
        /// </summary>
        H2O = 1150,
        /// <summary>
        /// KGF
        /// </summary>
        KGF = 1145,
        /// <summary>
        /// HZ
        /// </summary>
        HZ = 1077,
        /// <summary>
        /// Ω
        /// </summary>
        ohm = 1281,
        /// <summary>
        /// mA
        /// </summary>
        MA = 1211,
        /// <summary>
        /// mV
        /// </summary>
        MV = 1243,
        /// <summary>
        /// V
        /// </summary>
        V = 1240
    }

    /// <summary>
    /// There is no zero member, so a default CertificateType is 0, which Enum.IsDefined rejects and
    /// ToString prints as "0".
    /// </summary>
    public enum CertificateType
    {
        ADT761DialPressureGaugeTappedTaskTemplate = 1,
        ADT761DialPressureGaugeTaskTemplate = 2,
        ADT761DigitalPressureGaugeTaskTemplate = 3,
        ADT761IPConverterTaskTemplate = 4,
        ADT761PressureSwitchTaskTemplate = 5,
        ADT761PressureTransmitterTaskTemplate = 6,
        TaskFlowVolumeTotalizersTemplate = 7,
        TaskIndicatorTemplate = 8,
        TaskSwitchTemplate = 9,
        TaskTransmitterTemplate = 10
    }

    /// <summary>
    /// After None = -1 the members number themselves upward: Indicator 0, Signal 1, Transmitter 2,
    /// Switch 3, FlowTotalizer 4, FlowInstant 5.
    /// </summary>
    public enum ADT22XAsCalCategory
    {
        /// <summary>
        /// None
        /// </summary>
        None = -1,
        /// <summary>
        /// Indicator
        /// </summary>
        Indicator,
        /// <summary>
        /// Signal
        /// </summary>
        Signal,
        /// <summary>
        /// Transmitter
        /// </summary>
        Transmitter,
        /// <summary>
        /// Switch
        /// </summary>
        Switch,
        /// <summary>
        /// FlowTotalizer 
        /// </summary>
        FlowTotalizer,
        /// <summary>
        /// FlowInstant
        /// </summary>
        FlowInstant,
    }

    public enum CJCModeEnum
    {
        Int_Ref = 0,
        Ext_Ref = 1
    }

    public enum CRCCoding
    {
        CRC16CCITT =0,
        CRC16=1,
        CRC32=2,
        Method_1=3,
        ASCII=4
    }
     
    public enum PressureModuleType
    {
        HighP=0,
        LowP=1
    }

    public enum HARTProcess
    {
        None = -1,
        PV = 0,
        AO = 1,
        Percent = 2,
        LoopCurrent = 3
    }

    public enum ItemType
    {
        None = -1,//未知选择类型
        ITEM_TYPE_E = 0,
        ITEM_TYPE_RTD = 1,
        ITEM_TYPE_TC = 2,
        ITEM_TYPE_PM = 3,
        ITEM_TYPE_HART = 4,
        ITEM_TYPE_VALUE = 5
    }

    /// <summary>
    /// These values match the 16-wide blocks of InstrumentTypeEnum: integer division by 16 gives
    /// the group, e.g. 50 / 16 = 3 = Loop and 67 / 16 = 4 = Pressure.
    /// </summary>
    public enum ADT22XInstrumentType
    {
        None = -1,
        RTD = 0,
        TC = 1,
        Flow = 2,
        Loop = 3,
        Pressure = 4
    }

    public enum ADT22XSwitchTripType
    {
        None = -1,
        High,
        Low
    }

    public enum UUTType
    {
        None = -1,
        Gauge = 0,
        Digital = 1
    }

    public enum QueryScheduleEnum
    {
        NextWeek = 0,
        NextMonth = 1,
        NextQuarter = 2,
        NextHalfYear = 3,
        NextYear = 4,
        Custom = 5,
        Overdue = 6
    }

    public enum QueryConditionEnum
    {
        All = 0,//全部
        Latest = 1,//最近
        FixedDate = 2    //固定时期
    }

    public enum TaskDealMode
    {
        None = -1,
        Add=0,
        SaveAs=1,
        Delete=2
    }

    public enum ReferenceTypeEnum
    {
        None = -1,
        APC =0,
        DPC=1,
        Wireless=2
    }

    /// <summary>
    /// Values 1 to 5 line up one-to-one with TaskType (e.g. 3 is PressureTransmitter here and
    /// Transmitter there). This enum adds AdvancedTask at 6 and uses 0 for All where TaskType uses
    /// 0 for None.
    /// </summary>
    public enum KindOfTask
    { 
        All = 0,
        DialPressureGauge = 1,
        DigitalPressureGauge = 2,
        PressureTransmitter = 3,
        PressureSwitch = 4,
        IPConverter = 5,
        AdvancedTask = 6
    }

    public enum TaskType
    {
        None = 0,
        Gauge = 1,  //压力表
        DigitalIndicator = 2,   //数字显示仪表
        Transmitter = 3,    //变送器
        Switch = 4, //开关
        IPConverter = 5   //I/P转换器
    }

    /// <summary>
    /// These are contiguous indexes 0 to 10, unrelated to ADT22XUnit codes (kPa is 1 here and 1133
    /// there), so the two cannot be cast into each other.
    /// </summary>
    public enum PressureUnitEnum
    { 
        Pa=0,
        kPa=1,
        MPa=2,
        psi=3,
        bar=4,
        mbar=5,
        inHg=6,
        mmHg=7,
        inH2O=8,
        mmH2O=9,
        kgfPerCm2=10
    }

    public enum ClassificationEnum
    { 
        Critical=0,
        NonCritical=1
    }

    /// <summary>
    /// Values rise with the interval length, from Daily 0 to Annual 5, so numeric comparison orders
    /// frequencies from most to least often.
    /// </summary>
    public enum CalibrationFrequencyEnum
    {
        Daily = 0,
        Weekly = 1,
        Monthly = 2 ,
        Quarterly = 3,
        SemiAnnual = 4,
        Annual = 5 
    }

    /// <summary>
    /// Each instrument family starts a new block of 16: RTD 0, TC 16, Flow 32, Loop 48, pressure
    /// 64, IT6231 80. This leaves room inside each block; the low bits give the kind within the
    /// family.
    /// </summary>
    public enum InstrumentTypeEnum
    {
        None = -1,
        RTD_IndicatorsRecorders = 0 ,
        RTD_Transmitters = 1 ,
        RTD_SwitchesThermostats = 2 ,

        TC_IndicatorsRecorders = 16 ,
        TC_Transmitters = 17 ,
        TC_SwitchesThermostats = 18 ,

        Flow_Delta_PressureFlowmeters = 32 ,
        Flow_InstantaneousFlowmeters = 33,
        Flow_FlowVolumeTotalizers = 34 ,
        Flow_TachometersVortexMeters = 35 ,

        Loop_LoopIndicators = 48,
        Loop_SignalIsolatorConverters = 49 ,
        Loop_SensorsTransmitters = 50 ,
        Loop_LimitSwitchesAlarms = 51 ,

        P_DigitalPressureGauges = 64,
        P_PressureTransmitters = 65 ,
        P_IPConverters = 66,
        P_PressureSwitches = 67 ,
        P_DialPressureGauges = 68 ,

        IT6231 = 80,
        IT6231V = 81,
    }

    public enum ApplicationMode
    { 
        Cancel = -1,
        View = 0,
        Add = 1,
        AddCancel = 2,
        Edit = 3,
        EditCancel = 4,
        Delete = 5,
        Export = 6,
        Download = 7,
        Upload = 8
    }

    /// <summary>
    /// Implicit numbering gives OpenAndClosed 0, Open 1, Closed 2. This is not the Open/Closed
    /// numbering of SwitchTypeMode or SwitchState.
    /// </summary>
    public enum SwitchOptionsEnum
    { 
        None = -1, 
        OpenAndClosed, 
        Open,
        Closed
    }

    public enum InstrumentStatusEnum
    { 
        None = -1,
        InService,
        Inactive,
        OutOfService
    }

    public enum TaskProcessMode
    { 
        Twoway = 0,
        Oneway = 1
    }

    public enum TaskProcessDirection
    { 
        NoDirection = -1,
        Up = 0,
        Down = 1
    }


    public enum TaskExecuteState
    {
        Unexecuted = 0,
        Executed = 1
    }

    public enum TaskCalPointMode
    { 
        None = -1,
        Symmetric =0,
        Dissymmetric=1
    }

    /// <summary>
    /// AsFoundAsLeft equals AsFound | AsLeft (1 | 2 = 3), so OR-ing the two single phases yields
    /// the named combined member.
    /// </summary>
    public enum TaskDoingStatus
    {
        None = 0, 
        AsFound = 1, 
        AsLeft = 2,
        AsFoundAsLeft = 3
    }

    /// <summary>
    /// SnapMeasuringType has the same names without Inputing, so InternalModule is 4 here but 3
    /// there, and HART is 6 here but 5 there.
    /// </summary>
    public enum TaskInputingType
    {
        mA = 0,
        Voltage = 1,
        Switch = 2,
        Inputing=3,
        InternalModule = 4,
        ExternalModule = 5,
        HART = 6
    }

    /// <summary>
    /// PV, AO, Percent and Loop hold 0 to 3 in the same order as HARTProcess and HartProcessType,
    /// so casts between these three keep their meaning apart from None.
    /// </summary>
    public enum TaskHARTType
    { 
        PV = 0,
        AO =1,
        Percent=2,
        Loop=3
    }

    //ADT761专用枚举
    public enum MeasureSignalPressureTransmitter
    {
        None = -1,
        mA_4_20=0,
        mA_0_10=1,
        mA_0_20=2,
        V_1_5=3,
        V_0_5=4,
        HART=5       
    }

    public enum STActionType
    { 
        High=0,
        Low=1
    }


    /// <summary>
    /// Open is 0 and Closed is 1 here, the reverse of SwitchState and State24VType, where Closed is
    /// 0.
    /// </summary>
    public enum SwitchTypeMode 
    {
        Open = 0,
        Closed=1
    }
    
    public enum Tapping 
    {
        None = -1,
        Disable =0,
        Enable =1
    }



    public enum State24VType
    {
        Closed = 0,
        Open = 1,
        ShortCircuit = 2,
    }

    public enum SwitchState
    {
        None = -1,
        Closed = 0,
        Open = 1
    }

    public enum ControlPressureState
    {
        None = -1,
        Standby = 0,
        Control = 1,
        Vent = 2
    }

    /// <summary>
    /// Open is 0 and Close is 1, again opposite to State24VType, which shares the
    /// Protection/ShortCircuit slot at 2.
    /// </summary>
    public enum Power24VState
    {
        None = -1,
        Open = 0,
        Close = 1,
        Protection = 2,
    }

    public enum SnapMeasuringType
    {
        mA= 0,
        Voltage =1,
        Switch =2,
        InternalModule = 3,
        ExternalModule = 4,
        HART = 5
    }
    
    /// <summary>
    /// mA is 2 here but 0 in TaskInputingType and SnapMeasuringType, and InternalModule is 0 here
    /// but 1 in TaskOutputingType.
    /// </summary>
    public enum SnapSourcingType
    { 
        InternalModule = 0,
        ExternalModule = 1,
        mA = 2
    }

    public enum MeasureItem
     {
         None = -1,
         Current = 0,
         Voltage = 1,
         Switch = 2,
         Frequency = 3,
         Resistance = 4,
         RTD = 5,
         TC = 6,
         Pressure = 7,
         InputReading = 8,
         GivenReading = 9
     }

    public enum SourceSignalIPConverter
    {
        None = -1,
        mA_4_20=0,
        mA_4_12=1,
        mA_12_20=2,
        mA_Custom_01=3,
        mA_Custom_02=4
    }

    /// <summary>
    /// Hi_Range is 0 here, 1 in FenvoLixSItemType and 4 in FenvoLixMItemType.
    /// </summary>
    public enum MeasureItemIPConverter
    {
        None= -1,
        /// <summary>
        /// The range members keep a fixed offset from FenvoLixSItemType (one higher there) and
        /// FenvoLixMItemType (four higher there), e.g. Ext_PM is 2, 3 and 6.
        /// </summary>
        Hi_Range = 0,
        Lo_Range = 1,
        Ext_PM = 2
    }

    public enum TaskOutputingType
    {
        mA = 0,
        InternalModule = 1,
        ExternalModule = 2
    }

    public enum PressureType
    {
        None = -1,
        G=0,
        A=1,
        D=2
    }
    public enum CurrentUnit
    {
        None = -1,
        mA= 0
    }

    public enum VoltageUnit
    {
        None = -1,
        V = 0
    }

    /// <summary>
    /// Celsius comes before K here (0, 1), while ADT22XUnit lists K 1000 before C 1001, so index
    /// order differs between the two.
    /// </summary>
    public enum TemperatureUnitEnum
    {
        None = -1,
        Celsius=0,
        K=1,
        F=2
    }

    /// <summary>
    /// Members are implicit indexes, not percentages: Percent0Point06 is 0, Percent4Point0 is 9 and
    /// Custom is 10. The same member name has different numbers across the accuracy enums, e.g.
    /// Percent0Point1 is 1 here and 3 in AccuracyDigitalPressureGauge.
    /// </summary>
    public enum AccuracyPressureGauge
    {
        Percent0Point06,
        Percent0Point1 ,
        Percent0Point16 ,
        Percent0Point25 ,
        Percent0Point4 ,
        Percent0Point6 ,
        Percent1Point0 ,
        Percent1Point6 ,
        Percent2Point5 ,
        Percent4Point0,
        Custom
    }

    /// <summary>
    /// Implicit numbering runs from Percent0Point01 at 0 to Percent4Point0 at 10, and Custom at 11.
    /// </summary>
    public enum AccuracyDigitalPressureGauge
    {
        Percent0Point01 ,
        Percent0Point025 ,
        Percent0Point05 ,
        Percent0Point1 ,
        Percent0Point16 ,
        Percent0Point25 ,
        Percent0Point4 ,
        Percent1Point0 ,
        Percent1Point6 ,
        Percent2Point5 ,
        Percent4Point0 ,
        Custom
    }

    /// <summary>
    /// Custom is 7 here. Each accuracy enum puts Custom last, so its number equals the count of
    /// fixed classes.
    /// </summary>
    public enum AccuracyIPConverter
    {
        Percent0Point05 ,
        Percent0Point1 ,
        Percent0Point15 ,
        Percent0Point25 ,
        Percent0Point5 ,
        Percent1Point0 ,
        Percent1Point6,
        Custom
    }

    /// <summary>
    /// Percent0Point05 is 0 and Custom is 8. Classes such as 0.2 and 2.0 appear only in this
    /// accuracy enum.
    /// </summary>
    public enum AccuracyPressureTransmitter
    {
        Percent0Point05 ,
        Percent0Point1 ,
        Percent0Point2 ,
        Percent0Point5 ,
        Percent1Point0 ,
        Percent1Point5 ,
        Percent2Point0 ,
        Percent2Point5,
        Custom
    }

    /// <summary>
    /// Custom is 6 here, after six fixed classes from 0.5 to 4.0.
    /// </summary>
    public enum AccuracyPressureSwitch
    {
        Percent0Point5,
        Percent1Point0,
        Percent1Point5,
        Percent1Point6,
        Percent2Point5,
        Percent4Point0,
        Custom
    }

    public enum TransferFunction
    {
        None = -1,
        Linear=0,
        SquareRoot=1
    }

    /// <summary>
    /// Numbering matches TransferFunction (None -1, Linear 0, SquareRoot 1), so a cast between the
    /// two keeps the meaning.
    /// </summary>
    public enum DiversionMethod
    {
        None = -1, 
        Linear=0,
        SquareRoot=1
    }

    public enum SupplyPowerFun
    {
        None = -1, 
        ExtPower =0,
        IntPower =1
    }

    public delegate void InitialApplicationParameterHandler();

    public delegate void CheckSerialPortConnectionHandler(CheckSerialPortConnectionEventArgs args);

    #region ADT761

    public enum HartProcessType
    {
        None = -1,
        HartPV =0,
        HartAO =1,
        HartPVPercent=2,
        LoopmA=3
    }

    /// <summary>
    /// Current, Voltage and Switch hold 0 to 2 as in MeasureItem; Manual then takes 3, which pushes
    /// the range items to 4 to 6 and HART to 7.
    /// </summary>
    public enum FenvoLixMItemType
    {
        None = -1,
        Current =0,
        Voltage=1,
        Switch=2,
        Manual=3,
        Hi_Range=4,
        Lo_Range=5,
        Ext_PM=6,
        HART=7
    }

    /// <summary>
    /// Each range member here is one higher than in MeasureItemIPConverter, because Current takes
    /// 0, e.g. Lo_Range is 2 here and 1 there.
    /// </summary>
    public enum FenvoLixSItemType
    {
        None = -1,
        Current = 0,
        Hi_Range = 1,
        Lo_Range = 2,
        Ext_PM = 3
    }

    /// <summary>
    /// There is no None member, so an unset value reads as Fixed (0).
    /// </summary>
    public enum ItemClassificationEnum
    {
        Fixed=0,
        Custom=1,
        HART=2
    }

    public enum DataFormatEnum
    {
        None = -1, 
        Value =0,
        Scale=1
    }    
    #endregion

}
