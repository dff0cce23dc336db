/*
 * Reads and changes the certificate-numbering record in tb_CertNumber through SQLiteDataHelper.
 * GetCertificateNo loads prefix, postfix, next number and length from the row with ID 1 into a
 * CertificateNumber. UpdateCertificateNumber raises that row's next number by one. The two
 * UpdateCertNo overloads rewrite all four fields for a given ID, with the dictionary form building
 * parameters for the array form.
 */
namespace Telveria.FW.Controller
{
    using Telveria.FW.ApplicationData;
    using Telveria.FW.BaseDAO;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;

    public class CertificateController
    {
        /// <summary>
        /// 修改证书编号
        /// </summary>
        public bool UpdateCertNo(Dictionary<string, object> paraList)
        {
            // Returns false for a null dictionary. The keys must be exactly prefix, postfix,
            // certnextno, certlength and id: a missing key throws KeyNotFoundException, and the id
            // value must be a boxed int for the cast.
            bool returnValue = true;
            try
            {                
                if (null == paraList)
                {
                    returnValue = false;
                    return returnValue;
                }

                List<SQLiteParameter> paramList = new List<SQLiteParameter>();
                SQLiteParameter param = new SQLiteParameter("@Prefix", DbType.String);
                param.Value = paraList["prefix"];
                paramList.Add(param);

                param = new SQLiteParameter("@Postfix", DbType.String);
                param.Value = paraList["postfix"];
                paramList.Add(param);

                param = new SQLiteParameter("@NextCertificateNo", DbType.Int32);
                param.Value = paraList["certnextno"];
                paramList.Add(param);

                param = new SQLiteParameter("@CertLength", DbType.Int32);
                param.Value = paraList["certlength"];
                paramList.Add(param);

                param = new SQLiteParameter("@ID", DbType.Int32);
                param.Value = (int)paraList["id"];
                paramList.Add(param);

                return UpdateCertNo(paramList.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool UpdateCertNo(SQLiteParameter[] paramArray)
        {
            try
            {
                System.Text.StringBuilder sqlStrbuilder = new System.Text.StringBuilder();
                sqlStrbuilder.AppendLine(" UPDATE  tb_CertNumber  SET  ");
                sqlStrbuilder.AppendLine(" Prefix =  @Prefix,  ");
                sqlStrbuilder.AppendLine(" Postfix =  @Postfix,  ");
                sqlStrbuilder.AppendLine(" NextCertificateNo =  @NextCertificateNo,  ");
                sqlStrbuilder.AppendLine(" CertLength =  @CertLength ");
                sqlStrbuilder.AppendLine(" WHERE  ID = @ID   ");

                // True only when exactly one row changed, so an ID with no matching row yields
                // false.
                int result = SQLiteDataHelper.ExecuteSql(sqlStrbuilder.ToString(), paramArray);
                if (result == 1)
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取证书编号
        /// </summary>
        public CertificateNumber GetCertificateNo()
        {
            CertificateNumber returnValue = new CertificateNumber();
            try
            {
               
                // Each field is read with its own query against ID 1, and the GetCurrect helpers
                // turn each scalar into the property's int or string value.
                object filter = SQLiteDataHelper.GetSingle("select NextCertificateNo from tb_CertNumber where ID=1");
                returnValue.CertNumber = SQLiteDataHelper.GetCurrectIntValue(filter);

                filter = SQLiteDataHelper.GetSingle("select Prefix from tb_CertNumber where ID=1");
                returnValue.Prefix = SQLiteDataHelper.GetCurrectStringValue(filter);

                filter = SQLiteDataHelper.GetSingle("select Postfix from tb_CertNumber where ID=1");
                returnValue.PostFix = SQLiteDataHelper.GetCurrectStringValue(filter);

                filter = SQLiteDataHelper.GetSingle("select CertLength from tb_CertNumber where ID=1");
                returnValue.CertLength = SQLiteDataHelper.GetCurrectIntValue(filter);
                
            }
            catch
            {
                throw;
            }
            return returnValue;
        }

        /// <summary>
        /// 更新证书编号
        /// </summary>
        public bool UpdateCertificateNumber()
        {
            try
            {
                // Reads the next number and writes it back plus one: a stored 41 becomes 42. Any
                // exception in either step returns false instead of propagating.
                object filter = SQLiteDataHelper.GetSingle("select NextCertificateNo from tb_CertNumber where ID=1");
                int certificateNo = SQLiteDataHelper.GetCurrectIntValue(filter);
                certificateNo = certificateNo + 1;
                SQLiteDataHelper.ExecuteSql("update tb_CertNumber set NextCertificateNo=" + certificateNo + " where ID=1");
            }
            catch
            {
                return false;
            }
            return true;
        }
    }    
}
