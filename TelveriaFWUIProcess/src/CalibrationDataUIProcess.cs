/*
 * Exposes calibration data operations to the UI by forwarding each call to a new
 * CalibrationDataController and returning its result unchanged. Each method builds its own
 * controller inside a try block, so no instance state is shared and calls may come in any order.
 * The class adds no validation, caching or transformation of its own. Any exception raised by the
 * controller is caught and thrown again, so a failure reaches the caller instead of turning into a
 * false or empty result.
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
    /// 定义标定数据表操作的类
    /// </summary>
    public class CalibrationDataUIProcess
    {
        /// <summary>
        /// 依据仪器信息得到标定数据列表
        /// </summary>
        /// <returns></returns>
        public List<BaseCalTask> GetCalData(InstrumentData uutData)
        {
            try
            {
                // A fresh controller per call lets the UI create and discard this object at will.
                // The list from the controller is handed back as is, so the controller decides
                // what happens when uutData is null or matches nothing.
                CalibrationDataController controller = new CalibrationDataController();
                return controller.GetCalData(uutData);
            }
            catch (Exception ex)
            {
                // Rethrowing the caught exception keeps a failed query from looking like an empty
                // list to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 增加标定数据
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        public bool InsertCalData(BaseCalTask dataInfo)
        {
            try
            {
                CalibrationDataController controller = new CalibrationDataController();
                return controller.InsertCalData(dataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新标定数据
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        public bool UpdateCalData(BaseCalTask dataInfo)
        {
            try
            {
                CalibrationDataController controller = new CalibrationDataController();
                return controller.UpdateCalData(dataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除标定数据
        /// </summary>
        /// <param name="dataID"></param>
        /// <returns></returns>
        public bool DeleteCalData(int dataID)
        {
            try
            {
                CalibrationDataController controller = new CalibrationDataController();
                // Deletes by the single data ID. Removing all rows for one instrument goes through
                // DeleteCalDataByUUTID instead.
                return controller.DeleteCalData(dataID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据用户设备ID删除标定数据
        /// </summary>
        /// <param name="uutID"></param>
        /// <returns></returns>
        public bool DeleteCalDataByUUTID(int uutID)
        {
            try
            {
                CalibrationDataController controller = new CalibrationDataController();
                return controller.DeleteCalDataByUUTID(uutID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取标定数据的最大数据ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxCalDataID()
        {
            try
            {
                CalibrationDataController controller = new CalibrationDataController();
                // The DAO returns the next free ID, which callers use as the new key.
                return controller.GetMaxCalDataID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据仪器ID查询是否已经存在任务
        /// </summary>
        /// <param name="uutID"></param>
        /// <param name="calDateAsFound"></param>
        /// <param name="calDateAsLeft"></param>
        /// <param name="referenceVersion"></param>
        /// <returns></returns>
        public bool CheckExistTaskByUutID(int uutID, DateTime calDateAsFound, DateTime calDateAsLeft, ReferenceVersionStruct referenceVersion)
        {
            try
            {
                CalibrationDataController controller = new CalibrationDataController();
                // All four arguments, including both dates and the reference version, pass through
                // untouched, so any matching rule on them lives in the controller.
                return controller.CheckExistTaskByUutID(uutID, calDateAsFound, calDateAsLeft, referenceVersion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
