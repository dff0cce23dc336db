/*
 * Handles the manufacturer, location and customer lookup tables for the UI. Each table has the
 * same set of calls: read the full list, check whether a tag exists, get the ID value, and insert,
 * update or delete a record. Unlike the controller-based classes, this class talks to CommonDAO
 * directly, creating a new one inside each method, so no state is held between calls. Results come
 * back exactly as the DAO returns them, and any exception is caught and rethrown to the caller.
 */
using System;
using System.Collections.Generic;

using Telveria.FW.ApplicationData;
using Telveria.FW.DAO;

namespace Telveria.FW.UIProcess
{
    /// <summary>
    /// 公共方法处理的业务逻辑的类
    /// </summary>
    public class CommonUIProcess
    {
        #region Manufacturer

        /// <summary>
        /// 依据制造商信息表中的数据生成制造商信息的列表
        /// </summary>
        /// <returns></returns>
        public List<ManufacturerData> GetManufacturerDataArray()
        {
            try
            {
                // Returns the list object the DAO built, with no copy made here.
                CommonDAO dao = new CommonDAO();
                return dao.GetManufacturerDataArray();
            }
            catch (Exception ex)
            {
                // Rethrown so a failed read is not mistaken for an empty list.
                throw ex;
            }
        }

        /// <summary>
        /// 依据标记判定当前的ManufacturerData是否已经存在
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool CheckExistManufacturerData(string tag)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // The tag is handed to the DAO as given, so the DAO decides matching rules such as
                // case or whitespace. Callers wanting a consistent check should pass the tag in
                // the same form each time.
                return dao.CheckExistManufacturerData(tag);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得ManufacturerData表中的最大的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxManufacturerID()
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // The DAO returns the next free ID, which callers use as the new key.
                return dao.GetMaxManufacturerID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据制造商信息来插入制造商数据
        /// </summary>
        /// <param name="manufacturerData"></param>
        /// <returns></returns>
        public bool InsertManufacturerData(ManufacturerData manufacturerData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // This method calls neither CheckExistManufacturerData nor GetMaxManufacturerID,
                // so duplicate tags and key selection are left to the caller or the DAO.
                return dao.InsertManufacturerData(manufacturerData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 编辑当前指定的制造商的数据
        /// </summary>
        /// <param name="manufacturerData"></param>
        /// <returns></returns>
        public bool UpdateManufacturerData(ManufacturerData manufacturerData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // The record to change is identified from inside the object rather than by a
                // separate ID argument.
                return dao.UpdateManufacturerData(manufacturerData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据选中的制造商的信息来删除数据库中的数据
        /// </summary>
        /// <param name="manufacturerData"></param>
        /// <returns></returns>
        public bool DeleteManufacturerData(ManufacturerData manufacturerData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Delete takes the full object rather than an ID, matching Update. The DAO decides
                // which of its fields select the row.
                return dao.DeleteManufacturerData(manufacturerData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Location

        /// <summary>
        /// 依据数据库中的Location表中的数据生成对应的Location列表
        /// </summary>
        /// <returns></returns>
        public List<LocationData> GetLocationDataArray()
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Same pattern as the manufacturer list: the DAO's list is returned without
                // copying or filtering.
                return dao.GetLocationDataArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据标记判定是否存在记录
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool CheckExistLocationData(string tag)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Calls the location-specific check on the DAO, separate from the manufacturer and
                // customer checks.
                return dao.CheckExistLocationData(tag);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取到Location表中的最大的Location的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxLocationID()
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // The DAO's value is returned with no increment, so the DAO determines whether it
                // is the largest stored ID or the next one to use.
                return dao.GetMaxLocationID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据当前设定的值进行插入
        /// </summary>
        /// <param name="locationData"></param>
        /// <returns></returns>
        public bool InsertLocationData(LocationData locationData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // No existence check runs before the insert here. CheckExistLocationData is a
                // separate call.
                return dao.InsertLocationData(locationData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据当前选择的区域进行更新
        /// </summary>
        /// <param name="locationData"></param>
        /// <returns></returns>
        public bool UpdateLocationData(LocationData locationData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // The record to change is identified from within locationData, as there is no
                // separate key argument.
                return dao.UpdateLocationData(locationData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据当前选择的区域进行删除
        /// </summary>
        /// <param name="locationData"></param>
        /// <returns></returns>
        public bool DeleteLocationData(LocationData locationData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Deletes by the whole LocationData object, as the manufacturer and customer
                // deletes do.
                return dao.DeleteLocationData(locationData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Customer

        /// <summary>
        /// 依据数据库中的Customer表的数据生成客户列表
        /// </summary>
        /// <returns></returns>
        public List<CustomerData> GetCustomerDataArray()
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // The customer list is returned as the DAO built it.
                return dao.GetCustomerDataArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据标记判定是否存在记录
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool CheckExistCustomerData(string tag)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Passes the tag to the DAO unchanged.
                return dao.CheckExistCustomerData(tag);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取到Customer表中的最大的Customer的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxCustomerID()
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Returned with no increment, as for locations, so a caller needing a new key must
                // know which of the two the DAO gives.
                return dao.GetMaxCustomerID();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据指定的客户信息来插入
        /// </summary>
        /// <param name="customerData"></param>
        /// <returns></returns>
        public bool InsertCustomerData(CustomerData customerData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Inserts without calling CheckExistCustomerData first. That check is a separate
                // call.
                return dao.InsertCustomerData(customerData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 依据新的数据更新当前的Customer的信息
        /// </summary>
        /// <param name="customerData"></param>
        /// <returns></returns>
        public bool UpdateCustomerData(CustomerData customerData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // As with the other updates, the row to change is found from inside customerData.
                return dao.UpdateCustomerData(customerData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除当前选择的Customer的信息
        /// </summary>
        /// <param name="customerData"></param>
        /// <returns></returns>
        public bool DeleteCustomerData(CustomerData customerData)
        {
            try
            {
                CommonDAO dao = new CommonDAO();
                // Deletes using the object, not just an ID.
                return dao.DeleteCustomerData(customerData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
