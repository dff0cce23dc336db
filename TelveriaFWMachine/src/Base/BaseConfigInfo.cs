/*
 * Holds the settings of one calibration task and describes a command sent to an instrument
 * channel. BaseCalTask is an abstract, serializable holder for ambient conditions, operator,
 * timestamps, as-found and as-left state, linked instrument, reference and task data, and numeric
 * format settings. Subclasses supply storage, deletion, parsing and serialization. The abstract
 * methods come in matching pairs (ParseCalTask/IntegrateCalTask, ParseCalData/IntegrateCalData,
 * BinarySerializeCalData/BinaryDeserializeCalData), so a subclass must keep each pair consistent
 * to round-trip a task. CommandInfo is a value type whose properties normalize on read and write,
 * and whose ToString builds the text with an address prefix.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.Machine.Base
{
    /// <summary>
    /// 校准仪器的参数
    /// </summary>
    [Serializable]
    public abstract class BaseCalTask
    {

        #region Data members

        private int _taskID;
        private string _certNo;
        private string _taskName;
        private string _customer;
        private double _temperatureValue;
        /// <summary>
        /// Defaults to a Celsius label, so a task that never sets a unit still reports one
        /// alongside TemperatureValue.
        /// </summary>
        private string _temperatureUnitTag = "℃";
        private double _humidity;
        /// <summary>
        /// Defaults to a relative-humidity label that pairs with Humidity until a subclass or
        /// caller replaces it.
        /// </summary>
        private string _humidityUnitTag = "%RH";
        private string _operator;
        private DateTime _createDateTime;
        private DateTime _updateDateTime;
        private DateTime _calDateAsFound;
        private DateTime _calDateAsLeft;
        /// <summary>
        /// As-found and as-left states are tracked separately, so one task can record its state
        /// before and after adjustment; while unset, each holds the enum's zero value.
        /// </summary>
        private TaskExecuteState _isCalibratedAsFound;
        private TaskExecuteState _isCalibratedAsLeft;
        private InstrumentData _uutData;
        private ReferenceData _referData;
        private CalibrationTaskData _taskData;
        private ReferenceVersionStruct referenceVersion;
        private double _adjustFirmwareVersion;
        private int _taskCount;
        /// <summary>
        /// Has no default, so it stays null until assigned.
        /// </summary>
        private string _numberDecimalSeparator;
        /// <summary>
        /// The four digit-count fields below are plain ints with no range check; any value,
        /// including a negative one, is stored as given.
        /// </summary>
        private int _inputDataBits;
        private int _inputDecimals;
        private int _outputDataBits;
        private int _outputDecimals;

        #endregion

        #region Operation interface

        /// <summary>
        /// 把校准仪器参数存入数据库
        /// </summary>
        /// <returns>成功返回true，否则返回false。</returns>
        public abstract bool CreateInfo(BaseMachine machineBase);

        /// <summary>
        /// 把校准仪器参数从数据库删除
        /// </summary>
        /// <returns>成功返回true，否则返回false。</returns>
        public abstract bool DeleteInfo(BaseMachine machineBase);

        /// <summary>
        /// 把所有任务信息从数据库删除
        /// </summary>
        /// <returns>成功返回true，否则返回false。</returns>
        public abstract bool DeleteAllTaskInfo(BaseMachine machineBase);

        /// <summary>
        /// 解析特定任务ID的名称和内容
        /// </summary>
        /// <param name="calTaskData">校验数据</param>
        /// <returns>成功返回true，否则返回false。</returns>
        public abstract bool ParseCalTask(CalibrationTaskData calTaskData);

        /// <summary>
        /// 集成校验任务的名称和内容
        /// </summary>
        /// <returns>集成后的任务数据。</returns>
        public abstract CalibrationTaskData IntegrateCalTask();

        /// <summary>
        /// 解析校验任务的名称和内容
        /// </summary>
        /// <returns>成功返回true，否则返回false。</returns>
        public abstract bool ParseCalData(string taskContent);

        /// <summary>
        /// 集成校验任务的名称和内容
        /// </summary>
        /// <returns>集成后的字符串。</returns>
        public abstract string IntegrateCalData();

        /// <summary>
        /// 序列化单个实例
        /// </summary>
        /// <returns>序列化后的字节数组</returns>
        public abstract byte[] BinarySerializeCalData();

        /// <summary>
        /// 反序列化单个实例
        /// </summary>
        /// <param name="buffer">序列化后的字节数组</param>
        /// <returns>返回反序列化后的实例</returns>
        public abstract object BinaryDeserializeCalData(byte[] buffer);

        #endregion

        #region Properties

        /// <summary>
        /// 取得或设置任务编号
        /// </summary>
        public int TaskID
        {
            get { return _taskID; }
            set { _taskID = value; }
        }

        /// <summary>
        /// 取得或设置证书编号
        /// </summary>
        public string CertNo
        {
            get { return _certNo; }
            set { _certNo = value; }
        }

        /// <summary>
        /// 取得或设置任务名称
        /// </summary>
        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        /// <summary>
        /// 取得或设置客户
        /// </summary>
        public string Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        /// <summary>
        /// 取得或设置校验温度
        /// </summary>
        public double TemperatureValue
        {
            get { return _temperatureValue; }
            set { _temperatureValue = value; }
        }

        /// <summary>
        /// 取得或设置温度单位
        /// </summary>
        public string TemperatureUnitTag
        {
            get { return _temperatureUnitTag; }
            set { _temperatureUnitTag = value; }
        }

        /// <summary>
        /// 取得或设置校验湿度
        /// </summary>
        public double Humidity
        {
            get { return _humidity; }
            set { _humidity = value; }
        }

        /// <summary>
        /// Unit label for Humidity; starts as the relative-humidity default from its field.
        /// </summary>
        public string HumidityUnitTag
        {
            get { return _humidityUnitTag; }
            set { _humidityUnitTag = value; }
        }

        /// <summary>
        /// 取得或设置操作员
        /// </summary>
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// 取得或设置创建时间
        /// </summary>
        public DateTime CreateDateTime
        {
            get { return _createDateTime; }
            set { _createDateTime = value; }
        }

        /// <summary>
        /// 取得或设置修改时间
        /// </summary>
        public DateTime UpdateDateTime
        {
            get { return _updateDateTime; }
            set { _updateDateTime = value; }
        }

        /// <summary>
        /// 取得或设置校验任务执行前校验日期
        /// </summary>
        public DateTime CalDateAsFound
        {
            // While unset, this reads DateTime.MinValue, as does CalDateAsLeft, so an unset date
            // cannot be told apart from a real one by type alone.
            get { return _calDateAsFound; }
            set { _calDateAsFound = value; }
        }

        /// <summary>
        /// 取得或设置校验任务执行后校验日期
        /// </summary>
        public DateTime CalDateAsLeft
        {
            get { return _calDateAsLeft; }
            set { _calDateAsLeft = value; }
        }

        /// <summary>
        /// 取得或设置校验任务执行前状态
        /// </summary>
        public TaskExecuteState IsCalibratedAsFound
        {
            // Reads the enum's zero value until a state is assigned.
            get { return _isCalibratedAsFound; }
            set { _isCalibratedAsFound = value; }
        }

        /// <summary>
        /// 取得或设置校验任务执行后状态
        /// </summary>
        public TaskExecuteState IsCalibratedAsLeft
        {
            get { return _isCalibratedAsLeft; }
            set { _isCalibratedAsLeft = value; }
        }

        /// <summary>
        /// 测试部件数据
        /// </summary>
        public InstrumentData UUTData
        {
            get { return _uutData; }
            set { _uutData = value; }
        }

        /// <summary>
        /// 标准器数据
        /// </summary>
        public ReferenceData ReferData
        {
            get { return _referData; }
            set { _referData = value; }
        }

        /// <summary>
        /// 任务数据
        /// </summary>
        public CalibrationTaskData TaskData
        {
            get { return _taskData; }
            set { _taskData = value; }
        }

        /// <summary>
        /// 标准表各类信息
        /// </summary>
        public ReferenceVersionStruct ReferenceVersion
        {
            get { return referenceVersion; }
            set { referenceVersion = value; }
        }

        /// <summary>
        /// 调整后firmware 的版本号
        /// </summary>
        public double AdjustFirmwareVersion
        {
            get { return _adjustFirmwareVersion; }
            set { _adjustFirmwareVersion = value; }
        }

        /// <summary>
        /// 校验点的个数
        /// </summary>
        public int TaskCount
        {
            get { return _taskCount; }
            set { _taskCount = value; }
        }

        /// <summary>
        /// 小数点的分隔符
        /// </summary>
        public string NumberDecimalSeparator
        {
            get { return _numberDecimalSeparator; }
            set { _numberDecimalSeparator = value; }
        }

        /// <summary>
        /// 输入数据位数
        /// </summary>
        public int InputDataBits
        {
            get { return _inputDataBits; }
            set { _inputDataBits = value; }
        }

        /// <summary>
        /// 输入数据小数位数
        /// </summary>
        public int InputDecimals
        {
            get { return _inputDecimals; }
            set { _inputDecimals = value; }
        }

        /// <summary>
        /// 输出数据位数
        /// </summary>
        public int OutputDataBits
        {
            get { return _outputDataBits; }
            set { _outputDataBits = value; }
        }

        /// <summary>
        /// 输出数据小数位数
        /// </summary>
        public int OutputDecimals
        {
            get { return _outputDecimals; }
            set { _outputDecimals = value; }
        }

        #endregion
    }


    /// <summary>
    /// 命令数据的结构体。
    /// </summary>
    public struct CommandInfo
    {

        #region constructor

        /// <summary>
        /// 初始化 CommandInfo 类的新实例。
        /// </summary>
        /// <param name="cmd">指定的命令字符串。</param>
        public CommandInfo(string cmd)
            : this(1, cmd, "\0")
        { }
        /// <summary>
        /// 初始化 CommandInfo 类的新实例。
        /// </summary>
        /// <param name="address">指定的通道地址。</param>
        /// <param name="cmd">指定的命令字符串。</param>
        public CommandInfo(int address, string cmd)
            : this(address, cmd, "\0")
        { }

        /// <summary>
        /// 初始化 CommandInfo 类的新实例。
        /// </summary>
        /// <param name="address">指定的通道地址。</param>
        /// <param name="cmd">指定的命令字符串。</param>
        /// <param name="stopFlag">终止符的字符串。</param>
        public CommandInfo(int address, string cmd, string stopFlag)
            : this(address, cmd, stopFlag, 5)
        { }

        /// <summary>
        /// 初始化 CommandInfo 类的新实例。
        /// </summary>
        /// <param name="address">指定的通道地址。</param>
        /// <param name="cmd">指定的命令字符串。</param>
        /// <param name="stopFlag">终止符的字符串。</param>
        /// <param name="emptyCount">空数字符串子字符串出现次数，如果达到该值则判断为字符串结束。</param>
        public CommandInfo(int address, string cmd, string stopFlag, int emptyCount)
        {
            // Stores the arguments as given, with no normalization, so a null cmd or a negative
            // address lands in the fields unchanged; the property getters normalize only when
            // reading. The shorter constructors chain here: the one-argument form uses address 1,
            // a NUL stop flag and an empty count of 5.
            this._address = address;
            this._cmd = cmd;
            this._stopFlag = stopFlag;
            this._emptyCount = emptyCount;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 获取或设置命令字符串。
        /// </summary>
        public string Cmd
        {
            get
            {
                // A null field reads as empty, which covers default(CommandInfo) and a null passed
                // to the constructor, so callers can use the string without a null check.
                if (this._cmd == null)
                    return string.Empty;
                else
                    return this._cmd;
            }
            set
            {
                // Turns null into empty, so after any write through this property the field is
                // never null.
                if (value == null)
                    value = string.Empty;
                this._cmd = value;
            }
        }

        /// <summary>
        /// 获取或设置命令通道地址。
        /// </summary>
        public int Address
        {
            get
            {
                // Every negative address reads as -1; for example, -5 reads as -1. This is the
                // same test ToString uses to leave out the address prefix.
                if (this._address < 0)
                    return -1;
                else
                    return this._address;
            }
            set
            {
                // Clamps negatives to -1 on write, so the field holds either a non-negative
                // address or exactly -1.
                if (value < 0)
                    value = -1;
                this._address = value;
            }
        }

        /// <summary>
        /// 获取或设置命令终止符的字符串。
        /// </summary>
        public string StopFlag
        {
            get
            {
                // Same null-to-empty rule as Cmd. Note that the constructors default the stop flag
                // to a NUL character, not to empty.
                if (this._stopFlag == null)
                    return string.Empty;
                else
                    return this._stopFlag;
            }
            set
            {
                // Stores empty for null, so the field is never null after a write through this
                // property.
                if (value == null)
                    value = string.Empty;
                this._stopFlag = value;
            }
        }

        /// <summary>
        /// 获取或设置空数字符串子字符串出现次数，如果达到该值则判断为字符串结束。
        /// </summary>
        public int EmptyCount
        {
            get
            {
                // Zero reads as 1, so default(CommandInfo), whose field is 0, still reports a
                // count of 1. Negative values are not adjusted; -3 reads as -3.
                if (this._emptyCount == 0)
                {
                    return 1;
                }
                else
                    return this._emptyCount;
            }
            set
            {
                if (value == 0)
                {
                    // Writing 0 stores 1, which keeps the stored field from being zero after a
                    // write through this property.
                    this._emptyCount = 1;
                }
                else
                    this._emptyCount = value;
            }
        }

        #endregion

        #region override Methods

        /// <summary>
        /// 返回表示当前对象的字符串。
        /// </summary>
        public override string ToString()
        {
            // Reads the raw fields rather than the properties. With address 7 and cmd " MEAS? ",
            // the result is "007MEAS?". The "000" format pads only to a minimum of three digits,
            // so address 1234 gives "1234MEAS?". With a negative address, only the trimmed command
            // is returned.
            if (this._address < 0)
                return this._cmd.Trim();
            else
                return this._address.ToString("000") + this._cmd.Trim();
        }

        #endregion

        #region field
        /// <summary>
        /// Because CommandInfo is a struct, assigning it copies these fields, so setting a property
        /// on a copy leaves the original unchanged.
        /// </summary>
        private string _cmd;
        private int _address;
        private string _stopFlag;
        private int _emptyCount;
        #endregion
    }
}
