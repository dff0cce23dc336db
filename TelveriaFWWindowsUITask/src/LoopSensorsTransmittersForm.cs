/*
 * Lets the user add or edit a calibration task for one instrument, showing the instrument's signal
 * ranges and a grid of calibration points. The caller sets CalTaskData, including its UUTData, and
 * may subscribe to UpdateTaskDataEvent before the form loads. On load, RefreshInstrument fills the
 * instrument header from UUTData, then SetTaskData fills the other controls according to AppMode.
 * The points grid is either loaded from the stored list or regenerated by CaculateCalibratePoints,
 * and _initializeFlg stops ValueChanged events from overwriting it while controls are being set.
 * On commit the grid is validated, the values are written back into CalTaskData, the task is
 * inserted or updated through CalibrationTaskUIProcess, and on success the event is raised and the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

using System.ComponentModel;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.Task.Properties;

namespace Telveria.FW.WindowsUI.Task
{
    public class LoopSensorsTransmittersForm : Form
    {
        /// <summary>
        /// The task being edited. It must be set, with non-null UUTData, before the form loads;
        /// otherwise Load reports an error and disables Commit. CommitCalTask writes the form's
        /// values into this object.
        /// </summary>
        private CalibrationTaskData _calTaskData;

        /// <summary>
        /// Chooses the branch taken by SetTaskData and tsbtnCommit_Click. View matches neither Add
        /// nor Edit, so in View mode SetTaskData fills no task fields, and commit saves nothing but
        /// still raises UpdateTaskDataEvent and closes.
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.View;

        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return _appMode; }
            set
            {
                _appMode = value;
            }
        }

        public CalibrationTaskData CalTaskData
        {
            get
            {
                return _calTaskData;
            }
            set
            {
                _calTaskData = value;
            }
        }
        /// <summary>
        /// True while SetTaskData is assigning controls. CaculateCalibratePoints returns at once
        /// while it is set, so a ValueChanged raised by assigning numCalPoints does not rebuild the
        /// grid.
        /// </summary>
        private bool _initializeFlg=false;
        /// <summary>
        /// The decimal separator of the culture that was current when the form was constructed;
        /// CommitCalTask stores it on the task.
        /// </summary>
        string _numberDecimalSeparator = string.Empty;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnCommit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnCancel;
        private DataGridView dgvPoints;
        private GroupBox groupBox4;
        private Label lblCalPoints;
        private Label lblHumidityUnit;
        private Label lblTempUnit;
        private Label lblOperator;
        private Label lblHumidity;
        private Label lblTemperature;
        private GroupBox groupBox1;
        private Label lblName;
        private MyTextBox txtOperator;
        private MyTextBox txtName;
        private NumericUpDown numHumidity;
        private NumericUpDown numTemperature;
        private NumericUpDown numCalPoints;
        private MyTextBox txtOutputItem;
        private Label label5;
        private MyTextBox txtInputSignal;
        private Label label4;
        private MyTextBox txtTolerance;
        private Label lblTolerance;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colPoints;
        private DataGridViewTextBoxColumn colUnit;

        /// <summary>
        /// Raised after a successful commit with the task in the args; having no subscriber is
        /// allowed.
        /// </summary>
        public event Telveria.FW.WindowsUI.Base.UpdateTaskDataHandler UpdateTaskDataEvent;

        /// <summary>
        /// The mode passed here can still be replaced through the AppMode setter before Load runs,
        /// because SetTaskData reads it only at load time.
        /// </summary>
        public LoopSensorsTransmittersForm(ApplicationMode viewMode)
        {
            InitializeComponent();

            CenterToParent();

            //设置显示模式
            AppMode = viewMode;
            System.Globalization.NumberFormatInfo numInfo = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
            _numberDecimalSeparator= numInfo.NumberDecimalSeparator;
        }

        private void LoopSensorsTransmittersForm_Load(object sender, EventArgs e)
        {

            try
            {

                // RefreshInstrument, SetTaskData and CheckData all dereference both objects, so a
                // missing one is turned into an exception here and shown by the catch below.
                if (CalTaskData == null || CalTaskData.UUTData == null)
                {
                    throw new Exception(CommonMessage.MESSAGE_E_INITIAL_DATA_IS_NULL);
                }
                RefreshInstrument(CalTaskData.UUTData);
                SetTaskData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                // With Commit disabled, a task whose data never loaded cannot be saved; Cancel
                // still works.
                tsbtnCommit.Enabled = false;
            }
            finally
            {
                //激活文件名称编辑框
                txtName.SelectAll();
                // Runs whether loading succeeded or failed. After a successful RefreshInstrument
                // the name box is read-only, so this only highlights it.
                txtName.Focus();
 
            }
        }

        private void tsbtnCommit_Click(object sender, EventArgs e)
        {
            try
            {

                // Moving focus to the name box takes it off the grid, which ends any cell edit in
                // progress so the typed value is in the cell before CheckData reads it.
                txtName.Focus();

                // 检查数据是否异常
                if (!CheckData()) return;
                // Validation has passed at this point, so every point cell parses.
                CalibrationTaskData calTaskData = CommitCalTask();
                bool result = true;
                var taskProc = new CalibrationTaskUIProcess();
                switch (AppMode)
                {
                    case ApplicationMode.Add:
                        // In Add mode the new task gets its ID from GetMaxCalTaskID just before
                        // the insert; in Edit mode the ID already on the task is kept.
                        calTaskData.TaskID = taskProc.GetMaxCalTaskID();
                        result = taskProc.InsertCalTask(calTaskData);
                        break;

                    case ApplicationMode.Edit:
                        result = taskProc.UpdateCalTask(calTaskData);
                        break;
                }
                // If the insert or update returns false, the form stays open with no message;
                // exceptions from either call go to the catch below.
                if (result)
                {
                    Telveria.FW.WindowsUI.Base.UpdateTaskDataEventArgs args = new Telveria.FW.WindowsUI.Base.UpdateTaskDataEventArgs();
                    args.CalTaskData = calTaskData;
                    if (null != UpdateTaskDataEvent)
                    {
                        // 触发事件
                        UpdateTaskDataEvent(args);
                    }
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }




        /// <summary>
        /// 加载数值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numCalPoints_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the whole grid from the instrument's input range each time the point
                // count changes, discarding any values the user typed.
                CaculateCalibratePoints();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetResourcesMsg("MESSAGE_I_CAPTION_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

      

        #region KeyPress

        /// <summary>
        /// Allows at most 12 characters unless some text is selected, because typing then replaces
        /// the selection. '.' and backspace always pass: with 12 characters present, 'a' is dropped
        /// but backspace still deletes.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 判断是否是全选
            //选取文本时,可以输入
            if (txtName.SelectedText.Length > 0) return;


            //限制输入数量
            if (txtName.Text.Length >= 12 &&
                  e.KeyChar != '.' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same 12-character rule as txtName_KeyPress.
        /// </summary>
        private void txtOperator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 判断是否是全选
            //选取文本时,可以输入
            if (txtOperator.SelectedText.Length > 0) return;


            //限制输入数量
            if (txtOperator.Text.Length >= 12 &&
                  e.KeyChar != '.' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// Splits the input range into count - 1 equal steps and writes one row per point: number,
        /// value and input unit. For example, min 4, max 20 and count 5 give a step of 16 / 4 = 4
        /// and the points 4, 8, 12, 16, 20. The first and last rows take the range ends unchanged;
        /// only the inner points pass through CaculateRound with 2 as its second argument.
        /// </summary>
        private void CaculateCalibratePoints()
        {
            try
            {
                if (_initializeFlg)
                {
                    return;
                }
                string minNativeString = CalTaskData.UUTData.InputMinNativeString;
                  string maxNativeString = CalTaskData.UUTData.InputMaxNativeString;
                double  minNativeValue = CommonMethod.ConvertToDoubleFromNativeString(minNativeString);
                double maxNativeValue = CommonMethod.ConvertToDoubleFromNativeString(maxNativeString);
                // The grid is cleared before the count check, so a count below 2 leaves it empty.
                if (dgvPoints.Rows.Count >0)  dgvPoints.Rows.Clear();
                int count = (int)numCalPoints.Value;
                //初始化行
                if (count < 2) return;
                string inputunitstring = CalTaskData.UUTData.InputUnitName;
                dgvPoints.Rows.Add(count);
                dgvPoints.Rows[0].Cells[0].Value = "1";
                dgvPoints.Rows[0].Cells[1].Value = minNativeValue;
                dgvPoints.Rows[0].Cells[2].Value = inputunitstring;
                double height = maxNativeValue - minNativeValue;
                double splitHeight = height / (count - 1);

                // Covers rows 1 to count - 2; for count 2 the loop runs zero times and only the
                // two ends are written.
                for (int i = 1; i < count - 1; i++)
                {
                    double temp = CommonMethod.CaculateRound(minNativeValue + splitHeight * i,2);
                    dgvPoints.Rows[i].Cells[0].Value = i + 1;
                    dgvPoints.Rows[i].Cells[1].Value = temp;
                    dgvPoints.Rows[i].Cells[2].Value = inputunitstring;

                }

                dgvPoints.Rows[count - 1].Cells[0].Value = count;
                dgvPoints.Rows[count - 1].Cells[1].Value = maxNativeValue;
                dgvPoints.Rows[count - 1].Cells[2].Value = inputunitstring;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       
        /// <summary>
        /// Looks up a project resource string for the current UI culture; the lookup is the same as
        /// in GetProjectResourcesString.
        /// </summary>
        private string GetResourcesMsg(string name)
        {
            var info = Thread.CurrentThread.CurrentUICulture;
            return Resources.ResourceManager.GetString(name, info);
        }

        /// <summary>
        /// Keeps _initializeFlg true while numCalPoints is assigned, so its ValueChanged handler
        /// does nothing, and clears the flag before the grid is built.
        /// </summary>
        private void SetTaskData()
        {
            _initializeFlg = true;
            switch (AppMode)
            {
                case ApplicationMode.Add:
                    //记录编辑模式
                    Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_ADD_NEW"),
                        GetProjectResourcesString("CAPTION_TASK"));
                    txtOperator.Text = string.Empty;
                    numTemperature.Value = 25;
                    numHumidity.Value =45;
                    numCalPoints.Value = 5;
                    _initializeFlg = false;
                    // If numCalPoints already held 5, assigning 5 raises no ValueChanged, so this
                    // explicit call builds the grid once the flag is cleared.
                    CaculateCalibratePoints();
                    break;
                case ApplicationMode.Edit:
                    //记录编辑模式
                    Text = string.Format("{0} {1}", GetProjectResourcesString("APPLICATION_MODE_EDIT"),
                        GetProjectResourcesString("CAPTION_TASK"));

                    var data = CalTaskData;
                    txtOperator.Text = data.Operator;
                      decimal temperature = (decimal)data.TemperatureValue;
                     // Clamps the stored temperature to -10..50, the range of numTemperature; a
                     // NumericUpDown throws ArgumentOutOfRangeException when given a Value outside
                     // Minimum..Maximum.
                     if (temperature < -10)
                     {
                         temperature = -10;
                     }
                     else if (temperature > 50)
                     {
                         temperature = 50;
                     }
                     numTemperature.Value = temperature;
                   
                     // Clamps humidity to 0..90, inside numHumidity's 0..99 range; a stored 95
                     // shows as 90.
                     decimal humidity = (decimal)data.Humidity;
                     if (humidity < 0)
                     {
                         humidity = 0;
                     }
                     else if (humidity > 90)
                     {
                         humidity = 90;
                     }
                     numHumidity.Value = humidity;
                  
                    int pointCount = data.CalPoints;
                    // 2..11 is the range of numCalPoints.
                    if (pointCount < 2)
                    {
                        pointCount = 2;
                    }
                    else if (pointCount > 11)
                    {
                        pointCount = 11;
                    }
                    List<double> list = data.CalPointsList;
                    // Stored points are shown only when their count equals the clamped count. For
                    // example, CalPoints 15 with 15 stored values clamps to 11 and falls to the
                    // else branch, which regenerates evenly spaced points.
                    if (list != null && pointCount == list.Count)
                    {
                        if (dgvPoints.Rows.Count > 0)
                        {
                            dgvPoints.Rows.Clear();
                        }
                        dgvPoints.Rows.Add(pointCount);
                        // The flag is still true here, so any ValueChanged this raises does not
                        // replace the stored points just written.
                        numCalPoints.Value = pointCount;
                        string unitString = data.UUTData.InputUnitName;
                        for (int i = 0; i < pointCount; i++)
                        {
                            dgvPoints.Rows[i].Cells[0].Value = i + 1;
                            dgvPoints.Rows[i].Cells[1].Value = list[i];
                            dgvPoints.Rows[i].Cells[2].Value = unitString;

                        }
                        _initializeFlg = false;
                    }
                    else
                    {
                        // The flag is cleared first so that a changed Value rebuilds the grid
                        // through ValueChanged. The explicit call after it covers the case where
                        // Value already equalled pointCount and no event fired.
                        _initializeFlg = false;
                        numCalPoints.Value = pointCount;
                        CaculateCalibratePoints();
                    }


                    break;

            }
        }

        /// <summary>
        /// Fills the header from the instrument: the name (then locked), the tolerance as a percent
        /// of full scale, and the input and output ranges written as "(min~max)unit". A null
        /// instrument leaves the header unchanged.
        /// </summary>
        private void RefreshInstrument(InstrumentData uutInstrumentdata)
        {
            //头部界面数据
            if (uutInstrumentdata == null)
            {
                return;
            }
            txtName.Text = uutInstrumentdata.Identity;
            txtName.ReadOnly = true;//名称字符串和任务名称不能修改
            txtTolerance.Text = string.Format("{0}%FS", uutInstrumentdata.ToleranceNativeValue);//仪表精度
            txtInputSignal.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.InputMinNativeString, uutInstrumentdata.InputMaxNativeString, uutInstrumentdata.InputUnitName);//反馈信号
            txtOutputItem.Text = string.Format("({0}~{1}){2}", uutInstrumentdata.OutputMinNativeString, uutInstrumentdata.OutputMaxNativeString, uutInstrumentdata.OutputUnitName);//供电
           
        }
        //数据校验
        private bool CheckData()
        {
            // Returns at once if the name is empty, but for points it marks every bad row before
            // returning.
            bool result = true;

            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(GetProjectResourcesString("MESSAGE_W_TASK_NAME_IS_NOT_EMPTY"), MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                result = false;
                return result;
            }
 
            //检查数据
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {
                float temp=0;
                // Each point must be non-null and parse as a float in the current culture. A
                // failing row gets error text and red text, and the range check below is skipped.
                if (dgvPoints.Rows[i].Cells[1].Value == null || !float.TryParse(dgvPoints.Rows[i].Cells[1].Value.ToString(),out temp))
                {
                    dgvPoints.Rows[i].Cells[1].ErrorText = MessageManager.GetMessage("MESSAGE_W_TEXT_IS_INVALID");
                    dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    result = false;
                }
     
            }
            // Compares neighbouring points. If the first of a pair is below the minimum, that row
            // is flagged; otherwise, if the second is above the maximum, or the pair does not
            // strictly rise, the second row is flagged. With range 4..20 and points 4, 8, 8, 20,
            // the pair (8, 8) flags row 3, with the message filled from 2 and 3. Because of the
            // else-if chain, at most one problem is reported per pair.
            if (result)
            {
                //检查数据范围
                string minNativeString=CalTaskData.UUTData.InputMinNativeString;
                string maxNativeString = CalTaskData.UUTData.InputMaxNativeString;
                double minNativeValue = CommonMethod.ConvertToDoubleFromNativeString(minNativeString);
                double maxNativeValue = CommonMethod.ConvertToDoubleFromNativeString(maxNativeString);
                
                for (int i = 0; i < dgvPoints.Rows.Count-1; i++)
                {
                    double previous = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                    double latter = double.Parse(dgvPoints.Rows[i+1].Cells[1].Value.ToString());
                    if (previous < minNativeValue)
                    {
                        dgvPoints.Rows[i].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 1);
                        dgvPoints.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                    }
                    else if (latter > maxNativeValue)
                    {
                        dgvPoints.Rows[i+1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_OUT_RANGE"), i + 2);
                        dgvPoints.Rows[i+1].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                    }
                    else if (previous >= latter)
                    {
                        dgvPoints.Rows[i + 1].Cells[1].ErrorText = string.Format(MessageManager.GetMessage("MESSAGE_W_TEXT_A_GREATER_THAN_B"), i + 1, i + 2);
                        dgvPoints.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Red;
                        result = false;
                    }
  
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the form's values into CalTaskData and returns that object, reading the points
        /// back from the grid in row order. It relies on CheckData having passed, because
        /// double.Parse throws on an unparseable cell.
        /// </summary>
        private CalibrationTaskData CommitCalTask()
        {
            CalibrationTaskData calTaskData = CalTaskData;
            calTaskData.TaskName = txtName.Text;
            calTaskData.TemperatureValue = (float)numTemperature.Value;
            calTaskData.TemperatureUnitTag = lblTempUnit.Text;
            calTaskData.Humidity = (float)numHumidity.Value;
            calTaskData.HumidityUnitTag = lblHumidityUnit.Text;
            calTaskData.Operator = txtOperator.Text;
            calTaskData.CalPoints = (int)numCalPoints.Value;

            List<double> calPointsList = new List<double>();
            for (int i = 0; i < dgvPoints.Rows.Count; i++)
            {

                double temp = double.Parse(dgvPoints.Rows[i].Cells[1].Value.ToString());
                calPointsList.Add(temp);
            }
            calTaskData.CalPointsList = calPointsList;
            // The update timestamp is set to now; the creation timestamp is kept in Edit mode.
            calTaskData.UpdateDateTime = DateTime.Now;
            if (AppMode != ApplicationMode.Edit)
            {
                calTaskData.CreateDateTime = calTaskData.UpdateDateTime;
            }
            calTaskData.NumberDecimalSeparator = _numberDecimalSeparator;
            return calTaskData;
        }
      
        //根据资源文件名称获取对应地域的字符串
        private string GetProjectResourcesString(string resourceName)
        {
            System.Globalization.CultureInfo info = System.Threading.Thread.CurrentThread.CurrentUICulture;
            return Resources.ResourceManager.GetString(resourceName, info);
        }


        //根据资源文件名称获取对应地域的字符串数组
        private string[] GetProjectResourcesStringArray(string resourceName, char splitChar)
        {
            // Looks up one resource string for the current UI culture and splits it on splitChar
            // through CommonMethod.ConvertToStringArray.
            System.Globalization.CultureInfo info = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string tempString = Resources.ResourceManager.GetString(resourceName, info);

            return CommonMethod.ConvertToStringArray(tempString, splitChar);
        }

        /// <summary>
        /// Disposes the designer's component container, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers. numCalPoints takes 2..11 and starts at 5;
        /// numTemperature takes -10..50 with one decimal place; numHumidity goes up to 99 and
        /// starts at 45. The ValueChanged handler on numCalPoints is attached after its start value
        /// is set, so construction does not run CaculateCalibratePoints. The grid allows no added
        /// or deleted rows, and its number and unit columns are read-only, so only the point values
        /// can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoopSensorsTransmittersForm));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle numberCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pointsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitCellStyle = new DataGridViewCellStyle();
            toolStrip1 = new ToolStrip();
            tsbtnCommit = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbtnCancel = new ToolStripButton();
            dgvPoints = new DataGridView();
            colNumber = new DataGridViewTextBoxColumn();
            colPoints = new DataGridViewTextBoxColumn();
            colUnit = new DataGridViewTextBoxColumn();
            groupBox4 = new GroupBox();
            numCalPoints = new NumericUpDown();
            lblCalPoints = new Label();
            lblHumidityUnit = new Label();
            lblTempUnit = new Label();
            lblOperator = new Label();
            lblHumidity = new Label();
            lblTemperature = new Label();
            groupBox1 = new GroupBox();
            txtOutputItem = new MyTextBox();
            label5 = new Label();
            txtInputSignal = new MyTextBox();
            label4 = new Label();
            txtTolerance = new MyTextBox();
            lblTolerance = new Label();
            numHumidity = new NumericUpDown();
            numTemperature = new NumericUpDown();
            lblName = new Label();
            txtOperator = new MyTextBox();
            txtName = new MyTextBox();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)(dgvPoints)).BeginInit();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)(numCalPoints)).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(numHumidity)).BeginInit();
            ((ISupportInitialize)(numTemperature)).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.BackColor = Color.SteelBlue;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                tsbtnCommit,
                toolStripSeparator1,
                tsbtnCancel});
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnCommit
            // 
            resources.ApplyResources(tsbtnCommit, "tsbtnCommit");
            tsbtnCommit.ForeColor = SystemColors.Control;
            tsbtnCommit.Image = Resources.SaveRecord;
            tsbtnCommit.Name = "tsbtnCommit";
            tsbtnCommit.Click += new EventHandler(tsbtnCommit_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(tsbtnCancel, "tsbtnCancel");
            tsbtnCancel.ForeColor = SystemColors.Control;
            tsbtnCancel.Image = Resources.cancel;
            tsbtnCancel.Name = "tsbtnCancel";
            tsbtnCancel.Click += new EventHandler(tsbtnCancel_Click);
            // 
            // dgvPoints
            // 
            resources.ApplyResources(dgvPoints, "dgvPoints");
            dgvPoints.AllowUserToAddRows = false;
            dgvPoints.AllowUserToDeleteRows = false;
            dgvPoints.AllowUserToResizeColumns = false;
            dgvPoints.AllowUserToResizeRows = false;
            dgvPoints.BackgroundColor = SystemColors.Control;
            dgvPoints.BorderStyle = BorderStyle.Fixed3D;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Arial", 9F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dgvPoints.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dgvPoints.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPoints.Columns.AddRange(new DataGridViewColumn[] {
                colNumber,
                colPoints,
                colUnit});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Arial", 9F);
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.True;
            dgvPoints.DefaultCellStyle = gridCellStyle;
            dgvPoints.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvPoints.Name = "dgvPoints";
            dgvPoints.RowHeadersVisible = false;
            dgvPoints.RowTemplate.Height = 23;
            dgvPoints.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // 
            // colNumber
            // 
            numberCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            numberCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            colNumber.DefaultCellStyle = numberCellStyle;
            resources.ApplyResources(colNumber, "colNumber");
            colNumber.Name = "colNumber";
            colNumber.ReadOnly = true;
            colNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colPoints
            // 
            colPoints.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pointsCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colPoints.DefaultCellStyle = pointsCellStyle;
            resources.ApplyResources(colPoints, "colPoints");
            colPoints.Name = "colPoints";
            colPoints.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colUnit
            // 
            colUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            unitCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            unitCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            colUnit.DefaultCellStyle = unitCellStyle;
            resources.ApplyResources(colUnit, "colUnit");
            colUnit.Name = "colUnit";
            colUnit.ReadOnly = true;
            colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox4
            // 
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Controls.Add(dgvPoints);
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // numCalPoints
            // 
            resources.ApplyResources(numCalPoints, "numCalPoints");
            numCalPoints.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            numCalPoints.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            numCalPoints.Name = "numCalPoints";
            numCalPoints.Value = new decimal(new int[] { 5, 0, 0, 0 });
            numCalPoints.ValueChanged += new EventHandler(numCalPoints_ValueChanged);
            // 
            // lblCalPoints
            // 
            resources.ApplyResources(lblCalPoints, "lblCalPoints");
            lblCalPoints.Name = "lblCalPoints";
            // 
            // lblHumidityUnit
            // 
            resources.ApplyResources(lblHumidityUnit, "lblHumidityUnit");
            lblHumidityUnit.Name = "lblHumidityUnit";
            // 
            // lblTempUnit
            // 
            resources.ApplyResources(lblTempUnit, "lblTempUnit");
            lblTempUnit.Name = "lblTempUnit";
            // 
            // lblOperator
            // 
            resources.ApplyResources(lblOperator, "lblOperator");
            lblOperator.Name = "lblOperator";
            // 
            // lblHumidity
            // 
            resources.ApplyResources(lblHumidity, "lblHumidity");
            lblHumidity.Name = "lblHumidity";
            // 
            // lblTemperature
            // 
            resources.ApplyResources(lblTemperature, "lblTemperature");
            lblTemperature.Name = "lblTemperature";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(numCalPoints);
            groupBox1.Controls.Add(txtOutputItem);
            groupBox1.Controls.Add(lblCalPoints);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(txtInputSignal);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtTolerance);
            groupBox1.Controls.Add(lblTolerance);
            groupBox1.Controls.Add(numHumidity);
            groupBox1.Controls.Add(lblHumidityUnit);
            groupBox1.Controls.Add(numTemperature);
            groupBox1.Controls.Add(lblTempUnit);
            groupBox1.Controls.Add(lblOperator);
            groupBox1.Controls.Add(lblHumidity);
            groupBox1.Controls.Add(lblTemperature);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtOperator);
            groupBox1.Controls.Add(txtName);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // txtOutputItem
            // 
            resources.ApplyResources(txtOutputItem, "txtOutputItem");
            txtOutputItem.Name = "txtOutputItem";
            txtOutputItem.ReadOnly = true;
            txtOutputItem.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // txtInputSignal
            // 
            resources.ApplyResources(txtInputSignal, "txtInputSignal");
            txtInputSignal.Name = "txtInputSignal";
            txtInputSignal.ReadOnly = true;
            txtInputSignal.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // txtTolerance
            // 
            resources.ApplyResources(txtTolerance, "txtTolerance");
            txtTolerance.Name = "txtTolerance";
            txtTolerance.ReadOnly = true;
            txtTolerance.TabStop = false;
            // 
            // lblTolerance
            // 
            resources.ApplyResources(lblTolerance, "lblTolerance");
            lblTolerance.Name = "lblTolerance";
            // 
            // numHumidity
            // 
            resources.ApplyResources(numHumidity, "numHumidity");
            numHumidity.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numHumidity.Name = "numHumidity";
            numHumidity.Value = new decimal(new int[] { 45, 0, 0, 0 });
            // 
            // numTemperature
            // 
            resources.ApplyResources(numTemperature, "numTemperature");
            numTemperature.DecimalPlaces = 1;
            numTemperature.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            numTemperature.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            numTemperature.Name = "numTemperature";
            numTemperature.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            // 
            // txtOperator
            // 
            resources.ApplyResources(txtOperator, "txtOperator");
            txtOperator.Name = "txtOperator";
            txtOperator.KeyPress += new KeyPressEventHandler(txtOperator_KeyPress);
            // 
            // txtName
            // 
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            txtName.KeyPress += new KeyPressEventHandler(txtName_KeyPress);
            // 
            // LoopSensorsTransmittersForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Control;
            Controls.Add(toolStrip1);
            Controls.Add(groupBox4);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "LoopSensorsTransmittersForm";
            Load += new EventHandler(LoopSensorsTransmittersForm_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)(dgvPoints)).EndInit();
            groupBox4.ResumeLayout(false);
            ((ISupportInitialize)(numCalPoints)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(numHumidity)).EndInit();
            ((ISupportInitialize)(numTemperature)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
