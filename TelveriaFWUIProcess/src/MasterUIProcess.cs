/*
 * Reads master lookup data for the UI, namely temperature units and output-signal items, and saves
 * edits to an item. Each method calls a new MasterController and returns its result unchanged. No
 * state is kept between calls, and controller exceptions are caught and rethrown to the caller.
 */
using System;
using System.Collections.Generic;

using Telveria.FW.ApplicationData;
using Telveria.FW.Controller;

namespace Telveria.FW.UIProcess
{
    /// <summary>
    /// 定义系统管理相关的UI处理的业务类
    /// </summary>
    public class MasterUIProcess
    {
        /// <summary>
        /// 从数据库中查询出温度的显示单位
        /// </summary>
        /// <returns></returns>
        public List<TemperatureUnit> GetTemperatureUnitList()
        {
            try
            {
                MasterController controller = new MasterController();
                return controller.GetTemperatureUnitList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据uut类型获取到压力变送器的输出信号
        /// </summary>
        /// <param name="uutType"></param>
        /// <returns></returns>
        public List<ItemData> GetPressureTransmitterOutputSignalArray(int uutType)
        {
            try
            {
                MasterController controller = new MasterController();
                // uutType is passed as an int, not as InstrumentTypeEnum, and goes to the
                // controller unchanged.
                return controller.GetPressureTransmitterOutputSignalArray(uutType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据选中的数据更新
        /// </summary>
        /// <param name="itemData"></param>
        /// <returns></returns>
        public bool UpdateItemData(ItemData itemData)
        {
            try
            {
                MasterController controller = new MasterController();
                // Takes an ItemData of the same type the output-signal list returns, and reports
                // the controller's success flag.
                return controller.UpdateItemData(itemData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
