/*
 * Maps stored calibration-task rows to CalibrationTaskData and forwards task and download-list
 * operations to CalibrationTaskDAO. A task's content lives in one text column that ParseCalTask
 * reads and IntegrateCalTask writes. GetCalTasks and GetDownloadTaskList drop rows whose content
 * fails to parse. Both download-list readers use the same DAO query, join each row to its
 * instrument through InstrumentController, and skip rows whose instrument cannot be found. Task
 * and download-list IDs are supplied by callers, and the Max methods report the current highest
 * values.
 */
namespace Telveria.FW.Controller
{
    using Telveria.FW.ApplicationData;
    using Telveria.FW.Common;
    using Telveria.FW.DAO;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Keeps no fields; every call creates its own CalibrationTaskDAO and rethrows any exception to
    /// the caller.
    /// </summary>
    public class CalibrationTaskController
    {
        /// <summary>
        /// 获取校准任务
        /// </summary>
        /// <param name="uutData">设备数据</param>
        /// <returns>校准任务列表</returns>
        public List<CalibrationTaskData> GetCalTasks(InstrumentData uutData)
        {
            // The result is never null: a null instrument, or a DAO result that is null or has no
            // rows, gives an empty list.
            try
            {
                List<CalibrationTaskData> preCalTaskList = new List<CalibrationTaskData>();
                if (null == uutData)
                {
                    return preCalTaskList;
                }

                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                DataTable resultValueTable = calTaskDAO.GetCalTasks(uutData.UUTID);

                if (null == resultValueTable || resultValueTable.Rows.Count == 0)
                {
                    return preCalTaskList;
                }

                for (int i = 0; i < resultValueTable.Rows.Count; i++)
                {
                    DataRow row = resultValueTable.Rows[i];
                    CalibrationTaskData calTask = new CalibrationTaskData();
                    // TaskName is read before parsing, but the task is kept only if ParseCalTask
                    // accepts TaskContent; rejected rows are left out without notice.
                    calTask.TaskName = CommonMethod.GetDataRowFieldValueToString(row, "TaskName");
                    string taskContent = CommonMethod.GetDataRowFieldValueToString(row, "TaskContent");
                    bool parseSuccessful = calTask.ParseCalTask(taskContent);
                    if (parseSuccessful)
                    {
                        // ID and timestamp are set after parsing, so any values ParseCalTask put
                        // there are replaced by the row's columns.
                        calTask.TaskID = CommonMethod.GetDataRowFieldValueToInt32(row, "TaskID");
                        calTask.UpdateDateTime = CommonMethod.GetDataRowFieldValueToDateTime(row, "UpdateDateTime");
                        // Every kept task points to the same uutData instance passed in, not to a
                        // copy read from the row.
                        calTask.UUTData = uutData;
                        preCalTaskList.Add(calTask);
                    }
                }

                return preCalTaskList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入校准任务
        /// </summary>
        /// <param name="taskInfo">校准任务</param>
        /// <returns>插入结果</returns>
        public bool InsertCalTask(CalibrationTaskData taskInfo)
        {
            // Returns false without calling the DAO when the task or its instrument is null;
            // otherwise the DAO's insert result is returned.
            bool returnValue = true;
            try
            {
                if (null == taskInfo || null == taskInfo.UUTData)
                {
                    returnValue = false;
                    return returnValue;
                }

                // This text is what GetCalTasks later feeds back to ParseCalTask, so the two
                // methods must agree on its format.
                string taskContent = taskInfo.IntegrateCalTask();

                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                SQLiteParameter param = new SQLiteParameter("@ID", DbType.Int32);
                // The row ID is taken from TaskID as the caller set it. Nothing here assigns a new
                // one; GetMaxCalTaskID gives the current highest.
                param.Value = taskInfo.TaskID;
                paraList.Add(param);
                param = new SQLiteParameter("@TaskName", DbType.String);
                param.Value = taskInfo.TaskName;
                paraList.Add(param);
                param = new SQLiteParameter("@TaskContent", DbType.String);
                param.Value = taskContent;
                paraList.Add(param);
                param = new SQLiteParameter("@UUTID", DbType.Int32);
                param.Value = taskInfo.UUTData.UUTID;
                paraList.Add(param);
                param = new SQLiteParameter("@UpdateDateTime", DbType.String);
                // The "s" format writes sortable yyyy-MM-ddTHH:mm:ss text with no time zone
                // information.
                param.Value = taskInfo.UpdateDateTime.ToString("s");
                paraList.Add(param);

                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                return calTaskDAO.InsertCalTask(paraList.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新校准任务
        /// </summary>
        /// <param name="taskInfo">校准任务</param>
        /// <returns>更新结果</returns>
        public bool UpdateCalTask(CalibrationTaskData taskInfo)
        {
            // UUTData must be non-null to proceed, yet no @UUTID is passed, so the update does not
            // send the instrument link.
            bool returnValue = true;
            try
            {
                if (null == taskInfo || null == taskInfo.UUTData)
                {
                    returnValue = false;
                    return returnValue;
                }

                string taskContent = taskInfo.IntegrateCalTask();

                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                // The update sends only ID, name, content and timestamp; the DAO selects the row
                // by @ID.
                SQLiteParameter param = new SQLiteParameter("@ID", DbType.Int32);
                param.Value = taskInfo.TaskID;
                paraList.Add(param);
                param = new SQLiteParameter("@TaskName", DbType.String);
                param.Value = taskInfo.TaskName;
                paraList.Add(param);
                param = new SQLiteParameter("@TaskContent", DbType.String);
                param.Value = taskContent;
                paraList.Add(param);
                param = new SQLiteParameter("@UpdateDateTime", DbType.String);
                param.Value = taskInfo.UpdateDateTime.ToString("s");
                paraList.Add(param);

                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                return calTaskDAO.UpdateCalTask(paraList.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除校准任务
        /// </summary>
        /// <param name="taskID">校准任务ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteCalTask(int taskID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Deletes through CalibrationTaskDAO.DeleteCalTask; download-list entries for the
                // task have their own delete methods below.
                return calTaskDAO.DeleteCalTask(taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据UUTID删除校准任务
        /// </summary>
        /// <param name="uutID">设备ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteCalTasksByUUTID(int uutID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Removes the tasks of one instrument through the DAO's UUTID-based delete.
                return calTaskDAO.DeleteCalTasksByUUTID(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取任务最大ID
        /// </summary>
        /// <returns>校准任务ID</returns>
        public int GetMaxCalTaskID()
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Returns the DAO's highest task ID, from which callers derive the TaskID for
                // InsertCalTask.
                return calTaskDAO.GetMaxCalTaskID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查与设备匹配的任务是否已经存在
        /// </summary>
        /// <param name="uutID">设备ID</param>
        /// <returns>检查结果</returns>
        public bool CheckExistTaskByUUT(int uutID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // True when the DAO finds any task for the given instrument.
                return calTaskDAO.CheckExistTaskByUUT(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查与任务名字和设备匹配的任务是否已经存在
        /// </summary>
        /// <param name="taskName">任务名字</param>
        /// <param name="uutID">设备ID</param>
        /// <returns>检查结果</returns>
        public bool CheckExistTaskByUutID(string taskName, int uutID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Matches on task name together with one instrument, so the same name may exist on
                // other instruments.
                return calTaskDAO.CheckExistTaskByUutID(taskName, uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查任务名字和设备类型匹配的任务是否已经存在
        /// </summary>
        /// <param name="taskName">任务名字</param>
        /// <param name="uutType">设备类型</param>
        /// <returns>检查结果</returns>
        public bool CheckExistTaskByTaskName(string taskName, InstrumentTypeEnum uutType)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Matches on task name across an instrument type rather than a single instrument.
                return calTaskDAO.CheckExistTaskByTaskName(taskName, uutType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取需要下载到ADT设备的任务列表
        /// </summary>
        /// <returns>任务列表</returns>
        public List<CalibrationTaskData> GetADTDownloadTaskList()
        {
            // The DAO's download query is the one GetDownloadTaskList uses. Here the ParseCalTask
            // result is ignored, so a row with unreadable content is still returned with whatever
            // the parse left. Only rows whose UUTID finds no instrument are skipped.
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                List<CalibrationTaskData> downloadTaskList = new List<CalibrationTaskData>();
                DataTable resultValueTable = calTaskDAO.GetDownloadTaskList();
                if (null == resultValueTable || resultValueTable.Rows.Count == 0)
                {
                    return downloadTaskList;
                }

                for (int i = 0; i < resultValueTable.Rows.Count; i++)
                {

                    DataRow row = resultValueTable.Rows[i];

                    int uutID = CommonMethod.GetDataRowFieldValueToInt32(row, "UUTID");
                    // A new InstrumentController and one instrument lookup are made for every row,
                    // before the task is built.
                    InstrumentController instrumentController = new InstrumentController();
                    InstrumentData uutData = instrumentController.GetInstrumentDataListByUUT(uutID);
                    if (null == uutData)
                    {
                        // Rows whose instrument lookup returns null are skipped before any task
                        // object is created.
                        continue;
                    }

                    CalibrationTaskData taskData = new CalibrationTaskData();
                    taskData.TaskID = CommonMethod.GetDataRowFieldValueToInt32(row, "TaskID");
                    taskData.TaskName = CommonMethod.GetDataRowFieldValueToString(row, "TaskName");
                    taskData.UUTData = uutData;
                    string taskContent = CommonMethod.GetDataRowFieldValueToString(row, "TaskContent");
                    taskData.ParseCalTask(taskContent);
                    taskData.UpdateDateTime = CommonMethod.GetDataRowFieldValueToDateTime(row, "UpdateDateTime");
                    // DownloadScheduleData receives only its Id, read from the DownloadScheduleID
                    // column; nothing else in it is set here.
                    taskData.DownloadScheduleData = new DownloadTaskListData();
                    taskData.DownloadScheduleData.Id = CommonMethod.GetDataRowFieldValueToInt32(row, "DownloadScheduleID");
                    downloadTaskList.Add(taskData);
                }

                return downloadTaskList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       /// <summary>
       /// 获取下载任务列表 850手台
       /// </summary>
       /// <returns>下载列表</returns>
        public List<CalibrationTaskData> GetDownloadTaskList()
        {
            // Reads the same rows as GetADTDownloadTaskList but filters in the other order. It
            // parses first and looks up the instrument only for rows that parse, so both bad
            // content and a missing instrument drop a row.
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                List<CalibrationTaskData> downloadTaskList = new List<CalibrationTaskData>();
                DataTable resultValueTable = calTaskDAO.GetDownloadTaskList();
                if (null == resultValueTable || resultValueTable.Rows.Count == 0)
                {
                    return downloadTaskList;
                }

                for (int i = 0; i < resultValueTable.Rows.Count; i++)
                {
                    DataRow row = resultValueTable.Rows[i];
                    CalibrationTaskData taskData = new CalibrationTaskData();
                    taskData.TaskName = CommonMethod.GetDataRowFieldValueToString(row, "TaskName");
                    string taskContent = CommonMethod.GetDataRowFieldValueToString(row, "TaskContent");
                    bool parseSuccessful = taskData.ParseCalTask(taskContent);
                    if (parseSuccessful)
                    {
                        taskData.TaskID = CommonMethod.GetDataRowFieldValueToInt32(row, "TaskID");
                        taskData.UpdateDateTime = CommonMethod.GetDataRowFieldValueToDateTime(row, "UpdateDateTime");
                        int uutID = CommonMethod.GetDataRowFieldValueToInt32(row, "UUTID");
                        InstrumentController instrumentController = new InstrumentController();
                        InstrumentData uutData = instrumentController.GetInstrumentDataListByUUT(uutID);
                        // A row whose instrument is missing is skipped after its task was already
                        // parsed and partly filled; that object is discarded.
                        if (null == uutData)
                        {
                            continue;
                        }

                        // As in the other reader, only the schedule Id is filled in, from
                        // DownloadScheduleID.
                        taskData.DownloadScheduleData = new DownloadTaskListData();
                        taskData.DownloadScheduleData.Id = CommonMethod.GetDataRowFieldValueToInt32(row, "DownloadScheduleID");
                        taskData.UUTData = uutData;
                        downloadTaskList.Add(taskData);
                    }
                }

                return downloadTaskList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入指定设备校准任务
        /// </summary>
        /// <param name="listID">列表ID</param>
        /// <param name="taskID">校准任务ID</param>
        /// <returns>插入结果</returns>
        public bool InsertDownloadTaskList(int listID, int taskID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Adds a download-list entry pairing listID with taskID. The caller picks listID,
                // and GetMaxDownloadListID reports the current highest.
                return calTaskDAO.InsertDownloadTaskList(listID, taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除指定设备校准任务
        /// </summary>
        /// <param name="listID">列表ID</param>
        /// <param name="taskID">校准任务ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteDownloadTaskList(int listID, int taskID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Removes the entry that matches both the list ID and the task ID.
                return calTaskDAO.DeleteDownloadTaskList(listID, taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据校准任务删除指定设备校准任务
        /// </summary>
        /// <param name="taskID">校准任务ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteDownloadTaskListByTaskID(int taskID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Removes every download-list entry for one task, whichever list ID it has.
                return calTaskDAO.DeleteDownloadTaskListByTaskID(taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据设备UUTID删除指定设备校准任务
        /// </summary>
        /// <param name="uutID">设备ID</param>
        /// <returns>删除结果</returns>
        public bool DeleteDownloadTaskListByUUT(int uutID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Removes download-list entries tied to one instrument through the DAO's
                // UUTID-based delete.
                return calTaskDAO.DeleteDownloadTaskListByUUT(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定设备最大校准任务ID
        /// </summary>
        /// <returns>最大ID</returns>
        public int GetMaxDownloadListID()
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Returns the DAO's highest download-list ID, for choosing the listID passed to
                // InsertDownloadTaskList.
                return calTaskDAO.GetMaxDownloadListID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查校准任务是否已存在与ADT850设备下载列表
        /// </summary>
        /// <param name="taskID">校准任务ID</param>
        /// <returns>检查结果</returns>
        public bool CheckExistDownloadTaskData(int taskID)
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // True when the task already has a download-list entry. A caller can test this
                // before InsertDownloadTaskList to avoid a second entry.
                return calTaskDAO.CheckExistDownloadTaskData(taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取校准任务列表记录数
        /// </summary>
        /// <returns>记录数</returns>
        public int GetDownloadTaskDataCount()
        {
            try
            {
                CalibrationTaskDAO calTaskDAO = new CalibrationTaskDAO();
                // Returns the DAO's count of download-list records.
                return calTaskDAO.GetDownloadTaskDataCount();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
