/*
 * Shows a pressure switch calibration task on the upload screen, in matching as-found and as-left
 * panels. RefreshFenvoLixPressureSwitchData builds the general text for both panels from the
 * task's device data. It then fills the summary grids and rebuilds the detail grids' columns for
 * each side whose calibration state is Executed. Last, it calls SetFenvoLixPressureSwitchData,
 * which fills one detail row per cycle from the task's ExecuteResult. The columns must be in place
 * before that call because the rows are added by position. Each call clears what the previous task
 * left in the grids.
 */
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.WindowsUI.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// 该控件用于数据上传界面上
    /// 对于数据上传来说该控件在如下几个地方使用：
    /// 当前正在执行任务
    /// 历史任务记录
    /// 查询任务中
    /// 因为要显示的内容不同，该控件上需要增加对应的功能来区别以上不同点
    /// 该控件在这几个地方都需要放置，（也可能有其他地方需要放置该控件），所以以上功能如何区分需要规划设计好
    /// </summary>
    public partial class UploadDataControl : System.Windows.Forms.UserControl
    {
        #region CalData of FenvoLix PressureSwitch

        /// <summary>
        /// Refreshs the FenvoLix pressure switch data.
        /// </summary>
        /// <param name="calTask">The calculate task.</param>
        public void RefreshFenvoLixPressureSwitchData(FenvoLixPressureSwitchTaskInfo calTask)
        {
            #region UUT General Data

            // The general lines are built once and copied into both panels, so the as-found and
            // as-left texts start with the same device description.
            StringBuilder sbGeneralGroup = new StringBuilder();
            // The pressure form text is looked up in CommonMessageManager under the enum value's
            // name, so each PType member needs a message entry with that exact name.
            sbGeneralGroup.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_P_FORM"), CommonMessageManager.GetMessage(calTask.UUTData.PType.ToString())));
            sbGeneralGroup.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_PRESSURE_RANGE"),
                calTask.UUTData.InputMinNativeString,
                calTask.UUTData.InputMaxNativeString,
                calTask.UUTData.InputUnitName));

            // The deadband line uses the output minimum and maximum strings but labels them with
            // the input unit, the same way the deadband row in the grids shows them.
            sbGeneralGroup.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_DEADBAND"),
                calTask.UUTData.OutputMinNativeString,
                calTask.UUTData.OutputMaxNativeString,
                calTask.UUTData.InputUnitName));
            sbGeneralGroup.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TRIP_POINT"),
                calTask.UUTData.SetPointNativeString,
                calTask.UUTData.InputUnitName));

            // The tolerance is shown with the _labelPositiveNegative prefix in front of the native
            // tolerance value, followed by the input unit.
            sbGeneralGroup.AppendLine(string.Format(MessageManager.GetMessage("UUT_TOLERANCE_THREE_PARA_ONE_TWO_THREE"),
                this._labelPositiveNegative,
                calTask.UUTData.ToleranceNativeValue,
                calTask.UUTData.InputUnitName));
            // The trip type text is looked up by the name of SwitchActionType, in the same way as
            // the pressure form.
            sbGeneralGroup.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TRIP_TYPE"), CommonMessageManager.GetMessage(calTask.SwitchActionType.ToString())));
            // This second copy of the general lines is the starting text for the as-left panel.
            StringBuilder sbGeneralGroupCommon = new StringBuilder();
            sbGeneralGroupCommon.Append(sbGeneralGroup.ToString());

            // The as-found text starts from the general lines, and the environment lines are
            // appended only when the as-found run was executed.
            StringBuilder sbAsFoundData = new StringBuilder();
            sbAsFoundData.Append(sbGeneralGroup.ToString());

            // A side that was not executed shows only the device description, with no temperature,
            // humidity or date lines.
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                sbAsFoundData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                   calTask.TemperatureValueAsFound,
                    calTask.TemperatureUnitTag));
                sbAsFoundData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),

                    calTask.HumidityAsFound,
                    calTask.HumidityUnitTag));
                // Only the date part of CalDateAsFound is shown, in year-month-day form; the time
                // of day is dropped.
                sbAsFoundData.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"),
                    calTask.CalDateAsFound.ToString("yyyy-MM-dd")));
            }

            // The label is overwritten on every refresh, so text from the previous task never
            // remains.
            lblCalDataGeneralInfoAsFoundADT671.Text = sbAsFoundData.ToString();

            StringBuilder sbAsLeftData = new StringBuilder();
            // The as-left panel gets the same general lines and adds its own environment lines
            // when its run was executed.
            sbAsLeftData.Append(sbGeneralGroupCommon.ToString());

            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                sbAsLeftData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                    calTask.TemperatureValueAsLeft,
                    calTask.TemperatureUnitTag));
                sbAsLeftData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                    calTask.HumidityAsLeft,
                    calTask.HumidityUnitTag));
                sbAsLeftData.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"),
                    calTask.CalDateAsLeft.ToString("yyyy-MM-dd")));
            }

            // Like the as-found label, this text is replaced on every refresh.
            lblCalDataGeneralInfoAsLeftADT671.Text = sbAsLeftData.ToString();
            #endregion

            #region Cal Data

            #region As Found
            // Old rows are removed first, so a task whose as-found run was not executed leaves
            // this summary grid empty rather than showing the previous task.
            if (dgvCalDataResultAsFoundADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsFoundADT671.Rows.Clear();
            }

            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                // Four rows are created and then filled by index: row 0 holds the headings, row 1
                // the setpoint error, row 2 the deadband and row 3 the deadband error. Row 4 is
                // added below only when there are several repeats.
                dgvCalDataResultAsFoundADT671.Rows.Add(4);
                // Row 0 is the heading row of the table and is shaded as a whole; the rows below
                // shade only their first cell, which holds the row caption.
                dgvCalDataResultAsFoundADT671.Rows[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[1].Value = string.Format(
                    "{0}({1})",
                    CommonMessage.MESSAGE_P_TOLERANCE,
                    calTask.UUTData.InputUnitName);
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[2].Value = string.Format(
                    "{0}({1})",
                    CommonMessage.MESSAGE_P_MAX,
                    calTask.UUTData.InputUnitName);

                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_SETPOINT_ERROR;
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                // The allowed setpoint error is shown with the plus/minus prefix, while PassOrFail
                // receives the bare StandardReadingError string.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[1].Value = string.Format(
                    "{0}{1}",
                    this._labelPositiveNegative,
                   calTask.StandardReadingError);
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Value = calTask.MaxReadingErrorAsFound;
                // The measured maximum is shown in red when PassOrFail rejects it against the
                // standard reading error, and in black otherwise.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_DEADBAND;
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                // The allowed deadband is shown as a range in parentheses, for example
                // "(0.5-1.5)".
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[1].Value = string.Format("({0}-{1})", calTask.UUTData.OutputMinNativeString, calTask.UUTData.OutputMaxNativeString);
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Value = calTask.MaxBackhaulErrorAsFound;

                double outputMin = 0;
                double outputMax = 0;
                double errorMax = 0;
                // The deadband is judged as a range, not through PassOrFail: all three strings
                // must parse as doubles. With a minimum of 0.5 and a maximum of 1.5, a measured
                // 1.8 turns red and a measured 1.0 stays black. If any of the three strings fails
                // to parse, no colour is set here.
                if (double.TryParse(calTask.UUTData.OutputMinNativeString, out outputMin)
                    && double.TryParse(calTask.UUTData.OutputMaxNativeString,out outputMax)
                    &&double.TryParse(calTask.MaxBackhaulErrorAsFound, out errorMax))
                {
                    if(errorMax>outputMax || errorMax<outputMin)
                    {
                        dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                    }
                }
                
                dgvCalDataResultAsFoundADT671.Rows[3].Cells[0].Value = CommonMessage.MESSAGE_P_DEADBAND_ERROR;
                dgvCalDataResultAsFoundADT671.Rows[3].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                dgvCalDataResultAsFoundADT671.Rows[3].Cells[1].Value = "-------";
                dgvCalDataResultAsFoundADT671.Rows[3].Cells[2].Value = calTask.MaxDeadbandErrorAsFound;
                // For the deadband error the standard passed to PassOrFail is the literal "0", and
                // the standard column shows dashes instead of a value.
                if (!PassOrFail("0", calTask.MaxDeadbandErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[3].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[3].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                // The cycle error row is added only when the task ran more than once. With Repeats
                // equal to 1 the grid keeps its four rows, so index 4 is never touched.
                if (calTask.Repeats > 1)
                {
                    dgvCalDataResultAsFoundADT671.Rows.Add(1);
                    dgvCalDataResultAsFoundADT671.Rows[4].Cells[0].Value = CommonMessage.MESSAGE_P_CYCLE_ERROR;
                    dgvCalDataResultAsFoundADT671.Rows[4].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                    dgvCalDataResultAsFoundADT671.Rows[4].Cells[1].Value = calTask.StandardCycleError;
                    dgvCalDataResultAsFoundADT671.Rows[4].Cells[2].Value = calTask.MaxCycleErrorAsFound;
                    if (!PassOrFail(calTask.StandardCycleError, calTask.MaxCycleErrorAsFound))
                        dgvCalDataResultAsFoundADT671.Rows[4].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                    else
                        dgvCalDataResultAsFoundADT671.Rows[4].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                }
                #region data details uploaded by V761

                // The detail grid's columns are rebuilt on every refresh, because the set and
                // reset headers depend on this task's switch type. Rows are filled later by
                // SetFenvoLixPressureSwitchData, so the columns must exist before that call.
                if (dgvCalDataAsFoundADT761.Columns.Count > 0)
                {
                    dgvCalDataAsFoundADT761.Columns.Clear();
                    // The Fill mode is set only in this branch, which runs when columns from an
                    // earlier refresh existed. On the first refresh the grid keeps whatever column
                    // sizing it already had.
                    dgvCalDataAsFoundADT761.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }

                DataGridViewTextBoxColumn txtSetPointColumnAsFound = new DataGridViewTextBoxColumn();
                txtSetPointColumnAsFound.Name = "txtSetPointColumnAsFound";
                txtSetPointColumnAsFound.ReadOnly = true;
                txtSetPointColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; ;
                // The setpoint column header is the UUT_ITEM_SETPOINT_ONE message with the input
                // unit inserted.
                txtSetPointColumnAsFound.HeaderText = string.Format(
                    MessageManager.GetMessage("UUT_ITEM_SETPOINT_ONE"),
                    calTask.UUTData.InputUnitName);//表头：设定点
                txtSetPointColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtSetPointColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorAscColumnAsFound.Name = "txtIndicatorAscColumnAsFound";
                txtIndicatorAscColumnAsFound.ReadOnly = true;
                txtIndicatorAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; ;
                // The set column header combines the value that GetStringDictionaryValue returns
                // from ExecuteResult for key "switchTypeAsFound" at index 0 with the input unit.
                // The reset column below uses index 1 of the same key.
                txtIndicatorAscColumnAsFound.HeaderText = string.Format(
                    MessageManager.GetMessage("UUT_SET_TWO"),
                    CommonMethod.GetStringDictionaryValue(
                    calTask.ExecuteResult
                    , "switchTypeAsFound"
                    , 0)
                    , calTask.UUTData.InputUnitName);
                txtIndicatorAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorAscColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorDescColumn = new DataGridViewTextBoxColumn();
                txtIndicatorDescColumn.Name = "txtIndicatorDescColumn";
                txtIndicatorDescColumn.ReadOnly = true;
                txtIndicatorDescColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; ;
                // The set and reset headers read different indexes of the same ExecuteResult
                // entry, so that entry must hold at least two items for both headers to have a
                // switch type.
                txtIndicatorDescColumn.HeaderText = string.Format(
                    MessageManager.GetMessage("UUT_RESET_TWO"),
                    CommonMethod.GetStringDictionaryValue(
                    calTask.ExecuteResult
                    , "switchTypeAsFound"
                    , 1)
                    , calTask.UUTData.InputUnitName);
                txtIndicatorDescColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorDescColumn);
                #endregion

            }
            #endregion

            #region As Left
            // The as-left summary grid repeats the as-found layout and its checks, using the
            // as-left maxima. It is cleared first, for the same reason.
            if (dgvCalDataResultAsLeftADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsLeftADT671.Rows.Clear();
            }

            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                // The row indexes follow the as-found grid: row 0 holds the headings, rows 1 to 3
                // the setpoint, deadband and deadband error, and row 4 the cycle error.
                dgvCalDataResultAsLeftADT671.Rows.Add(4);
                dgvCalDataResultAsLeftADT671.Rows[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[1].Value = string.Format(
                "{0}({1})",
                CommonMessage.MESSAGE_P_TOLERANCE,
                calTask.UUTData.InputUnitName);
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[2].Value = string.Format(
                    "{0}({1})",
                    CommonMessage.MESSAGE_P_MAX,
                    calTask.UUTData.InputUnitName);

                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_SETPOINT_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[1].Value = string.Format(
                    "{0}{1}",
                    this._labelPositiveNegative,
                    calTask.StandardReadingError);
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Value = calTask.MaxReadingErrorAsLeft;

                // The same standard reading error applies to both sides; only the measured maximum
                // differs.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_DEADBAND;
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[1].Value = string.Format("({0}-{1})", calTask.UUTData.OutputMinNativeString, calTask.UUTData.OutputMaxNativeString);
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Value = calTask.MaxBackhaulErrorAsLeft;

                double outputMin = 0;
                double outputMax = 0;
                double errorMax = 0;
                // The deadband range check repeats the as-found rule: a parse failure leaves the
                // colour unset, and a value outside the output minimum and maximum turns red.
                if (double.TryParse(calTask.UUTData.OutputMinNativeString, out outputMin)
                    && double.TryParse(calTask.UUTData.OutputMaxNativeString, out outputMax)
                    && double.TryParse(calTask.MaxBackhaulErrorAsLeft, out errorMax))
                {
                    if (errorMax > outputMax || errorMax < outputMin)
                    {
                        dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                    }
                }

                dgvCalDataResultAsLeftADT671.Rows[3].Cells[0].Value = CommonMessage.MESSAGE_P_DEADBAND_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[3].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                dgvCalDataResultAsLeftADT671.Rows[3].Cells[1].Value = "-------";
                dgvCalDataResultAsLeftADT671.Rows[3].Cells[2].Value = calTask.MaxDeadbandErrorAsLeft;

                // As on the as-found side, the deadband error is checked against the standard "0".
                if (!PassOrFail("0", calTask.MaxDeadbandErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[3].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[3].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                // The as-left cycle error row follows the same Repeats greater than 1 rule, so
                // both grids always have the same number of rows.
                if (calTask.Repeats > 1)
                {
                    dgvCalDataResultAsLeftADT671.Rows.Add(1);
                    dgvCalDataResultAsLeftADT671.Rows[4].Cells[0].Value = CommonMessage.MESSAGE_P_CYCLE_ERROR;
                    dgvCalDataResultAsLeftADT671.Rows[4].Cells[0].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                    dgvCalDataResultAsLeftADT671.Rows[4].Cells[1].Value = calTask.StandardCycleError;
                    dgvCalDataResultAsLeftADT671.Rows[4].Cells[2].Value = calTask.MaxCycleErrorAsLeft;

                    if (!PassOrFail(calTask.StandardCycleError, calTask.MaxCycleErrorAsLeft))
                        dgvCalDataResultAsLeftADT671.Rows[4].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                    else
                        dgvCalDataResultAsLeftADT671.Rows[4].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                }
                #region data details uploaded by V761
                // Unlike the as-found branch, this one clears the old columns without changing the
                // grid's column sizing mode.
                if (dgvCalDataAsLeftADT761.Columns.Count > 0)
                {
                    dgvCalDataAsLeftADT761.Columns.Clear();
                }

                DataGridViewTextBoxColumn txtSetPointColumnAsLeft = new DataGridViewTextBoxColumn();
                txtSetPointColumnAsLeft.Name = "txtSetPointColumnAsLeft";
                txtSetPointColumnAsLeft.ReadOnly = true;
                txtSetPointColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; ;
                txtSetPointColumnAsLeft.HeaderText = string.Format(
                    MessageManager.GetMessage("UUT_ITEM_SETPOINT_ONE"),
                    calTask.UUTData.InputUnitName);//表头：设定点
                txtSetPointColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtSetPointColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorAscColumnAsLeft.Name = "txtIndicatorAscColumnAsLeft";
                txtIndicatorAscColumnAsLeft.ReadOnly = true;
                txtIndicatorAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; ;
                // The as-left headers read the switch types from the "switchTypeAsLeft" entry,
                // using index 0 for set and index 1 for reset.
                txtIndicatorAscColumnAsLeft.HeaderText = string.Format(
                    MessageManager.GetMessage("UUT_SET_TWO"),
                    CommonMethod.GetStringDictionaryValue(
                    calTask.ExecuteResult
                    , "switchTypeAsLeft"
                    , 0)
                    , calTask.UUTData.InputUnitName);
                txtIndicatorAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorAscColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorDescColumn = new DataGridViewTextBoxColumn();
                txtIndicatorDescColumn.Name = "txtIndicatorDescColumn";
                txtIndicatorDescColumn.ReadOnly = true;
                txtIndicatorDescColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; ;
                txtIndicatorDescColumn.HeaderText = string.Format(
                    MessageManager.GetMessage("UUT_RESET_TWO"),
                    CommonMethod.GetStringDictionaryValue(
                    calTask.ExecuteResult
                    , "switchTypeAsLeft"
                    , 1)
                    , calTask.UUTData.InputUnitName);
                txtIndicatorDescColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorDescColumn);
                #endregion
            }
            #endregion
            #endregion

            #region CalData detail by ADT761
            // Repeats is passed as the cycle count, so every cycle is listed at once. If a side
            // was not executed, its detail columns stay as the previous refresh built them, but
            // the call below still clears that side's rows.
            SetFenvoLixPressureSwitchData(calTask.Repeats, calTask);
            #endregion

            // The chained assignments turn off both previous-cycle and both next-cycle buttons
            // after every refresh.
            tsbtnLastCycleAsFound.Enabled = tsbtnLastCycleAsLeft.Enabled = false;
            tsbtnNextCycleAsFound.Enabled = tsbtnNextCycleAsLeft.Enabled = false;
        }

        /// <summary>
        /// Sets the FenvoLix pressure switch data.
        /// </summary>
        /// <param name="cycle">The cycle.</param>
        /// <param name="calTask">The calculate task.</param>
        private void SetFenvoLixPressureSwitchData(int cycle, FenvoLixPressureSwitchTaskInfo calTask)
        {
            // Both cycle labels store the requested count in their Tag, as a boxed int, even when
            // only one side was executed.
            this.tslblCycleAsFound.Tag = this.tslblCycleAsLeft.Tag = cycle;

            // Both detail grids lose their rows before the loop, so a side that was not executed
            // ends up empty.
            if (dgvCalDataAsFoundADT761.Rows.Count > 0)
            {
                dgvCalDataAsFoundADT761.Rows.Clear();
            }

            if (dgvCalDataAsLeftADT761.Rows.Count > 0)
            {
                dgvCalDataAsLeftADT761.Rows.Clear();
            }


            // The label text is formatted with calTask.Repeats, not with the cycle argument, so
            // the two differ when a caller passes another count.
            tslblCycleAsFound.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE_ZERO"), calTask.Repeats);
            tslblCycleAsLeft.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE_ZERO"), calTask.Repeats);

            // The loop runs once per cycle; a cycle of 0 or less adds no rows. With a cycle of 3,
            // each executed side gets rows for indexes 0, 1 and 2. Every row shows the same
            // setpoint string, next to the set and reset values stored at that index in
            // ExecuteResult.
            for (int i = 0; i < cycle; i++)
            {
                if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
                {
                    // The three values are added by position, so they must match the order of the
                    // setpoint, set and reset columns that the refresh method created.
                    dgvCalDataAsFoundADT761.Rows.Add(calTask.UUTData.SetPointNativeString,
                   CommonMethod.GetStringDictionaryValue(
                   calTask.ExecuteResult
                    , "setValueAsFound"
                    , i),
                  CommonMethod.GetStringDictionaryValue(
                  calTask.ExecuteResult
                   , "resetValueAsFound"
                   , i));
                }
                // Each side is checked separately inside the same loop, so one side can get rows
                // while the other stays empty.
                if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                {
                    dgvCalDataAsLeftADT761.Rows.Add(calTask.UUTData.SetPointNativeString,
                   CommonMethod.GetStringDictionaryValue(
                   calTask.ExecuteResult
                    , "setValueAsLeft"
                    , i),
                  CommonMethod.GetStringDictionaryValue(
                  calTask.ExecuteResult
                   , "resetValueAsLeft"
                   , i));
                }
            }

            // The chart tabs are removed whenever they are present, and nothing here puts them
            // back, so they stay hidden on later calls too.
            if (tabControl761AsFound.Contains(tabPageChart761AsFound))
            {
                this.tabControl761AsFound.TabPages.Remove(tabPageChart761AsFound);
            }
            if (tabControl761AsLeft.Contains(tabPageChart761AsLeft))
            {
                this.tabControl761AsLeft.TabPages.Remove(tabPageChart761AsLeft);
            }

        }

        #endregion
    }
}
