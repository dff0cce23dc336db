/*
 * Converts stored calibration-result rows into BaseCalTask objects and passes insert, update,
 * delete, lookup and max-ID calls through to CalibrationDataDAO. GetCalData reads the rows for one
 * instrument and picks a concrete task class from the row's reference type; for APC rows it also
 * uses the instrument type. It then rebuilds each task either from the binary NewDataStruct column
 * or from the text DataContent column. InsertCalData writes the binary form with an empty
 * DataContent, while UpdateCalData passes the text form from IntegrateCalData. Each method builds
 * its own DAO and rethrows any exception to the caller.
 */
namespace Telveria.FW.Controller
{
    using Telveria.FW.ApplicationData;
    using Telveria.FW.Common;
    using Telveria.FW.DAO;
    using Telveria.FW.Machine.Base;
    using Telveria.FW.Machine.ADT223A;
    using Telveria.FW.Machine.FenvoLix;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps no fields; every call creates its own CalibrationDataDAO, so an instance can be
    /// created and discarded per use.
    /// </summary>
    public class CalibrationDataController
    {
        /// <summary>
        /// 获取任务数据
        /// </summary>
        /// <param name="uutData">设备数据</param>
        /// <returns>任务数据</returns>
        public List<BaseCalTask> GetCalData(InstrumentData uutData)
        {
            // The result is never null: a null instrument or an empty or null DataTable gives an
            // empty list. Rows that map to no class or fail to parse are left out without notice,
            // so the list can be shorter than the row count.
            try
            {
                List<BaseCalTask> calTaskInfoList = new List<BaseCalTask>();
                if (null == uutData)
                {
                    return calTaskInfoList;
                }

                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                // Rows are fetched by the instrument's UUTID, and the returned list keeps the
                // order of the DataTable rows.
                DataTable resultValueTable = calDataDAO.GetCalData(uutData.UUTID);

                if (null == resultValueTable || resultValueTable.Rows.Count == 0)
                {
                    return calTaskInfoList;
                }

                for (int i = 0; i < resultValueTable.Rows.Count; i++)
                {
                    DataRow row = resultValueTable.Rows[i];
                    BaseCalTask dataInfo = null;
                    bool parseSuccessful = false;
                    // ReferenceSN is held until after parsing, because ReferData is looked up only
                    // for rows that produce a task.
                    string referSN = CommonMethod.GetDataRowFieldValueToString(row, "ReferenceSN");
                    string referenceVersionString = CommonMethod.GetDataRowFieldValueToString(row, "ReferenceVersion");
                    // The text stored by InsertCalData and UpdateCalData through
                    // ReferenceVersion.ToString is parsed back here, and its ReferenceType drives
                    // the switch below.
                    ReferenceVersionStruct referVersion = ReferenceVersionStruct.Parse(referenceVersionString);
                    string dataContent = CommonMethod.GetDataRowFieldValueToString(row, "DataContent");
                    // NewDataStruct holds the bytes from BinarySerializeCalData; they are used
                    // only when DataContent is empty.
                    byte[] dataStruct = CommonMethod.GetDataRowFieldValueToByte(row, "NewDataStruct");

                    // Any ReferenceType other than DPC or APC leaves dataInfo null, so the check
                    // after the switch skips the row.
                    switch (referVersion.ReferenceType)
                    {
                        // DPC (ADT223A) rows always map to ADT223ACalTask, whatever the instrument
                        // type.
                        case ReferenceTypeEnum.DPC:  //111平台
                            // An empty DataContent marks a row written by InsertCalData, which
                            // stores an empty string there and puts the serialized task in
                            // NewDataStruct.
                            if (string.IsNullOrEmpty(dataContent)) //反序列化数据
                            {
                                dataInfo = new ADT223ACalTask();
                                // BinaryDeserializeCalData is called on a fresh instance and its
                                // result replaces it. The as cast gives null when the bytes hold
                                // another task type, and the null check after the switch then
                                // drops the row.
                                dataInfo = dataInfo.BinaryDeserializeCalData(dataStruct) as ADT223ACalTask;
                                // On this path parseSuccessful is set without any test, so a
                                // failed deserialization shows up only as a null dataInfo or as an
                                // exception.
                                parseSuccessful = true;
                            }
                            else //之前老的解析数据
                            {
                                dataInfo = new ADT223ACalTask();
                                // UUTData is attached before ParseCalData runs, so the text parse
                                // sees the instrument. The binary path does not assign UUTData
                                // here.
                                dataInfo.UUTData = uutData;
                                // A false result from ParseCalData drops the row even though
                                // dataInfo is not null.
                                parseSuccessful = dataInfo.ParseCalData(dataContent);
                            }
                            break;
                    
                       // APC (FenvoLix) rows also need the instrument type, because each gauge kind
                       // has its own result class.
                       case ReferenceTypeEnum.APC: //850平台

                            // For APC rows the class is chosen by the UutTypeID of the uutData
                            // argument, not by anything in the row, so every APC row of one
                            // instrument maps to the same class.
                            switch (uutData.UutTypeID)
                            {
                                // Each gauge case repeats the DPC pattern: binary path when
                                // DataContent is empty, text path otherwise. Only the concrete
                                // class changes.
                                case InstrumentTypeEnum.P_DialPressureGauges: //unit test type - 表压
                                    if (string.IsNullOrEmpty(dataContent)) //反序列化数据
                                    {
                                        dataInfo = new FenvoLixDialPressureGaugeTaskInfo();
                                        // As in the DPC branch, a byte payload of another type
                                        // makes the cast yield null and the row is skipped.
                                        dataInfo = dataInfo.BinaryDeserializeCalData(dataStruct) as FenvoLixDialPressureGaugeTaskInfo;
                                        parseSuccessful = true;
                                    }
                                    else //之前老的解析数据
                                    {
                                        dataInfo = new FenvoLixDialPressureGaugeTaskInfo();
                                        dataInfo.UUTData = uutData;
                                        parseSuccessful = dataInfo.ParseCalData(dataContent);
                                    }
                                    break;
                                case InstrumentTypeEnum.P_DigitalPressureGauges: //unit test type - 数显
                                    if (string.IsNullOrEmpty(dataContent)) //反序列化数据
                                    {
                                        dataInfo = new FenvoLixDigitalPressureGaugeTaskInfo();
                                        dataInfo = dataInfo.BinaryDeserializeCalData(dataStruct) as FenvoLixDigitalPressureGaugeTaskInfo;
                                        parseSuccessful = true;
                                    }
                                    else //之前老的解析数据
                                    {
                                        dataInfo = new FenvoLixDigitalPressureGaugeTaskInfo();
                                        dataInfo.UUTData = uutData;
                                        parseSuccessful = dataInfo.ParseCalData(dataContent);
                                    }
                                    break;
                                
                                case InstrumentTypeEnum.P_PressureTransmitters: //unit test type - 压力变送器
                                    if (string.IsNullOrEmpty(dataContent)) //反序列化数据
                                    {
                                        dataInfo = new FenvoLixPressureTransmitterTaskInfo();
                                        dataInfo = dataInfo.BinaryDeserializeCalData(dataStruct) as FenvoLixPressureTransmitterTaskInfo;
                                        parseSuccessful = true;
                                    }
                                    else //之前老的解析数据
                                    {
                                        dataInfo = new FenvoLixPressureTransmitterTaskInfo();
                                        dataInfo.UUTData = uutData;
                                        parseSuccessful = dataInfo.ParseCalData(dataContent);
                                    }
                                    break;

                                case InstrumentTypeEnum.P_IPConverters: //unit test type - I/P转换器
                                    if (string.IsNullOrEmpty(dataContent)) //反序列化数据
                                    {
                                        dataInfo = new FenvoLixIPConverterTaskInfo();
                                        dataInfo = dataInfo.BinaryDeserializeCalData(dataStruct) as FenvoLixIPConverterTaskInfo;
                                        parseSuccessful = true;
                                    }
                                    else //之前老的解析数据
                                    {
                                        dataInfo = new FenvoLixIPConverterTaskInfo();
                                        dataInfo.UUTData = uutData;
                                        parseSuccessful = dataInfo.ParseCalData(dataContent);
                                    }
                                    break;

                                case InstrumentTypeEnum.P_PressureSwitches: //unit test type - 压力开关
                                    if (string.IsNullOrEmpty(dataContent)) //反序列化数据
                                    {
                                        dataInfo = new FenvoLixPressureSwitchTaskInfo();
                                        dataInfo = dataInfo.BinaryDeserializeCalData(dataStruct) as FenvoLixPressureSwitchTaskInfo;
                                        parseSuccessful = true;
                                    }
                                    else //之前老的解析数据
                                    {
                                        dataInfo = new FenvoLixPressureSwitchTaskInfo();
                                        dataInfo.UUTData = uutData;
                                        parseSuccessful = dataInfo.ParseCalData(dataContent);
                                    }
                                    break;

                                // An instrument type with no APC result class leaves dataInfo
                                // null, so its rows produce no task.
                                default:
                                    break;
                            }
                            break;

                        default:
                            break;
                    }

                    // These fields are set only on tasks that were built, and they are set after
                    // parsing. Values that deserialization or ParseCalData put in them are
                    // replaced by the row's own columns.
                    if (parseSuccessful && dataInfo != null)
                    {
                        dataInfo.ReferenceVersion = referVersion;
                        // A new ReferenceController and one lookup by serial number are made for
                        // every kept row.
                        ReferenceController referenceController = new ReferenceController();
                        dataInfo.ReferData = referenceController.GetEquipmentDataListBySerialNumber(referSN);
                        // TaskID is read from the row's TaskID column. InsertCalData and
                        // UpdateCalData send the same property as @ID.
                        dataInfo.TaskID = CommonMethod.GetDataRowFieldValueToInt32(row, "TaskID");
                        dataInfo.CalDateAsFound = CommonMethod.GetDataRowFieldValueToDateTime(row, "CalDateAsFound");
                        dataInfo.CalDateAsLeft = CommonMethod.GetDataRowFieldValueToDateTime(row, "CalDateAsLeft");
                        dataInfo.UpdateDateTime = CommonMethod.GetDataRowFieldValueToDateTime(row, "UpdateDateTime");
                        calTaskInfoList.Add(dataInfo);
                    }
                }

                return calTaskInfoList;
            }
            catch (Exception ex)
            {
                // Any exception from the DAO, parsing or the reference lookup reaches the caller,
                // so no partial list is returned.
                throw ex;
            }
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="taskInfo">数据</param>
        /// <returns>插入结果</returns>
        public bool InsertCalData(BaseCalTask taskInfo)
        {
            // Returns false without touching the database when the task, its reference data or its
            // instrument is null. Otherwise the result is the DAO's own insert result.
            bool returnValue = true;
            try
            {
                if (null == taskInfo || null == taskInfo.ReferData || null == taskInfo.UUTData)
                {
                    returnValue = false;
                    return returnValue;
                }

                // 序列化数据
                byte[] serializeData = taskInfo.BinarySerializeCalData();
                // DataContent is written as an empty string. That emptiness is what makes
                // GetCalData take the binary NewDataStruct path when the row is read back.
                string calDataString = string.Empty;

                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                // The row ID comes straight from taskInfo.TaskID, so the caller must assign it
                // before inserting. GetMaxCalDataID reports the current highest ID to build on.
                SQLiteParameter param = new SQLiteParameter("@ID", DbType.Int32);
                param.Value = taskInfo.TaskID;
                paraList.Add(param);
                param = new SQLiteParameter("@DataContent", DbType.String);
                param.Value = calDataString;
                paraList.Add(param);
                param = new SQLiteParameter("@UUTID", DbType.Int32);
                // This is the UUTID that GetCalData later passes to the DAO to fetch the
                // instrument's rows.
                param.Value = taskInfo.UUTData.UUTID;
                paraList.Add(param);
                param = new SQLiteParameter("@ReferenceSN", DbType.String);
                // Only the reference's serial number is stored; GetCalData rebuilds ReferData from
                // it through ReferenceController.
                param.Value = taskInfo.ReferData.SerialNumber;
                paraList.Add(param);
                param = new SQLiteParameter("@ReferenceVersion", DbType.String);
                param.Value = taskInfo.ReferenceVersion.ToString();
                paraList.Add(param);
                param = new SQLiteParameter("@CalDateAsFound", DbType.String);
                // The "s" format writes sortable yyyy-MM-ddTHH:mm:ss text with no time zone, so
                // the DateTime's kind or offset is not kept.
                param.Value = taskInfo.CalDateAsFound.ToString("s");
                paraList.Add(param);
                param = new SQLiteParameter("@CalDateAsLeft", DbType.String);
                param.Value = taskInfo.CalDateAsLeft.ToString("s");
                paraList.Add(param);
                param = new SQLiteParameter("@UpdateDateTime", DbType.String);
                param.Value = taskInfo.UpdateDateTime.ToString("s");
                paraList.Add(param);
                param = new SQLiteParameter("@NewDataStruct", DbType.Binary);
                // Among this class's methods, only InsertCalData passes NewDataStruct; the bytes
                // go in as a binary parameter.
                param.Value = serializeData;
                paraList.Add(param);


                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                return calDataDAO.InsertCalData(paraList.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="taskInfo">数据</param>
        /// <returns>更新结果</returns>
        public bool UpdateCalData(BaseCalTask taskInfo)
        {
            // Unlike insert, only the task and its reference data are required here; UUTData is
            // neither checked nor passed.
            bool returnValue = true;
            try
            {
                if (null == taskInfo || null == taskInfo.ReferData)
                {
                    returnValue = false;
                    return returnValue;
                }

                // The task is sent as text from IntegrateCalData. Where the DAO stores it,
                // DataContent is no longer empty, and GetCalData then reads the row through
                // ParseCalData instead of the binary column.
                string calDataString = taskInfo.IntegrateCalData();

                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                // The parameters carry no @UUTID or @NewDataStruct, so neither the instrument link
                // nor the binary form is passed for an update.
                SQLiteParameter param = new SQLiteParameter("@ID", DbType.Int32);
                param.Value = taskInfo.TaskID;
                paraList.Add(param);
                param = new SQLiteParameter("@DataContent", DbType.String);
                param.Value = calDataString;
                paraList.Add(param);
                param = new SQLiteParameter("@ReferenceSN", DbType.String);
                param.Value = taskInfo.ReferData.SerialNumber;
                paraList.Add(param);
                param = new SQLiteParameter("@ReferenceVersion", DbType.String);
                param.Value = taskInfo.ReferenceVersion.ToString();
                paraList.Add(param);
                param = new SQLiteParameter("@CalDateAsFound", DbType.String);
                param.Value = taskInfo.CalDateAsFound.ToString("s");
                paraList.Add(param);
                param = new SQLiteParameter("@CalDateAsLeft", DbType.String);
                param.Value = taskInfo.CalDateAsLeft.ToString("s");
                paraList.Add(param);
                param = new SQLiteParameter("@UpdateDateTime", DbType.String);
                param.Value = taskInfo.UpdateDateTime.ToString("s");
                paraList.Add(param);

                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                return calDataDAO.UpdateCalData(paraList.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="dataID">数据ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteCalData(int dataID)
        {
            try
            {
                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                // Pass-through to the DAO; the boolean is the DAO's own result, and exceptions go
                // to the caller.
                return calDataDAO.DeleteCalData(dataID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据UUTID删除数据
        /// </summary>
        /// <param name="uutID">设备ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteCalDataByUUTID(int uutID)
        {
            try
            {
                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                // Removes the calibration results of one instrument through the DAO's UUTID-based
                // delete.
                return calDataDAO.DeleteCalDataByUUTID(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据最大ID值
        /// </summary>
        /// <returns>数据ID</returns>
        public int GetMaxCalDataID()
        {
            try
            {
                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                // Returns the DAO's current highest ID. InsertCalData takes its ID from the task,
                // so callers derive new IDs from this value.
                return calDataDAO.GetMaxCalDataID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查任务是否已经存在
        /// </summary>
        /// <param name="uutID">设备ID</param>
        /// <param name="calDateAsFound">校准之前日期</param>
        /// <param name="calDateAsLeft">校准之后日期</param>
        /// <param name="referenceVersion">标准源型号</param>
        /// <returns>检查结果</returns>
        public bool CheckExistTaskByUutID(int uutID, DateTime calDateAsFound, DateTime calDateAsLeft, ReferenceVersionStruct referenceVersion)
        {
            try
            {
                CalibrationDataDAO calDataDAO = new CalibrationDataDAO();
                // The DAO matches on instrument, both calibration dates and the reference version.
                // A caller can test this before InsertCalData to avoid a second row for the same
                // calibration.
                return calDataDAO.CheckExistTaskByUutID(uutID, calDateAsFound, calDateAsLeft, referenceVersion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
