/*
 * Fills the calibration data page for a dial pressure gauge task. It builds one description of the
 * unit under test, then handles the as-found and as-left phases one after the other. For each
 * phase it sets a general-information label, a small results grid and the column layout of a
 * detail grid. The environment lines, result rows and detail columns appear only when that phase's
 * state is Executed, while both results grids are emptied on every call. The task's Tapped setting
 * decides whether a fourth result row and two extra detail columns exist, and afterwards
 * SetFenvoLixDialPressureGaugeData is called and the cycle buttons are reset from Repeats.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Telveria.FW.Common;
using Telveria.FW.Controller;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.WindowsUI.Task;
using System.ComponentModel;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        /// <summary>
        /// 刷新 FenvoLix表压传感器 数据
        /// </summary>
        public void RefreshFenvoLixDialPressureGaugeData(FenvoLixDialPressureGaugeTaskInfo calTask)
        {
            #region FenvoLixBase

            // Built once and copied into both the as-found and the as-left label, so the unit
            // description reads the same in both phases; each line is a MessageManager template
            // filled through string.Format.
            StringBuilder sbUutData = new StringBuilder();
            // The PType enum value is turned into its name and used as a key for
            // CommonMessageManager, so the type shown is the message stored under that name rather
            // than the raw enum text.
            sbUutData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_P_FORM"), CommonMessageManager.GetMessage(calTask.UUTData.PType.ToString())));//类型
            // The range line passes the native min and max strings and the input unit name as
            // three separate arguments, in that order, to the range template.
            sbUutData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_PRESSURE_RANGE"), calTask.UUTData.InputMinNativeString, calTask.UUTData.InputMaxNativeString, calTask.UUTData.InputUnitName));
            // _labelPositiveNegative is passed ahead of ToleranceNativeValue so the tolerance
            // template can place that sign label before the number.
            sbUutData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO_TWO"),_labelPositiveNegative, calTask.UUTData.ToleranceNativeValue));//公差
            sbUutData.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_DIVISION"), calTask.UUTData.ResolutionNativeString, calTask.UUTData.InputUnitName));//刻度
            // Append is used instead of AppendLine, so the text ends without a line break here;
            // the AppendLine that copies it into each phase builder adds exactly one. Tapped equal
            // to Disable shows the disable message, and any other value shows the enable message.
            sbUutData.Append(string.Format(MessageManager.GetMessage("UUT_TAPPING"), calTask.Tapped == Tapping.Disable ? MessageManager.GetMessage("UUT_DISABLE") : MessageManager.GetMessage("UUT_ENABLE")));
            #endregion FenvoLixBase

            //Infomation -- as found
            #region Infomation

            StringBuilder sbGeneralInfoAsFound = new StringBuilder();
            // The shared description comes first, so the environment lines below always follow the
            // tapping line.
            sbGeneralInfoAsFound.AppendLine(sbUutData.ToString());
            // Temperature, humidity and date are added only once the as-found run has executed;
            // otherwise the label shows just the unit description.
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                // Temperature and humidity use the task's TemperatureUnitTag and HumidityUnitTag,
                // which both phases share, with phase-specific values.
                sbGeneralInfoAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"), calTask.TemperatureValueAsFound, calTask.TemperatureUnitTag));
                sbGeneralInfoAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"), calTask.HumidityAsFound, calTask.HumidityUnitTag));
                // The date uses the custom yyyy-MM-dd pattern, giving a four-digit year and
                // two-digit month and day whatever the culture's short date pattern is.
                sbGeneralInfoAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"), calTask.CalDateAsFound.ToString("yyyy-MM-dd")));
            }
            // Assigned on every call, so when the as-found phase is not executed any earlier
            // environment lines are replaced by the description alone.
            lblCalDataGeneralInfoAsFoundADT671.Text = sbGeneralInfoAsFound.ToString();
            #endregion

            //as left
            #region Infomation

            StringBuilder sbGeneralInfoAsLeft = new StringBuilder();
            // The as-left label follows the same rules as the as-found one, using the AsLeft
            // temperature, humidity and date.
            sbGeneralInfoAsLeft.AppendLine(sbUutData.ToString());
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                sbGeneralInfoAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"), calTask.TemperatureValueAsLeft, calTask.TemperatureUnitTag));
                sbGeneralInfoAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"), calTask.HumidityAsLeft, calTask.HumidityUnitTag));
                sbGeneralInfoAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"), calTask.CalDateAsLeft.ToString("yyyy-MM-dd")));
            }
            // Like the as-found label, this is overwritten on each call, so stale as-left data
            // never survives a refresh.
            lblCalDataGeneralInfoAsLeftADT671.Text = sbGeneralInfoAsLeft.ToString();
            #endregion

            #region DataGridView-Results-ReadingError

            // Rows are cleared on every call, before the executed check, so an unexecuted phase
            // leaves its results grid empty rather than showing a previous task's numbers.
            if (dgvCalDataResultAsFoundADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsFoundADT671.Rows.Clear();
            }
            
            // Result rows and detail columns for as-found are created only in this branch; nothing
            // below it runs for an unexecuted phase.
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                // The row count must match the indices written below: rows 0 to 2 are always
                // filled and row 3 only with tapping enabled, so writing Rows[3] after adding only
                // 3 rows would throw ArgumentOutOfRangeException.
                if (calTask.Tapped == Tapping.Enable)
                    dgvCalDataResultAsFoundADT671.Rows.Add(4);
                else
                    dgvCalDataResultAsFoundADT671.Rows.Add(3);

                #region Set Result
                // Set Value                
                dgvCalDataResultAsFoundADT671.Rows[0].DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                // Row 0 works as a caption row: the whole row gets the ControlLight background,
                // its first cell is blank, and the other two name the tolerance and maximum
                // columns.
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[1].Value = CommonMessage.MESSAGE_P_TOLERANCE;
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[2].Value = CommonMessage.MESSAGE_P_MAX;
                
                // In rows 1 and later only the first cell gets the ControlLight background, which
                // sets the caption column apart from the value cells.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR;
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                // The indicator tolerance is the sign label, the standard value and a percent
                // sign; for example a StandardReadingError of 1.6 shows as the label followed by
                // 1.6%.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[1].Value = _labelPositiveNegative + calTask.StandardReadingError + "%";
                // The literal "-----" is shown as it stands, and any other maximum gets a percent
                // sign appended, so 0.8 becomes 0.8%.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Value = calTask.MaxReadingErrorAsFound + (calTask.MaxReadingErrorAsFound.Equals("-----") ? string.Empty : "%");

                // PassOrFail is given the standard and the as-found maximum. A false result paints
                // the maximum red and a true one black, and both colours are set explicitly, so
                // the cell always follows the current result.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = Color.Black;

                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR;
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                // Unlike the indicator row, the hysteresis tolerance has no sign prefix, only the
                // percent sign.
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[1].Value = calTask.StandardBackhaulError + "%";
                // The same "-----" rule as the indicator row decides whether the percent sign is
                // appended to the hysteresis maximum.
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Value = calTask.MaxBackhaulErrorAsFound + (calTask.MaxBackhaulErrorAsFound.Equals("-----") ? string.Empty : "%");

                if (!PassOrFail(calTask.StandardBackhaulError, calTask.MaxBackhaulErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = Color.Black;

                // This check matches the one that chose four rows, so row 3 is filled only when it
                // was actually added.
                if (calTask.Tapped == Tapping.Enable)
                {
                    // The tapping caption is a CommonMessage template filled with the
                    // TAPPING_SIGNAL project resource string.
                    dgvCalDataResultAsFoundADT671.Rows[3].Cells[0].Value = string.Format(CommonMessage.MESSAGE_P_TAPPING, GetProjectResourcesString("TAPPING_SIGNAL"));
                    dgvCalDataResultAsFoundADT671.Rows[3].Cells[0].Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                    // Tapping standard and maximum are shown as given, with no percent sign and no
                    // "-----" check.
                    dgvCalDataResultAsFoundADT671.Rows[3].Cells[1].Value = calTask.StandardTapping;
                    dgvCalDataResultAsFoundADT671.Rows[3].Cells[2].Value = calTask.MaxTappingAsFound;

                    if (!PassOrFail(calTask.StandardTapping, calTask.MaxTappingAsFound))
                        dgvCalDataResultAsFoundADT671.Rows[3].Cells[2].Style.ForeColor = Color.Red;
                    else
                        dgvCalDataResultAsFoundADT671.Rows[3].Cells[2].Style.ForeColor = Color.Black;
                }
                #endregion

                // Set Grid Detail ColumnsAsFound
                #region Set Grid Detail ColumnsAsFound
                if (dgvCalDataAsFoundADT761.Columns.Count > 0)
                {
                    // Columns are removed and rebuilt only inside the executed branch; when the
                    // as-found phase is not executed, the columns from an earlier call stay in
                    // place.
                    dgvCalDataAsFoundADT761.Columns.Clear();
                }

                // Every column follows one pattern: a fixed Name, read-only, sized to all cells, a
                // localized header and sorting turned off, so users cannot reorder rows by
                // clicking a header.
                DataGridViewTextBoxColumn txtNumberColumnAsFound = new DataGridViewTextBoxColumn();
                txtNumberColumnAsFound.Name = "txtNumberColumnAsFound";
                txtNumberColumnAsFound.ReadOnly = true;
                txtNumberColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                txtNumberColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtNumberColumnAsFound);


                DataGridViewTextBoxColumn txtStandardAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtStandardAscColumnAsFound.Name = "txtStandardAscColumnAsFound";
                txtStandardAscColumnAsFound.ReadOnly = true;
                txtStandardAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // The standard, tapped and tapping headers insert the input unit name into their
                // templates, while the number, indicator and hysteresis headers take no unit.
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

                DataGridViewTextBoxColumn txtTappedAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtTappedAscColumnAsFound.Name = "txtTappedAscColumnAsFound";
                txtTappedAscColumnAsFound.ReadOnly = true;
                txtTappedAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtTappedAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_TAPPED"), calTask.UUTData.InputUnitName);
                txtTappedAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtTappedAscColumnAsFound);

                DataGridViewTextBoxColumn txtTappedDescColumnAsFound = new DataGridViewTextBoxColumn();
                txtTappedDescColumnAsFound.Name = "txtTappedDescColumnAsFound";
                txtTappedDescColumnAsFound.ReadOnly = true;
                txtTappedDescColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtTappedDescColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_TAPPED"), calTask.UUTData.InputUnitName);
                txtTappedDescColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtTappedDescColumnAsFound);

                // The order is number, StandardAsc, StandardDes, TappedAsc, TappedDesc, then the
                // two tapping columns if enabled, then indicator and hysteresis. That gives 7
                // columns without tapping and 9 with, so indicator sits at index 5 or 7.
                if (calTask.Tapped == Tapping.Enable)
                {
                    DataGridViewTextBoxColumn txtTappingAscColumnAsFound = new DataGridViewTextBoxColumn();
                    txtTappingAscColumnAsFound.Name = "txtTappingAscColumnAsFound";
                    txtTappingAscColumnAsFound.ReadOnly = true;
                    txtTappingAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    txtTappingAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_TAPPING"), calTask.UUTData.InputUnitName);
                    txtTappingAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvCalDataAsFoundADT761.Columns.Add(txtTappingAscColumnAsFound);

                    DataGridViewTextBoxColumn txtTappingDescColumnAsFound = new DataGridViewTextBoxColumn();
                    txtTappingDescColumnAsFound.Name = "txtTappingDescColumnAsFound";
                    txtTappingDescColumnAsFound.ReadOnly = true;
                    txtTappingDescColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    txtTappingDescColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_TAPPING"), calTask.UUTData.InputUnitName);
                    txtTappingDescColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvCalDataAsFoundADT761.Columns.Add(txtTappingDescColumnAsFound);
                }

                // Indicator and hysteresis come last in both layouts, after the optional tapping
                // pair, so their positions shift by two with the Tapped setting.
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
                #endregion Grid Detail ColumnsAsFound

            }

            // The as-left results grid is emptied on every call, independent of whether the
            // as-left phase ran.
            if (dgvCalDataResultAsLeftADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsLeftADT671.Rows.Clear();
            }

            // The as-left block repeats the as-found layout with the AsLeft maxima, so a change to
            // one block's rows or columns must be copied to the other to keep the two grids alike.
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                // The same three-or-four row rule applies here, decided by the task-wide Tapped
                // value rather than any phase-specific setting.
                if (calTask.Tapped == Tapping.Enable)
                    dgvCalDataResultAsLeftADT671.Rows.Add(4);
                else
                    dgvCalDataResultAsLeftADT671.Rows.Add(3);

                #region Set Result
                // Set Value                
                dgvCalDataResultAsLeftADT671.Rows[0].DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[1].Value = CommonMessage.MESSAGE_P_TOLERANCE;
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[2].Value = CommonMessage.MESSAGE_P_MAX;

                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                // The tolerance column holds the same standards as in the as-found grid; only the
                // maximum column differs between phases.
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[1].Value = _labelPositiveNegative + calTask.StandardReadingError + "%";
                // As in the as-found grid, "-----" is shown without a percent sign and any other
                // value gets one.
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Value = calTask.MaxReadingErrorAsLeft + (calTask.MaxReadingErrorAsLeft.Equals("-----") ? string.Empty : "%");

                // The colour is driven by the as-left maximum against the same standard used for
                // as-found.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = Color.Black;

                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                // The hysteresis tolerance again carries only the percent sign, without the sign
                // label.
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[1].Value = calTask.StandardBackhaulError + "%";
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Value = calTask.MaxBackhaulErrorAsLeft + (calTask.MaxBackhaulErrorAsLeft.Equals("-----") ? string.Empty : "%");

                if (!PassOrFail(calTask.StandardBackhaulError, calTask.MaxBackhaulErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = Color.Black;

                // The tapping row is written only when the fourth row was added above.
                if (calTask.Tapped == Tapping.Enable)
                {
                    dgvCalDataResultAsLeftADT671.Rows[3].Cells[0].Value = string.Format(CommonMessage.MESSAGE_P_TAPPING, GetProjectResourcesString("TAPPING_SIGNAL"));
                    dgvCalDataResultAsLeftADT671.Rows[3].Cells[0].Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                    // The tapping values are shown without a percent sign, the same as in the
                    // as-found grid.
                    dgvCalDataResultAsLeftADT671.Rows[3].Cells[1].Value = calTask.StandardTapping;
                    dgvCalDataResultAsLeftADT671.Rows[3].Cells[2].Value = calTask.MaxTappingAsLeft;

                    if (!PassOrFail(calTask.StandardTapping, calTask.MaxTappingAsLeft))
                        dgvCalDataResultAsLeftADT671.Rows[3].Cells[2].Style.ForeColor = Color.Red;
                    else
                        dgvCalDataResultAsLeftADT671.Rows[3].Cells[2].Style.ForeColor = Color.Black;
                }
                #endregion

                // Set Grid Detail ColumnsAsLeft
                #region Set Grid Detail ColumnsAsLeft
                if (dgvCalDataAsLeftADT761.Columns.Count > 0)
                {
                    // As with as-found, the as-left columns are cleared only when the as-left
                    // phase executed.
                    dgvCalDataAsLeftADT761.Columns.Clear();
                }

                // Names end in AsLeft but otherwise match the as-found columns one for one.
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

                DataGridViewTextBoxColumn txtTappedAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtTappedAscColumnAsLeft.Name = "txtTappedAscColumnAsLeft";
                txtTappedAscColumnAsLeft.ReadOnly = true;
                txtTappedAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtTappedAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_TAPPED"), calTask.UUTData.InputUnitName);
                txtTappedAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtTappedAscColumnAsLeft);

                DataGridViewTextBoxColumn txtTappedDescColumnAsLeft = new DataGridViewTextBoxColumn();
                txtTappedDescColumnAsLeft.Name = "txtTappedDescColumnAsLeft";
                txtTappedDescColumnAsLeft.ReadOnly = true;
                txtTappedDescColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtTappedDescColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_TAPPED"), calTask.UUTData.InputUnitName);
                txtTappedDescColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtTappedDescColumnAsLeft);

                // The tapping pair is inserted between TappedDesc and indicator, giving the same 7
                // or 9 column layout as the as-found grid.
                if (calTask.Tapped == Tapping.Enable)
                {
                    DataGridViewTextBoxColumn txtTappingAscColumnAsLeft = new DataGridViewTextBoxColumn();
                    txtTappingAscColumnAsLeft.Name = "txtTappingAscColumnAsLeft";
                    txtTappingAscColumnAsLeft.ReadOnly = true;
                    txtTappingAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    txtTappingAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_TAPPING"), calTask.UUTData.InputUnitName);
                    txtTappingAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvCalDataAsLeftADT761.Columns.Add(txtTappingAscColumnAsLeft);

                    DataGridViewTextBoxColumn txtTappingDescColumnAsLeft = new DataGridViewTextBoxColumn();
                    txtTappingDescColumnAsLeft.Name = "txtTappingDescColumnAsLeft";
                    txtTappingDescColumnAsLeft.ReadOnly = true;
                    txtTappingDescColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    txtTappingDescColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_TAPPING"), calTask.UUTData.InputUnitName);
                    txtTappingDescColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvCalDataAsLeftADT761.Columns.Add(txtTappingDescColumnAsLeft);
                }

                // Indicator and hysteresis again close the layout.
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
                #endregion Grid Detail ColumnsAsLeft 
            }
            #endregion
            // Called only after both detail grids have their columns, with 1 as the first argument
            // and the whole task; the column count it meets depends on Tapped as laid out above.
            SetFenvoLixDialPressureGaugeData(1, calTask);

            // Both LastCycle buttons are disabled on every refresh, and one chained assignment
            // gives the as-found and as-left buttons the same state.
            tsbtnLastCycleAsFound.Enabled = tsbtnLastCycleAsLeft.Enabled = false;
            // The NextCycle buttons are disabled only when Repeats equals 1; for example Repeats 3
            // enables both, and any other value, including 0, enables them as well.
            tsbtnNextCycleAsFound.Enabled = tsbtnNextCycleAsLeft.Enabled = (calTask.Repeats == 1 ? false : true);
        }
    }
}
