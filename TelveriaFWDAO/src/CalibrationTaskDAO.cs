/*
 * Keeps calibration tasks per instrument in tb_CalibrationTask and the download list in
 * tb_DownloadSchedule, whose rows point at tasks by TaskID. Each method is a single statement
 * through SQLiteDataHelper, except DeleteCalTask, which clears a task's download entries before
 * deleting the task. Deleting by instrument takes two calls. DeleteDownloadTaskListByUUT has to
 * run before DeleteCalTasksByUUTID, because it finds the schedule rows through the tasks. New IDs
 * are read with the GetMax methods before inserting.
 */
using System.Data;
using System.Data.SQLite;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;

namespace Telveria.FW.DAO
{
    /// <summary>
    /// 校准任务 (tb_CalibrationTask) and the download list (tb_DownloadSchedule)
    /// </summary>
    public class CalibrationTaskDAO
    {
        public DataTable GetCalTasks(int uutID)
        {
            // Only the task columns are read; UUTID is used as the filter and is not returned.
            return SQLiteDataHelper.Query("SELECT TaskID, TaskName, TaskContent, UpdateDateTime FROM tb_CalibrationTask WHERE UUTID = @UUTID ORDER BY TaskID",
                new SQLiteParameter("@UUTID", uutID));
        }

        public bool InsertCalTask(SQLiteParameter[] paramArray)
        {
            // @ID fills the TaskID column, and the result is true only when exactly one row was
            // inserted.
            return SQLiteDataHelper.ExecuteSql("INSERT INTO tb_CalibrationTask (TaskID, TaskName, TaskContent, UUTID, UpdateDateTime) VALUES (@ID, @TaskName, @TaskContent, @UUTID, @UpdateDateTime)", paramArray) == 1;
        }

        public bool UpdateCalTask(SQLiteParameter[] paramArray)
        {
            // UUTID is not changed, and the result is false when no task has this ID.
            return SQLiteDataHelper.ExecuteSql("UPDATE tb_CalibrationTask SET TaskName = @TaskName, TaskContent = @TaskContent, UpdateDateTime = @UpdateDateTime WHERE TaskID = @ID", paramArray) == 1;
        }

        /// <summary>
        /// 删除任务及其下载列表项
        /// </summary>
        public bool DeleteCalTask(int taskID)
        {
            // Schedule rows go first, so none of this task's download entries are left pointing at
            // it.
            DeleteDownloadTaskListByTaskID(taskID);
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_CalibrationTask WHERE TaskID = @TaskID", new SQLiteParameter("@TaskID", taskID));
            return true;
        }

        public bool DeleteCalTasksByUUTID(int uutID)
        {
            // Schedule rows are not touched here; DeleteDownloadTaskListByUUT must run first,
            // because its subquery finds nothing once these tasks are gone.
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_CalibrationTask WHERE UUTID = @UUTID", new SQLiteParameter("@UUTID", uutID));
            return true;
        }

        /// <summary>
        /// 下一个可用的任务ID
        /// </summary>
        public int GetMaxCalTaskID()
        {
            // An empty table gives 1; otherwise the result is one above the highest TaskID.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT IFNULL(MAX(TaskID), 0) + 1 FROM tb_CalibrationTask"));
        }

        public bool CheckExistTaskByUUT(int uutID)
        {
            return SQLiteDataHelper.GetSingle("SELECT 1 FROM tb_CalibrationTask WHERE UUTID = @UUTID", new SQLiteParameter("@UUTID", uutID)) != null;
        }

        public bool CheckExistTaskByUutID(string taskName, int uutID)
        {
            // Task names are checked within one instrument, so the same name under another UUTID
            // does not count.
            return SQLiteDataHelper.GetSingle("SELECT 1 FROM tb_CalibrationTask WHERE TaskName = @TaskName AND UUTID = @UUTID",
                new SQLiteParameter("@TaskName", taskName), new SQLiteParameter("@UUTID", uutID)) != null;
        }

        public bool CheckExistTaskByTaskName(string taskName, InstrumentTypeEnum uutType)
        {
            // The join widens the check to every instrument whose UutTypeID equals the enum's
            // numeric value.
            return SQLiteDataHelper.GetSingle("SELECT 1 FROM tb_CalibrationTask t JOIN tb_Instrument i ON i.UUTID = t.UUTID WHERE t.TaskName = @TaskName AND i.UutTypeID = @UutTypeID",
                new SQLiteParameter("@TaskName", taskName), new SQLiteParameter("@UutTypeID", (int)uutType)) != null;
        }

        public DataTable GetDownloadTaskList()
        {
            // The inner join drops schedule rows whose task no longer exists, and the remaining
            // rows keep DownloadScheduleID order.
            return SQLiteDataHelper.Query("SELECT d.DownloadScheduleID, t.TaskID, t.TaskName, t.TaskContent, t.UUTID, t.UpdateDateTime FROM tb_DownloadSchedule d JOIN tb_CalibrationTask t ON t.TaskID = d.TaskID ORDER BY d.DownloadScheduleID");
        }

        public bool InsertDownloadTaskList(int listID, int taskID)
        {
            // True only when exactly one row was inserted.
            return SQLiteDataHelper.ExecuteSql("INSERT INTO tb_DownloadSchedule (ListID, TaskID) VALUES (@ListID, @TaskID)",
                new SQLiteParameter("@ListID", listID), new SQLiteParameter("@TaskID", taskID)) == 1;
        }

        public bool DeleteDownloadTaskList(int listID, int taskID)
        {
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_DownloadSchedule WHERE ListID = @ListID AND TaskID = @TaskID",
                new SQLiteParameter("@ListID", listID), new SQLiteParameter("@TaskID", taskID));
            return true;
        }

        public bool DeleteDownloadTaskListByTaskID(int taskID)
        {
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_DownloadSchedule WHERE TaskID = @TaskID", new SQLiteParameter("@TaskID", taskID));
            return true;
        }

        public bool DeleteDownloadTaskListByUUT(int uutID)
        {
            // The subquery resolves the instrument's tasks, so this must run while those tasks
            // still exist.
            SQLiteDataHelper.ExecuteSql("DELETE FROM tb_DownloadSchedule WHERE TaskID IN (SELECT TaskID FROM tb_CalibrationTask WHERE UUTID = @UUTID)", new SQLiteParameter("@UUTID", uutID));
            return true;
        }

        public int GetMaxDownloadListID()
        {
            // Gives 1 for an empty schedule, otherwise one above the highest DownloadScheduleID.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT IFNULL(MAX(DownloadScheduleID), 0) + 1 FROM tb_DownloadSchedule"));
        }

        public bool CheckExistDownloadTaskData(int taskID)
        {
            return SQLiteDataHelper.GetSingle("SELECT 1 FROM tb_DownloadSchedule WHERE TaskID = @TaskID", new SQLiteParameter("@TaskID", taskID)) != null;
        }

        public int GetDownloadTaskDataCount()
        {
            // COUNT(*) never yields NULL, so the result is the row count, which is 0 for an empty
            // schedule.
            return SQLiteDataHelper.GetCurrectIntValue(SQLiteDataHelper.GetSingle("SELECT COUNT(*) FROM tb_DownloadSchedule"));
        }
    }
}
