using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telveria.FW.Common;
using Telveria.FW.Machine.Base;
using Telveria.FW.Controller;
using Telveria.FW.ApplicationData;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        #region DigitalPressureGauge

        /// <summary>
        /// Fills the whole upload view for one gauge task. It builds the general-info text for both
        /// phases, the three-row summary tables, and the per-point grid columns, then shows cycle 1
        /// and sets the cycle paging buttons.
        /// </summary>
        public void RefreshFenvoLixDigitalPressureGaugeData(FenvoLixDigitalPressureGaugeTaskInfo calTask)
        {
            #region Set generalInfo
            StringBuilder generalInfoBuilderAsFound = new StringBuilder();

            generalInfoBuilderAsFound.AppendLine(
                string.Format(
                MessageManager.GetMessage("UUT_ITEM_P_FORM"),
                Telveria.FW.Common.CommonMessageManager.GetMessage(calTask.UUTData.PType.ToString()))
                );

            generalInfoBuilderAsFound.AppendLine(
                string.Format(
                MessageManager.GetMessage("UUT_ITEM_PRESSURE_RANGE"),
                calTask.UUTData.InputMinNativeString,
                calTask.UUTData.InputMaxNativeString,
                calTask.UUTData.InputUnitName));

            // FSPercent is compared as text. "100" shows the tolerance with the FS percent. "0"
            // shows the reading error instead. Any other value shows both the tolerance and the
            // reading error.
            if (calTask.UUTData.FSPercent == "100")
                generalInfoBuilderAsFound.AppendLine(
                    string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_FOUR"),
                    _labelPositiveNegative,
                    calTask.UUTData.ToleranceNativeValue,
                    calTask.UUTData.FSPercent));
            else if (calTask.UUTData.FSPercent == "0")
                generalInfoBuilderAsFound.AppendLine(
                    string.Format(MessageManager.GetMessage("UUT_ACCURACY_THREE"),
                    _labelPositiveNegative,
                    calTask.UUTData.ReadErrorValue,
                    calTask.UUTData.FSPercent));
            else
                generalInfoBuilderAsFound.AppendLine(
                    string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_FIVE"),
                    _labelPositiveNegative,
                    calTask.UUTData.ToleranceNativeValue,
                    calTask.UUTData.FSPercent,
                    calTask.UUTData.ReadErrorValue));

            generalInfoBuilderAsFound.Append(
                string.Format(
                MessageManager.GetMessage("UUT_ITEM_RESOLUTION_TWO"),
                calTask.UUTData.ResolutionNativeString,
                calTask.UUTData.InputUnitName));

            // The device text is the same for both phases. The temperature, humidity and date
            // lines are added only when that phase is Completed, so an unfinished phase shows the
            // device details alone.
            StringBuilder tempStrAsFound = new StringBuilder();
            tempStrAsFound.AppendLine(generalInfoBuilderAsFound.ToString());
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                tempStrAsFound.AppendLine(
                    string.Format(
                    MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                    calTask.TemperatureValueAsFound,
                    calTask.TemperatureUnitTag));

                tempStrAsFound.AppendLine(
                string.Format(
                    MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                    calTask.HumidityAsFound,
                    calTask.HumidityUnitTag));

                // The date is always written in yyyy-MM-dd form, whatever the culture.
                tempStrAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"),
                    calTask.CalDateAsFound.ToString("yyyy-MM-dd")));
            }

            lblCalDataGeneralInfoAsFoundADT671.Text = tempStrAsFound.ToString();

            // The As Left text is built separately but with the same content as As Found.
            StringBuilder generalInfoBuilderAsLeft = new StringBuilder();

            generalInfoBuilderAsLeft.AppendLine(
                string.Format(
                MessageManager.GetMessage("UUT_ITEM_P_FORM"),
                Telveria.FW.Common.CommonMessageManager.GetMessage(calTask.UUTData.PType.ToString()))
                );

            generalInfoBuilderAsLeft.AppendLine(
                string.Format(
                MessageManager.GetMessage("UUT_ITEM_PRESSURE_RANGE"),
                calTask.UUTData.InputMinNativeString,
                calTask.UUTData.InputMaxNativeString,
                calTask.UUTData.InputUnitName));

            if (calTask.UUTData.FSPercent == "100")
                generalInfoBuilderAsLeft.AppendLine(
                    string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_FOUR"),
                    _labelPositiveNegative,
                    calTask.UUTData.ToleranceNativeValue,
                    calTask.UUTData.FSPercent));
            else if (calTask.UUTData.FSPercent == "0")
                generalInfoBuilderAsLeft.AppendLine(
                    string.Format(MessageManager.GetMessage("UUT_ACCURACY_THREE"),
                    _labelPositiveNegative,
                    calTask.UUTData.ReadErrorValue,
                    calTask.UUTData.FSPercent));
            else
                generalInfoBuilderAsLeft.AppendLine(
                    string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_FIVE"),
                    _labelPositiveNegative,
                    calTask.UUTData.ToleranceNativeValue,
                    calTask.UUTData.FSPercent,
                    calTask.UUTData.ReadErrorValue));

            generalInfoBuilderAsLeft.Append(
                string.Format(
                MessageManager.GetMessage("UUT_ITEM_RESOLUTION_TWO"),
                calTask.UUTData.ResolutionNativeString,
                calTask.UUTData.InputUnitName));

            StringBuilder tempStrAsLeft = new StringBuilder();
            tempStrAsLeft.AppendLine(generalInfoBuilderAsLeft.ToString());
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                tempStrAsLeft.AppendLine(
                    string.Format(
                    MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                    calTask.TemperatureValueAsLeft,
                    calTask.TemperatureUnitTag));

                tempStrAsLeft.AppendLine(
                string.Format(
                    MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                    calTask.HumidityAsLeft,
                    calTask.HumidityUnitTag));

                tempStrAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"),
                    calTask.CalDateAsLeft.ToString("yyyy-MM-dd")));
            }

            lblCalDataGeneralInfoAsLeftADT671.Text = tempStrAsLeft.ToString();
            #endregion

            #region Set As Found/As Left Indicator Error / Hysteresis Error
            // The summary rows are cleared before the state check, so an unfinished phase ends up
            // with an empty table rather than the previous task's rows.
            if (dgvCalDataResultAsFoundADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsFoundADT671.Rows.Clear();
            }
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                // Three fixed rows: row 0 is the header (tolerance / max), row 1 is the indicator
                // error, and row 2 is the hysteresis error. Column 1 holds the allowed value and
                // column 2 the measured maximum.
                dgvCalDataResultAsFoundADT671.Rows.Add(3);

                dgvCalDataResultAsFoundADT671.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[1].Value = CommonMessage.MESSAGE_P_TOLERANCE;
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[2].Value = CommonMessage.MESSAGE_P_MAX;

                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR;
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                // The indicator tolerance always gets the ± label and "%". The maxima leave out
                // "%" when the value is the "-----" placeholder.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[1].Value = string.Format("{0}{1}%", _labelPositiveNegative, calTask.StandardReadingErrorAsFound);
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Value = string.Format("{0}{1}", calTask.MaxReadingErrorAsFound, calTask.MaxReadingErrorAsFound.Equals("-----") ? string.Empty : "%");

                // The maximum is shown red when PassOrFail rejects it against the tolerance, and
                // black otherwise. Black is set explicitly so that red from an earlier task does
                // not carry over.
                if (!PassOrFail(calTask.StandardReadingErrorAsFound, calTask.MaxReadingErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR;
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[1].Value = string.Format("{0}{1}", calTask.StandardHysteresisErrorAsFound, calTask.StandardHysteresisErrorAsFound.Equals("-----") ? string.Empty : "%");
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Value = string.Format("{0}{1}", calTask.MaxBackhaulErrorAsFound, calTask.MaxBackhaulErrorAsFound.Equals("-----") ? string.Empty : "%");

                if (!PassOrFail(calTask.StandardHysteresisErrorAsFound, calTask.MaxBackhaulErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                #region dgvCalDataAsFoundADT761
                // The per-point columns are rebuilt on every refresh because the unit name in the
                // headers may differ between tasks. They are only built when the phase is
                // Completed, which matches the row filling in SetFenvoLixDigitalPressureGaugeData.
                if (dgvCalDataAsFoundADT761.Columns.Count > 0)
                {
                    dgvCalDataAsFoundADT761.Columns.Clear();
                }
                // The columns are added in a fixed order: number, ascending standard, descending
                // standard, ascending reading, descending reading, indicator error, hysteresis
                // error. The colour code addresses the last two as cells 5 and 6.
                DataGridViewTextBoxColumn txtNumberColumnAsFound = new DataGridViewTextBoxColumn();
                txtNumberColumnAsFound.Name = "txtNumberColumnAsFound";
                txtNumberColumnAsFound.ReadOnly = true;
                txtNumberColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                // Sorting is turned off so that row i stays point i, which the per-row colouring
                // relies on.
                txtNumberColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtNumberColumnAsFound);

                DataGridViewTextBoxColumn txtStandardAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtStandardAscColumnAsFound.Name = "txtStandardAscColumnAsFound";
                txtStandardAscColumnAsFound.ReadOnly = true;
                txtStandardAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtStandardAscColumnAsFound);

                DataGridViewTextBoxColumn txtStandardDesColumnAsFound = new DataGridViewTextBoxColumn();
                txtStandardDesColumnAsFound.Name = "txtStandardDesColumnAsFound";
                txtStandardDesColumnAsFound.ReadOnly = true;
                txtStandardDesColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardDesColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardDesColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtStandardDesColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorAscColumnAsFound.Name = "txtIndicatorAscColumnAsFound";
                txtIndicatorAscColumnAsFound.ReadOnly = true;
                txtIndicatorAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_INDICATOR"), calTask.UUTData.InputUnitName);
                txtIndicatorAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorAscColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorDescColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorDescColumnAsFound.Name = "txtIndicatorDescColumnAsFound";
                txtIndicatorDescColumnAsFound.ReadOnly = true;
                txtIndicatorDescColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorDescColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_INDICATOR"), calTask.UUTData.InputUnitName);
                txtIndicatorDescColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorDescColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorColumnAsFound.Name = "txtIndicatorColumnAsFound";
                txtIndicatorColumnAsFound.ReadOnly = true;
                txtIndicatorColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_INDICATOR");
                txtIndicatorColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorColumnAsFound);

                DataGridViewTextBoxColumn txtHysteresisColumnAsFound = new DataGridViewTextBoxColumn();
                txtHysteresisColumnAsFound.Name = "txtHysteresisColumnAsFound";
                txtHysteresisColumnAsFound.ReadOnly = true;
                txtHysteresisColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtHysteresisColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_HYSTERESIS");
                txtHysteresisColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtHysteresisColumnAsFound);
                #endregion
            }
            #endregion

            #region dgvCalDataResultAsLeftADT761
            // The same steps as for As Found are applied to the As Left tables.
            if (dgvCalDataResultAsLeftADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsLeftADT671.Rows.Clear();
            }
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                dgvCalDataResultAsLeftADT671.Rows.Add(3);

                dgvCalDataResultAsLeftADT671.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[1].Value = CommonMessage.MESSAGE_P_TOLERANCE;
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[2].Value = CommonMessage.MESSAGE_P_MAX;

                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[1].Value = string.Format("{0}{1}%", _labelPositiveNegative, calTask.StandardReadingErrorAsLeft);
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Value = string.Format("{0}{1}", calTask.MaxReadingErrorAsLeft, calTask.MaxReadingErrorAsLeft.Equals("-----") ? string.Empty : "%");

                if (!PassOrFail(calTask.StandardReadingErrorAsLeft, calTask.MaxReadingErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[1].Value = string.Format("{0}{1}", calTask.StandardHysteresisErrorAsLeft, calTask.StandardHysteresisErrorAsLeft.Equals("-----") ? string.Empty : "%");
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Value = string.Format("{0}{1}", calTask.MaxBackhaulErrorAsLeft, calTask.MaxBackhaulErrorAsLeft.Equals("-----") ? string.Empty : "%");

                if (!PassOrFail(calTask.StandardHysteresisErrorAsLeft, calTask.MaxBackhaulErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                #region dgvCalDataAsLeftADT761
                if (dgvCalDataAsLeftADT761.Columns.Count > 0)
                {
                    dgvCalDataAsLeftADT761.Columns.Clear();
                }
                DataGridViewTextBoxColumn txtNumberColumnAsLeft = new DataGridViewTextBoxColumn();
                txtNumberColumnAsLeft.Name = "txtNumberColumnAsLeft";
                txtNumberColumnAsLeft.ReadOnly = true;
                txtNumberColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumnAsLeft.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                txtNumberColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtNumberColumnAsLeft);

                DataGridViewTextBoxColumn txtStandardAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtStandardAscColumnAsLeft.Name = "txtStandardAscColumnAsLeft";
                txtStandardAscColumnAsLeft.ReadOnly = true;
                txtStandardAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtStandardAscColumnAsLeft);

                DataGridViewTextBoxColumn txtStandardDesColumnAsLeft = new DataGridViewTextBoxColumn();
                txtStandardDesColumnAsLeft.Name = "txtStandardDesColumnAsLeft";
                txtStandardDesColumnAsLeft.ReadOnly = true;
                txtStandardDesColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardDesColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardDesColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtStandardDesColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorAscColumnAsLeft.Name = "txtIndicatorAscColumnAsLeft";
                txtIndicatorAscColumnAsLeft.ReadOnly = true;
                txtIndicatorAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_INDICATOR"), calTask.UUTData.InputUnitName);
                txtIndicatorAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorAscColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorDescColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorDescColumnAsLeft.Name = "txtIndicatorDescColumnAsLeft";
                txtIndicatorDescColumnAsLeft.ReadOnly = true;
                txtIndicatorDescColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorDescColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_INDICATOR"), calTask.UUTData.InputUnitName);
                txtIndicatorDescColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorDescColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorColumnAsLeft.Name = "txtIndicatorColumnAsLeft";
                txtIndicatorColumnAsLeft.ReadOnly = true;
                txtIndicatorColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorColumnAsLeft.HeaderText = MessageManager.GetMessage("UUT_ITEM_INDICATOR");
                txtIndicatorColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorColumnAsLeft);

                DataGridViewTextBoxColumn txtHysteresisColumnAsLeft = new DataGridViewTextBoxColumn();
                txtHysteresisColumnAsLeft.Name = "txtHysteresisColumnAsLeft";
                txtHysteresisColumnAsLeft.ReadOnly = true;
                txtHysteresisColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtHysteresisColumnAsLeft.HeaderText = MessageManager.GetMessage("UUT_ITEM_HYSTERESIS");
                txtHysteresisColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtHysteresisColumnAsLeft);
                #endregion
            }
            #endregion

            #region Set As Found/As Left Cycle
            // The view always opens on cycle 1. With a single repeat, all paging buttons are
            // disabled. Otherwise only "previous" is disabled at the first cycle and "next" is
            // enabled for both phases.
            SetFenvoLixDigitalPressureGaugeData(1, calTask);
            if (calTask.Repeats == 1)
            {
                this.tsbtnLastCycleAsFound.Enabled = this.tsbtnNextCycleAsFound.Enabled = this.tsbtnLastCycleAsLeft.Enabled = this.tsbtnNextCycleAsLeft.Enabled = false;
            }
            else
            {
                this.tsbtnLastCycleAsFound.Enabled = this.tsbtnLastCycleAsLeft.Enabled = false;
                this.tsbtnNextCycleAsFound.Enabled = this.tsbtnNextCycleAsLeft.Enabled = true;
            }
            #endregion
        }

        /// <summary>
        /// Shows one cycle's per-point readings in both the As Found and As Left grids, records the
        /// cycle in both labels' Tag, and redraws both charts. It only adds rows, so the grid
        /// columns must already exist: RefreshFenvoLixDigitalPressureGaugeData builds them for each
        /// phase that is Completed.
        /// </summary>
        private void SetFenvoLixDigitalPressureGaugeData(int cycle, FenvoLixDigitalPressureGaugeTaskInfo calTask)
        {
            // Both Tags hold the same cycle, so the two phases always page together. The Tag is
            // the only record of which cycle is shown.
            this.tslblCycleAsFound.Tag = this.tslblCycleAsLeft.Tag = cycle;

            if (dgvCalDataAsFoundADT761.Rows.Count > 0)
            {
                dgvCalDataAsFoundADT761.Rows.Clear();
            }
            if (dgvCalDataAsLeftADT761.Rows.Count > 0)
            {
                dgvCalDataAsLeftADT761.Rows.Clear();
            }

            this.tslblCycleAsFound.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            this.tslblCycleAsLeft.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);

            // One row per calibration point, numbered from 1 (i + 1 in column 0). For cycle 2,
            // point index 0 reads keys such as "upStandardAsFound2" and "indicatorErrorAsFound2"
            // at position 0.
            for (int i = 0; i < calTask.CalPoints; i++)
            {
                if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
                {
                    // The error strings are kept apart from the row so the same text is used for
                    // the cell and for the pass/fail check. A value of "-----" is shown without a
                    // "%" suffix.
                    string indicatorError = CommonMethod.GetStringDictionaryValue(calTask.ReadingErrorDict, string.Format("indicatorErrorAsFound{0}", cycle), i);
                    string hysteresisError = CommonMethod.GetStringDictionaryValue(calTask.BackhaulErrorDict, string.Format("hysteresisErrorAsFound{0}", cycle), i);
                    dgvCalDataAsFoundADT761.Rows.Add(
                        i + 1,
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upReadingAsFound{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downReadingAsFound{0}", cycle), i),
                        string.Format("{0}{1}", indicatorError, indicatorError.Equals("-----") ? string.Empty : "%"),
                        string.Format("{0}{1}", hysteresisError, hysteresisError.Equals("-----") ? string.Empty : "%"));

                    // Column 5 holds the indicator error and column 6 the hysteresis error. These
                    // indexes depend on the column order built in
                    // RefreshFenvoLixDigitalPressureGaugeData, so reordering those columns breaks
                    // the colouring.
                    if (!PassOrFail(calTask.StandardReadingErrorAsFound, indicatorError))
                        dgvCalDataAsFoundADT761.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Red;
                    else
                        dgvCalDataAsFoundADT761.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Black;


                    if (!PassOrFail(calTask.StandardHysteresisErrorAsFound, hysteresisError))
                        dgvCalDataAsFoundADT761.Rows[i].Cells[6].Style.ForeColor = System.Drawing.Color.Red;
                    else
                        dgvCalDataAsFoundADT761.Rows[i].Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                }

                // As Left is filled independently of As Found, so a task that has completed only
                // one phase still shows that phase's points.
                if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                {
                    string indicatorError = CommonMethod.GetStringDictionaryValue(calTask.ReadingErrorDict, string.Format("indicatorErrorAsLeft{0}", cycle), i);
                    string hysteresisError = CommonMethod.GetStringDictionaryValue(calTask.BackhaulErrorDict, string.Format("hysteresisErrorAsLeft{0}", cycle), i);

                    dgvCalDataAsLeftADT761.Rows.Add(
                        i + 1,
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upReadingAsLeft{0}", cycle), i),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downReadingAsLeft{0}", cycle), i),
                        string.Format("{0}{1}", indicatorError, indicatorError.Equals("-----") ? string.Empty : "%"),
                        string.Format("{0}{1}", hysteresisError, hysteresisError.Equals("-----") ? string.Empty : "%"));
                    if (!PassOrFail(calTask.StandardReadingErrorAsLeft, indicatorError))
                        dgvCalDataAsLeftADT761.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Red;
                    else
                        dgvCalDataAsLeftADT761.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Black;

                    if (!PassOrFail(calTask.StandardHysteresisErrorAsLeft, hysteresisError))
                        dgvCalDataAsLeftADT761.Rows[i].Cells[6].Style.ForeColor = System.Drawing.Color.Red;
                    else
                        dgvCalDataAsLeftADT761.Rows[i].Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                }
            }

            // The chart tab page is re-added only when it is absent. This keeps repeated calls
            // from adding it twice.
            if (!this.tabControl761AsFound.Contains(this.tabPageChart761AsFound))
            {
                this.tabControl761AsFound.TabPages.Add(this.tabPageChart761AsFound);
            }

            if (!this.tabControl761AsLeft.Contains(this.tabPageChart761AsLeft))
            {
                this.tabControl761AsLeft.TabPages.Add(this.tabPageChart761AsLeft);
            }

            // Both charts are redrawn for the same cycle, even for a phase that is not Completed.
#if WPF
            UpdateChartDigital(cycle, calTask, this.chartView761AsFound, "AsFound");
            UpdateChartDigital(cycle, calTask, this.chartView761AsLeft, "AsLeft");
#endif
        }
        #endregion
    }
}
