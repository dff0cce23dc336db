/*
 * Builds a WHERE-style filter text from an identity substring condition and an inclusive
 * update-date range, and remembers the chosen filter in the settings XML at
 * GlobalParameters.SettingsXMLFilePath. On Load, InitializeParameters fills the controls from the
 * QueryCondition section of that file, or applies defaults when the file is absent. Query builds
 * the conditions, writes the current choices back through SaveParameters, stores the text in
 * QueryText and closes with OK. Cancel closes with Cancel and saves nothing. Load and save use the
 * same node paths, and saving only overwrites nodes that already exist, never creating them.
 */
namespace Telveria.FW.WindowsUI.Main
{
    using Telveria.FW.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// 查询窗口
    /// </summary>
    public partial class QueryInstrumentForm : Form
    {
        //查询字符串
        private string queryText;
        /// <summary>
        /// Filled only by btnQuery_Click, so it stays null until Query is clicked and holds an
        /// empty string when neither box was checked.
        /// </summary>
        public string QueryText
        {
            get
            {
                return this.queryText;
            }
            set
            {
                this.queryText = value;
            }
        }

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public QueryInstrumentForm()
        {
            //初始化组件
            this.InitializeComponent();
            //查询窗口位置为父窗口中央
            this.CenterToParent();
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 加载事件
        /// </summary>
        private void QueryInstrumentForm_Load(object sender, EventArgs e)
        {
            //加载参数
            this.InitializeParameters();
        }

        /// <summary>
        /// 点击查询事件
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //查询字符串构造器
            StringBuilder queryTextBuilder = new StringBuilder();
            // Whatever happens while the conditions are built, the finally block still saves the
            // settings, publishes the text built so far and closes the form with OK.
            try
            {
                //查询条件列表
                List<string> conditions = new List<string>();
                //选中按序列好查询
                if (this.chkIdentity.Checked)
                {
                    // The text is matched anywhere inside Identity through the surrounding %
                    // wildcards, and each single quote is doubled so it stays inside the literal:
                    // a'b is sent as a''b.
                    conditions.Add(string.Format("Identity  LIKE '%{0}%'", this.txtIdentity.Text.Replace("'", "''")));
                }
                //选中按更新时间查询
                if (this.chkUpdateDate.Checked)
                {
                    // The start is moved to the first second of its day and the end (next line) to
                    // the last second of its day, so both chosen days are fully included. Picking
                    // the same day in both pickers yields 00:00:00 to 23:59:59 of that day.
                    DateTime startDate = new DateTime(this.dtpStartDate.Value.Year, this.dtpStartDate.Value.Month, this.dtpStartDate.Value.Day, 0, 0, 0);
                    DateTime endDate = new DateTime(this.dtpEndDate.Value.Year, this.dtpEndDate.Value.Month, this.dtpEndDate.Value.Day, 23, 59, 59);
                    // The "s" format gives a culture-independent sortable form such as
                    // yyyy-MM-ddTHH:mm:ss, so the comparison text does not depend on the user's
                    // regional settings.
                    conditions.Add(string.Format("UpdateDateTime  >= '{0}'", startDate.ToString("s")));
                    conditions.Add(string.Format("UpdateDateTime  <= '{0}'", endDate.ToString("s")));
                }
                //查询条件用AND连接
                if (conditions.Count > 0)
                {
                    // With no box checked, nothing is appended, so the builder stays empty and
                    // QueryText ends up as an empty string.
                    queryTextBuilder.Append("WHERE  ").AppendLine(conditions[0]);
                    for (int index = 0; index < conditions.Count; index++)
                    {
                        queryTextBuilder.Append("AND  ").AppendLine(conditions[index]);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                //保存条件
                this.SaveParameters();
                //设定查询条件
                this.QueryText = queryTextBuilder.ToString();
                //关闭窗口
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 点击取消事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //取消,关闭窗口
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        
        #region 保存及加载配置方法
        /// <summary>
        /// 加载配置文件 
        /// </summary>
        private void InitializeParameters()
        {
            //获取XML路径
            string filePath = GlobalParameters.SettingsXMLFilePath;
            //判断文件是否不存在
            if (!File.Exists(filePath))
            {
                //文件不存在，设定默认条件
                this.chkIdentity.Checked = false;
                // No settings file: both filters are off and the date range defaults to the month
                // ending today.
                this.txtIdentity.Text = string.Empty;
                this.chkUpdateDate.Checked = false;
                DateTime today = DateTime.Now.Date;
                // AddMonths clamps to the length of the shorter month, so the 31st of a month
                // whose previous month has 30 days gives the 30th.
                this.dtpStartDate.Value = today.AddMonths(-1);
                this.dtpEndDate.Value = today;
                return;
            }
            //声明XML对象
            XmlDocument xmlDocument = new XmlDocument();
            //加载XML
            xmlDocument.Load(filePath);
            //获取查询条件节点
            XmlNode queryConditionNode = xmlDocument.DocumentElement.SelectSingleNode("//Settings//Instrument//QueryCondition");
            //判断查询条件节点是否存在，不存在则返回
            if (queryConditionNode == null)
            {
                // Without a QueryCondition node the controls keep the values set in
                // InitializeComponent, and nothing is read.
                return;
            }
            //获取序列号查询节点               
            XmlNode identityNode = queryConditionNode.SelectSingleNode("//Identity//Checked");
            // TryParse accepts the "True"/"False" text that SaveParameters writes, ignoring case.
            // A missing node or unparsable text leaves the flag false.
            bool isIdentityChecked = false;//默认序列号查询未选中
            //判断序列号查询节点存在
            if (identityNode != null)
            {
                //转化服列号查询是否选中
                bool.TryParse(identityNode.InnerText, out isIdentityChecked);
            }
            //序列号查询选中状态
            this.chkIdentity.Checked = isIdentityChecked;
            //获取序列号查询文本节点
            XmlNode identityTextNode = queryConditionNode.SelectSingleNode("//Identity//Text");
            //判断查询文本节点是否不存在或序列号查询未选中
            if (identityTextNode == null || !isIdentityChecked)
            {
                //默认服列号为空
                this.txtIdentity.Text = string.Empty;
            }
            else
            {
                //序列号为查询文本
                this.txtIdentity.Text = identityTextNode.InnerText;
            }
            //获取日期查询节点 
            XmlNode updateDateNode = queryConditionNode.SelectSingleNode("//UpdateDate//Checked");
            // Each date is applied only when this flag is true and its text parses with
            // DateTime.TryParse in the current culture, the same culture SaveParameters formats
            // with. Otherwise the picker keeps its current value.
            bool isUpdateDateChecked = false;//默认日期查询未选中
            //判断日期查询节点存在
            if (updateDateNode != null)
            {
                //转化日期查询是否选中
                bool.TryParse(updateDateNode.InnerText, out isUpdateDateChecked);
            }
            //日期查询选中状态
            this.chkUpdateDate.Checked = isUpdateDateChecked;
            //获取日期查询开始日期节点    
            XmlNode startDateNode = queryConditionNode.SelectSingleNode("//UpdateDate//StartDate");
            //获取当前日期
            DateTime startDate = DateTime.Now;
            //判断日期查询选中，开始时间节点存在，日期转化成功
            if (isUpdateDateChecked && startDateNode != null && DateTime.TryParse(startDateNode.InnerText, out startDate))
            {
                //设定开始日期
                this.dtpStartDate.Value = startDate.Date;
            }
            //获取日期查询结束日期节点    
            XmlNode endDateNode = queryConditionNode.SelectSingleNode("//UpdateDate//EndDate");
            //获取当前日期
            DateTime endDate = DateTime.Now;
            //判断日期查询选中，结束时间节点存在，日期转化成功
            if (isUpdateDateChecked && endDateNode != null && DateTime.TryParse(endDateNode.InnerText, out endDate))
            {
                //设定结束日期
                this.dtpEndDate.Value = endDate.Date;
            }
        }

        /// <summary>
        /// 保存配置文件  
        /// </summary>
        private void SaveParameters()
        {
            //获取XML路径
            string filePath = GlobalParameters.SettingsXMLFilePath;
            //判断文件是否不存在
            if (!File.Exists(filePath))
            {
                // Without an existing settings file nothing is written; this method never creates
                // the file.
                return;
            }
            //声明XML对象
            XmlDocument xmlDocument = new XmlDocument();
            //加载XML
            xmlDocument.Load(filePath);
            //获取查询条件节点
            XmlNode queryConditionNode = xmlDocument.DocumentElement.SelectSingleNode("//Settings//Instrument//QueryCondition");
            //判断查询条件节点是否存在，不存在则返回
            if (queryConditionNode == null)
            {
                // No QueryCondition node means nothing is saved, and the file is left untouched.
                return;
            }
            //获取序列号查询节点               
            XmlNode identityNode = queryConditionNode.SelectSingleNode("//Identity//Checked");
            //判断序列号查询节点存在
            if (identityNode != null)
            {
                //保存序列号查询是否选中
                identityNode.InnerText = this.chkIdentity.Checked.ToString();
            }
            //获取序列号查询文本节点
            XmlNode identityTextNode = queryConditionNode.SelectSingleNode("//Identity//Text");
            //判断查询文本节点存在
            if (identityTextNode != null)
            {
                //序列号查询未选中时保存为空
                if (this.chkIdentity.Checked)
                {
                    // The identity text is stored as typed. Quote doubling happens only when the
                    // query text is built.
                    identityTextNode.InnerText = this.txtIdentity.Text;
                }
                else
                {
                    // Clearing the text while the filter is off matches the loader, which ignores
                    // the text whenever the flag is false.
                    identityTextNode.InnerText = string.Empty;
                }
            }
            //获取日期查询节点 
            XmlNode updateDateNode = queryConditionNode.SelectSingleNode("//UpdateDate//Checked");
            //判断日期查询节点存在
            if (updateDateNode != null)
            {
                //保存日期查询是否选中
                updateDateNode.InnerText = this.chkUpdateDate.Checked.ToString();
            }
            //获取日期查询开始日期节点    
            XmlNode startDateNode = queryConditionNode.SelectSingleNode("//UpdateDate//StartDate");
            //判断开始时间节点存在
            if (startDateNode != null)
            {
                //保存开始日期
                if (this.chkUpdateDate.Checked)
                {
                    // Date.ToString() writes the date at midnight in the current culture's format.
                    // InitializeParameters parses it back with DateTime.TryParse and keeps only
                    // its Date part.
                    startDateNode.InnerText = dtpStartDate.Value.Date.ToString();
                }
                else
                {
                    // An empty value here never reaches the picker, because the loader skips the
                    // dates whenever the saved flag is false.
                    startDateNode.InnerText = string.Empty;
                }
            }
            //获取日期查询结束日期节点    
            XmlNode endDateNode = queryConditionNode.SelectSingleNode("//UpdateDate//EndDate");
            //判断结束时间节点存在
            if (endDateNode != null)
            {
                //保存结束日期
                if (this.chkUpdateDate.Checked)
                {
                    // Stored in the same culture-dependent form as the start date, so both
                    // round-trip only while the culture stays the same.
                    endDateNode.InnerText = dtpEndDate.Value.Date.ToString();
                }
                else
                {
                    endDateNode.InnerText = string.Empty;
                }
            }
            //保存XML文件
            xmlDocument.Save(filePath);
        }
        #endregion    
    }
}
