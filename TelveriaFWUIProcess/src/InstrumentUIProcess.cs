/*
 * Serves instrument records to the UI: queries by text, date range, ID, identity or type, plus
 * existence checks, record changes, ID and count lookups, and timestamp updates. Each method
 * creates its own InstrumentController, forwards its arguments unchanged and returns the
 * controller's result, so this class holds no state and needs no call order. Validation, matching
 * rules and null handling all sit in the controller. Exceptions it raises are caught and rethrown
 * to the caller.
 */
using System;
using System.Collections.Generic;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Controller;

namespace Telveria.FW.UIProcess
{
    /// <summary>
    /// UUT基础信息表的操作类
    /// </summary>
    public class InstrumentUIProcess
    {
        /// <summary>
        /// 依据查询条件初始化查询到的信息
        /// </summary>
        /// <param name="queryText"></param>
        /// <returns></returns>
        public List<InstrumentData> GetInstrumentDataList(string queryText)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // queryText goes to the controller unchanged, and how it is matched is decided
                // there.
                return controller.GetInstrumentDataList(queryText);
            }
            catch (Exception ex)
            {
                // Rethrown so a failed search is not shown as an empty result.
                throw ex;
            }
        }

        /// <summary>
        /// 依据时间段查询
        /// </summary>
        /// <param name="startCalDate"></param>
        /// <param name="endCalDate"></param>
        /// <returns></returns>
        public List<InstrumentData> GetInstrumentDataListByTimeSpan(DateTime startCalDate, DateTime endCalDate)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Both bounds pass through as given. The controller decides whether they are
                // inclusive and what happens when startCalDate is later than endCalDate.
                return controller.GetInstrumentDataListByTimeSpan(startCalDate, endCalDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUTID查询设备数据
        /// </summary>
        /// <param name="uutID"></param>
        /// <returns></returns>
        public InstrumentData GetInstrumentDataListByUUT(int uutID)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Returns one InstrumentData rather than a list. The result for an unknown uutID
                // is whatever the controller gives.
                return controller.GetInstrumentDataListByUUT(uutID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUT编号查询
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public List<InstrumentData> GetInstrumentDataListByIdentity(string identity)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // This overload matches on identity alone, while the one below also takes an
                // instrument type.
                return controller.GetInstrumentDataListByIdentity(identity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUT编号及类型查询
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="uutType"></param>
        /// <returns></returns>
        public List<InstrumentData> GetInstrumentDataListByIdentity(string identity, InstrumentTypeEnum uutType)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Forwards identity together with uutType to the matching controller overload.
                return controller.GetInstrumentDataListByIdentity(identity, uutType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUT类型查询
        /// </summary>
        /// <param name="uutTypeID"></param>
        /// <returns></returns>
        public List<InstrumentData> GetInstrumentDataListByUUTTypeID(int uutTypeID)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Takes the type as an int ID, whereas the identity lookups take
                // InstrumentTypeEnum.
                return controller.GetInstrumentDataListByUUTTypeID(uutTypeID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUT编号判定是否已经存在UUT相关信息
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public bool CheckExistInstrumentData(string identity)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Checks by identity string only. CheckExistInstrumentDataByIdentity adds the
                // type, and the overload below takes a whole InstrumentData.
                return controller.CheckExistInstrumentData(identity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUT编号及类型判定UUT是否存在
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="uutType"></param>
        /// <returns></returns>
        public bool CheckExistInstrumentDataByIdentity(string identity, InstrumentTypeEnum uutType)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Both identity and type are required here, unlike
                // CheckExistInstrumentData(string).
                return controller.CheckExistInstrumentDataByIdentity(identity, uutType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据UUT信息判定是否已经存在UUT相关信息
        /// </summary>
        /// <param name="uutGeneralData"></param>
        /// <returns></returns>
        public bool CheckExistInstrumentData(InstrumentData uutGeneralData)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // This overload is chosen when an InstrumentData is passed, and the controller
                // decides which of its fields take part in the check.
                return controller.CheckExistInstrumentData(uutGeneralData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入用户设备信息
        /// </summary>
        /// <param name="uutGeneralData"></param>
        /// <returns></returns>
        public bool InsertInstrumentData(InstrumentData uutGeneralData)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // No existence check is made here. The CheckExistInstrumentData calls are
                // separate.
                return controller.InsertInstrumentData(uutGeneralData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新用户设备信息
        /// </summary>
        /// <param name="uutGeneralData"></param>
        /// <returns></returns>
        public bool UpdateInstrumentData(InstrumentData uutGeneralData)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // The record to update is identified from within uutGeneralData, as there is no
                // separate key argument.
                return controller.UpdateInstrumentData(uutGeneralData);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除用户设备信息
        /// </summary>
        /// <param name="uutGeneralData"></param>
        /// <returns></returns>
        public bool DeleteInstrumentData(InstrumentData uutGeneralData)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // This method itself makes no call to DeleteCalDataByUUTID, DeleteCalTasksByUUTID
                // or DeleteDownloadTaskListByUUT. Those are separate calls on the other process
                // classes.
                return controller.DeleteInstrumentData(uutGeneralData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取UUTID的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxUUTID()
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // The controller's value is returned with no increment, so the controller settles
                // whether it is the largest stored ID or the next one to use.
                return controller.GetMaxUUTID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据设备信息更新设备的最近标定日期
        /// </summary>
        /// <param name="uutInstrumentData"></param>
        /// <returns></returns>
        public bool UpdateUUTCalibrationDate(InstrumentData uutInstrumentData)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Only the calibration date update is requested here. The record's update time has
                // its own call, UpdateUUTUpdateDateTime.
                return controller.UpdateUUTCalibrationDate(uutInstrumentData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新设备的更新时间
        /// </summary>
        /// <param name="uutID"></param>
        /// <param name="updateDateTime"></param>
        /// <returns></returns>
        public bool UpdateUUTUpdateDateTime(int uutID, DateTime updateDateTime)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Takes the ID and timestamp directly, so the caller supplies the time and this
                // layer does not read the clock.
                return controller.UpdateUUTUpdateDateTime(uutID, updateDateTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据任务名称及类型获取到仪器信息
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="uutType"></param>
        /// <returns></returns>
        public InstrumentData GetInstrumentDataByTaskName(string taskName, InstrumentTypeEnum uutType)
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // Looks up one instrument from a task name together with a type. The controller
                // decides what is returned when no task matches.
                return controller.GetInstrumentDataByTaskName(taskName, uutType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取设备的总数
        /// </summary>
        /// <returns></returns>
        public int GetInstrumentsCount()
        {
            try
            {
                InstrumentController controller = new InstrumentController();
                // A fresh controller is asked each time, so the count is never cached here.
                return controller.GetInstrumentsCount();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
