/*
 * Manages reference equipment records for the UI: listing, lookup by ID or serial number, record
 * changes, the ID and count queries, and the list of reference model names. Each method creates a
 * new ReferenceController and returns its result unchanged, so nothing is shared between calls and
 * no call order is required. Exceptions from the controller are caught and rethrown to the caller.
 */
using System;
using System.Collections.Generic;

using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.Controller;

namespace Telveria.FW.UIProcess
{
    /// <summary>
    /// 定义标准设备相关的业务逻辑类
    /// </summary>
    public class ReferenceUIProcess
    {
        /// <summary>
        /// 获取所有设备的数据
        /// </summary>
        /// <returns></returns>
        public List<ReferenceData> GetEquipmentDataList()
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // Returns the controller's list as is, with no copy or filter applied here.
                return controller.GetEquipmentDataList();
            }
            catch (Exception ex)
            {
                // Rethrown so a failed read is not mistaken for an empty list.
                throw ex;
            }
        }

        /// <summary>
        /// 依据设备的ID查询出设备相关信息
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <returns></returns>
        public ReferenceData GetEquipmentDataListByEquipmentID(int equipmentID)
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // Returns one ReferenceData rather than a list. The result for an unknown
                // equipmentID comes from the controller.
                return controller.GetEquipmentDataListByEquipmentID(equipmentID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据设备的序列号查找
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public ReferenceData GetEquipmentDataListBySerialNumber(string serialNumber)
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // The serial number string is passed through unchanged, and the controller holds
                // the matching rules for it.
                return controller.GetEquipmentDataListBySerialNumber(serialNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得设备的最大的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxEquipmentID()
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // The DAO returns the next free ID, which callers use as the new key.
                return controller.GetMaxEquipmentID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入设备数据
        /// </summary>
        /// <param name="equipmentData"></param>
        /// <returns></returns>
        public bool InsertEquipmentData(ReferenceData equipmentData)
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // No serial number check runs before the insert.
                // GetEquipmentDataListBySerialNumber is a separate call.
                return controller.InsertEquipmentData(equipmentData);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新设备的信息
        /// </summary>
        /// <param name="equipmentData"></param>
        /// <returns></returns>
        public bool UpdateEquipmentData(ReferenceData equipmentData)
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // The record to change is identified from within equipmentData, as there is no
                // separate key argument.
                return controller.UpdateEquipmentData(equipmentData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除当前选中的设备信息
        /// </summary>
        /// <param name="equipmentData"></param>
        /// <returns></returns>
        public bool DeleteEquipmentData(ReferenceData equipmentData)
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // Deletes by the whole object, the same shape as the insert and update calls.
                return controller.DeleteEquipmentData(equipmentData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取ReferenceModels的选择列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetReferenceModelList()
        {
            try
            {
                // The inner and outer try blocks both rethrow, so a controller exception passes
                // through each catch in turn and still reaches the caller as the same exception
                // object.
                try
                {
                    ReferenceController controller = new ReferenceController();
                    // Returns model names as plain strings, not ReferenceData objects.
                    return controller.GetReferenceModelList();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取参考仪器的数量
        /// </summary>
        /// <returns></returns>
        public int GetEquipmentCount()
        {
            try
            {
                ReferenceController controller = new ReferenceController();
                // Counted fresh from a new controller on each call, with nothing cached here.
                return controller.GetEquipmentCount();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
