/*
 * Gives the UI access to calibration tasks and to the download list of tasks, forwarding most
 * calls to a new CalibrationTaskController and returning its answer unchanged. Nothing is kept
 * between calls, since each method that uses a controller creates its own. Download-list entries
 * are addressed by a list ID together with a task ID. InsertDownloadTaskList first asks the
 * controller whether the task is already listed and skips the insert when the check reports it
 * present. Exceptions are caught and rethrown so the caller sees the failure.
 */
using System;
using System.Collections.Generic;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Controller;
using Telveria.FW.Machine.Base;

namespace Telveria.FW.UIProcess
{
    /// <summary>
    /// 定义对标定表进行操作的类
    /// </summary>
    public class CalibrationTaskUIProcess
    {
        /// <summary>
        /// 插入标定任务数据
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        public bool InsertCalTask(BaseCalTask taskInfo)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新标定任务数据
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        public bool UpdateCalTask(BaseCalTask taskInfo)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据仪器信息得到标定的任务列表
        /// </summary>
        /// <returns></returns>
        public List<CalibrationTaskData> GetCalTasks(InstrumentData uutData)
        {
            try
            {
                // The list comes straight from the controller, and this layer neither filters nor
                // sorts it, so the UI sees the controller's order.
                CalibrationTaskController controller = new CalibrationTaskController();
                return controller.GetCalTasks(uutData);
            }
            catch (Exception ex)
            {
                // Rethrowing keeps controller failures from being hidden behind a default result.
                throw ex;
            }
        }

        /// <summary>
        /// 插入新的标定任务
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        public bool InsertCalTask(CalibrationTaskData taskInfo)
        {
            try
            {
                // Overload resolution uses the argument's compile-time type, so only arguments
                // statically typed as CalibrationTaskData reach this controller call.
                CalibrationTaskController controller = new CalibrationTaskController();
                return controller.InsertCalTask(taskInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 编辑已有的任务
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        public bool UpdateCalTask(CalibrationTaskData taskInfo)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Returns whatever the controller reports for the update. A false result is passed
                // on as is rather than raised as an error.
                return controller.UpdateCalTask(taskInfo);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除现有的任务
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public bool DeleteCalTask(int taskID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Nothing here touches the download list directly. DeleteDownloadTaskListByTaskID
                // is the separate entry point for that.
                return controller.DeleteCalTask(taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户设备ID删除任务数据
        /// </summary>
        /// <param name="uutID"></param>
        /// <returns></returns>
        public bool DeleteCalTasksByUUTID(int uutID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Removes tasks by instrument ID. DeleteDownloadTaskListByUUT is the separate call
                // for download-list rows of the same instrument.
                return controller.DeleteCalTasksByUUTID(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到CalibrationTask表中最大的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxCalTaskID()
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // The controller's value is returned without adding one, so the controller settles
                // whether it is the current maximum or the next free ID.
                return controller.GetMaxCalTaskID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        /// <summary>
        /// 依据UUTID来查询是否已经存在对应的任务数据
        /// </summary>
        /// <param name="uutID"></param>
        /// <returns></returns>
        public bool CheckExistTaskByUUT(int uutID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Checks by instrument ID alone, unlike CheckExistTaskByUutID and
                // CheckExistTaskByTaskName, which also take a task name.
                return controller.CheckExistTaskByUUT(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据任务名称及仪器ID查询是否已经存在
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="uutID"></param>
        /// <returns></returns>
        public bool CheckExistTaskByUutID(string taskName, int uutID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Both the task name and the instrument ID go to the controller unchanged. Any
                // trimming or case handling of the name happens there, if at all.
                return controller.CheckExistTaskByUutID(taskName, uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据任务名称及标定对象类型来判定任务是否已经存在
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="uutType"></param>
        /// <returns></returns>
        public bool CheckExistTaskByTaskName(string taskName, InstrumentTypeEnum uutType)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Passes the name with an instrument type instead of an instrument ID.
                return controller.CheckExistTaskByTaskName(taskName, uutType);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 获取到ADT机器中的标定任务列表
        /// </summary>
        /// <returns></returns>
        public List<CalibrationTaskData> GetADTDownloadTaskList()
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Separate from GetDownloadTaskList below. The two call different controller
                // methods, and their results are not merged here.
                return controller.GetADTDownloadTaskList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取下载列表数据
        /// </summary>
        /// <returns></returns>
        public List<CalibrationTaskData> GetDownloadTaskList()
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                return controller.GetDownloadTaskList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将任务插入到下载列表中，已存在时不再插入
        /// </summary>
        /// <param name="listID"></param>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public bool InsertDownloadTaskList(int listID, int taskID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // b starts as true so that a task already in the download list yields true with no
                // insert. For example, if task 5 is listed, InsertDownloadTaskList(2, 5) returns
                // true and list ID 2 is never used.
                bool b = true;
                // The existence check receives only taskID, not listID, so a task already present
                // under another list ID also skips the insert.
                if (!controller.CheckExistDownloadTaskData(taskID))
                {
                    // Only on this branch does the controller's insert result replace the default
                    // true, so a failed insert shows up as false.
                    b = controller.InsertDownloadTaskList(listID, taskID);
                }
                return b;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据任务的ID及标识列表ID删除
        /// </summary>
        /// <param name="listID"></param>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public bool DeleteDownloadTaskList(int listID, int taskID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Removes by both list ID and task ID. DeleteDownloadTaskListByTaskID removes by
                // task ID alone.
                return controller.DeleteDownloadTaskList(listID, taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 依据任务的ID进行删除
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public bool DeleteDownloadTaskListByTaskID(int taskID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                return controller.DeleteDownloadTaskListByTaskID(taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据用户设备ID进行删除
        /// </summary>
        /// <param name="uutID"></param>
        /// <returns></returns>
        public bool DeleteDownloadTaskListByUUT(int uutID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Targets download-list entries by instrument ID rather than by task or list ID.
                return controller.DeleteDownloadTaskListByUUT(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到下载列表中最大的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxDownloadListID()
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // The DAO returns the next free ID, which callers use as the new key.
                return controller.GetMaxDownloadListID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据任务的ID来判定是否存在
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public bool CheckExistDownloadTaskData(int taskID)
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // InsertDownloadTaskList runs this same check before inserting, so the UI does not
                // need to call it first to avoid a second insert.
                return controller.CheckExistDownloadTaskData(taskID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取下载列表中的任务数量
        /// </summary>
        /// <returns></returns>
        public int GetDownloadTaskDataCount()
        {
            try
            {
                CalibrationTaskController controller = new CalibrationTaskController();
                // Nothing is cached here, so each call asks a new controller for the count.
                return controller.GetDownloadTaskDataCount();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
