using System.Windows;
using System.Windows.Forms;
#if WPF
using System.Windows.Media;
#endif
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.FenvoLix;
using System.Collections.Generic;
using Telveria.FW.Common;
using System;
using System.Linq;
using System.Text;
#if WPF
using Microsoft.Research.DynamicDataDisplay.Charts;
#endif
namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        #region FenvoLix

        #region DigitalPressureTest
#if WPF
        /// <summary>
        /// Fills one chart with the up and down error curves for the given cycle and test type,
        /// draws the tolerance bands, and then sets the visible area. The ExecuteResult keys are
        /// built from type and cycle, for example "upStandard" + type + cycle. A key that is absent
        /// will fail the lookup.
        /// </summary>
        private void UpdateChartDigital(int cycle, FenvoLixTaskInfoBase calTask, ChartView chart, string type)
        {
            # region chart source
            // The minimum and maximum input are parsed with double.Parse, so non-numeric range
            // strings throw here before any chart data changes.
            List<Point> sourceUp = SetChartPoint(
                calTask.ExecuteResult[string.Format("upStandard{0}{1}", type, cycle)],
                double.Parse(calTask.UUTData.InputMinNativeString),
                double.Parse(calTask.UUTData.InputMaxNativeString),
                calTask.TransferFun,
                calTask.GetErrorList(type, cycle, "Up"));
            // Each series is cleared before the points are appended, so calling this again for
            // another cycle replaces the curve rather than adding to it.
            chart.SourceUp.Collection.Clear();
            chart.SourceUp.AppendMany(sourceUp);

            List<Point> sourceDown = SetChartPoint(
                calTask.ExecuteResult[string.Format("downStandard{0}{1}", type, cycle)],
                double.Parse(calTask.UUTData.InputMinNativeString),
                double.Parse(calTask.UUTData.InputMaxNativeString),
                calTask.TransferFun,
                calTask.GetErrorList(type, cycle, "Down"));
            chart.SourceDown.Collection.Clear();
            chart.SourceDown.AppendMany(sourceDown);
                
            #endregion
            #region tolerance
            float tolerance = 0f;
            float ToleranceExtra = 0f;

            // The band lines are drawn only when both the tolerance and the extra value parse as
            // floats. Otherwise the band elements keep whatever positions and visibility they had
            // before this call.
            if (float.TryParse(calTask.UUTData.ToleranceNativeValue, out tolerance)
                && float.TryParse(calTask.UUTData.ReadErrorValue, out ToleranceExtra))
            {
                // x1 is the point on the 0 to 100 axis where the inner band ends and the extra
                // band begins. float.Parse throws if FSPercent is not numeric, even after both
                // TryParse calls above have succeeded.
                float x1 = float.Parse(calTask.UUTData.FSPercent);
                chart.toleranceUp.StartPoint = new Point(0, tolerance);
                chart.toleranceUp.EndPoint = new Point(x1, tolerance);
                // The lower line mirrors the upper one, so the band is symmetric about zero error.
                chart.toleranceDown.StartPoint = new Point(0, -1 * tolerance);
                chart.toleranceDown.EndPoint = new Point(x1, -1 * tolerance);

                chart.toleranceUpExtra.Visibility = Visibility.Visible;
                chart.toleranceUpExtra.StartPoint = new Point(x1, ToleranceExtra);
                chart.toleranceUpExtra.EndPoint = new Point(100, ToleranceExtra);
                chart.toleranceDownExtra.Visibility = Visibility.Visible;
                chart.toleranceDownExtra.StartPoint = new Point(x1, -1 * ToleranceExtra);
                chart.toleranceDownExtra.EndPoint = new Point(100, -1 * ToleranceExtra);

                chart.toleranceRange.Value1 = -1 * tolerance;
                chart.toleranceRange.Value2 = tolerance;
                chart.toleranceRangeExtra.Visibility = Visibility.Visible;
                chart.toleranceRangeExtra.Value1 = -1 * ToleranceExtra;
                chart.toleranceRangeExtra.Value2 = ToleranceExtra;
                #endregion
            }

            // FitToView must run before the Visible rectangle is read, because the rectangle taken
            // next is the one fitted to the data just appended.
            chart.plotter.FitToView();
            // Takes the larger of the two half-widths so both the inner and the outer band fit. If
            // parsing failed above, the variables may still be 0 or partly set; with both at 0 the
            // padding is 0 and the view keeps the fitted data range.
            double max = Math.Max(tolerance, ToleranceExtra);
            Rect r = chart.plotter.Visible;
            // Pads the tolerance band by 5% of its full width on each side. Example: max 0.5 gives
            // a band of 1.0, so the bottom is -0.55 and the top is 0.55.
            double newYBottom = -1 * max - 2 * max * 0.05;
            double newYTop = max + 2 * max * 0.05;
            double oldYBottom = r.Y;
            double oldYTop = r.Y + r.Height;
            // The padded tolerance range is merged with the fitted data range, never replacing it,
            // so points outside the tolerance band stay visible. The bottom is the lower of the
            // two and the top the higher.
            r.Y = Math.Min(newYBottom, oldYBottom);
            r.Height = Math.Max(newYTop, oldYTop) - r.Y;
            // The X axis is fixed at -5 to 105 so the 0 to 100 percent span of the tolerance lines
            // has a small margin on each side, whatever range FitToView chose.
            r.X = -5;
            r.Width = 110;
            chart.plotter.Visible = r;
        }
#endif

        /// <summary>
        /// RefreshFenvoLixPressureTransmitterData
        /// </summary>
        public void RefreshFenvoLixPressureTransmitterData(FenvoLixPressureTransmitterTaskInfo calTask)
        {
            //--General Information 显示带压力项的基本参数

            StringBuilder sbString = new StringBuilder();

            // The base text built here is shared by both the as-found and as-left labels. Only the
            // temperature, humidity and date lines differ between them.
            sbString.AppendLine(string.Format(
                       MessageManager.GetMessage("UUT_ITEM_P_FORM"),
                       CommonMessageManager.GetMessage(calTask.UUTData.PType.ToString())));

            sbString.AppendLine(string.Format(
                                               MessageManager.GetMessage("UUT_ITEM_PRESSURE_RANGE"),
                                               calTask.UUTData.InputMinNativeString,
                                               calTask.UUTData.InputMaxNativeString,
                                               calTask.UUTData.InputUnitName));
            sbString.AppendLine(string.Format(
                                               MessageManager.GetMessage("UUT_ACCURACY_TWO"),
                                               this._labelPositiveNegative,
                                               calTask.UUTData.ToleranceNativeValue));
            sbString.AppendLine(string.Format(
                                               MessageManager.GetMessage("UUT_ITEM_MEASURE_THREE_PARA"),
                                               calTask.UUTData.OutputMinNativeString,
                                               calTask.UUTData.OutputMaxNativeString,
                                               calTask.UUTData.OutputUnitName
                                               ));
            string tranferFunctionString = string.Empty;

            // Any transfer function other than Linear is labelled as square root.
            if (calTask.TransferFun == TransferFunction.Linear)
            {

                tranferFunctionString = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_LINEAR");
            }
            else
            {
                tranferFunctionString = MessageManager.GetMessage("ITEM_TRANSFER_FUNCTION_SQUAREROOT");
            }
            // Append is used here instead of AppendLine, because each copy of this text is later
            // added with AppendLine, which supplies the line break.
            sbString.Append(string.Format(
                MessageManager.GetMessage("UUT_ITEM_TANSFERFUN"),
                tranferFunctionString));

            //显示AsFound general info
            StringBuilder sbForAsFoundGeneralInfo = new StringBuilder();
            sbForAsFoundGeneralInfo.AppendLine(sbString.ToString());
            // Temperature, humidity and date are shown only for a run that was executed. If the
            // run was not executed, the label shows just the device settings.
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                sbForAsFoundGeneralInfo.AppendLine(string.Format(
                                             MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                                             calTask.TemperatureValueAsFound,
                                             calTask.TemperatureUnitTag));
                sbForAsFoundGeneralInfo.AppendLine(string.Format(
                                             MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                                             calTask.HumidityAsFound,
                                             calTask.HumidityUnitTag));
                sbForAsFoundGeneralInfo.AppendLine(string.Format(
                                                           MessageManager.GetMessage("UUT_DATETIME"),
                                                           calTask.CalDateAsFound.ToString("yyyy-MM-dd")));
            }
            lblCalDataGeneralInfoAsFoundADT671.Text = sbForAsFoundGeneralInfo.ToString();

            //显示AsLeft general info
            StringBuilder sbForAsLeftGeneralInfo = new StringBuilder();
            sbForAsLeftGeneralInfo.AppendLine(sbString.ToString());
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                sbForAsLeftGeneralInfo.AppendLine(string.Format(
                                             MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                                             calTask.TemperatureValueAsLeft,
                                             calTask.TemperatureUnitTag));
                sbForAsLeftGeneralInfo.AppendLine(string.Format(
                                             MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                                             calTask.HumidityAsLeft,
                                             calTask.HumidityUnitTag));
                sbForAsLeftGeneralInfo.AppendLine(string.Format(
                                                           MessageManager.GetMessage("UUT_DATETIME"),
                                                           calTask.CalDateAsLeft.ToString("yyyy-MM-dd")));
            }
            lblCalDataGeneralInfoAsLeftADT671.Text = sbForAsLeftGeneralInfo.ToString();

            //--Calibration Result 显示数字压力表校准结果表格
            //显示AsFound
            if (dgvCalDataResultAsFoundADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsFoundADT671.Rows.Clear();
            }

            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                //添加行
                dgvCalDataResultAsFoundADT671.Rows.Add(3);

                dgvCalDataResultAsFoundADT671.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.FromKnownColor(
                    System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[1].Value = string.Format(
                    "{0}",
                    CommonMessage.MESSAGE_P_TOLERANCE);
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[2].Value = string.Format(
                    "{0}",
                    CommonMessage.MESSAGE_P_MAX);

                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR; //"最大误差";
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[1].Value = _labelPositiveNegative + calTask.StandardReadingError + "%";
                // "-----" is used as the no-value marker, and the percent sign is left off it. Any
                // other value gets "%" appended.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Value = string.Format("{0}{1}", calTask.MaxReadingErrorAsFound, calTask.MaxReadingErrorAsFound.Equals("-----") ? string.Empty : "%");
                // The measured maximum is red when PassOrFail returns false and black otherwise.
                // Both colours are set explicitly so a reused cell does not keep the colour from
                // an earlier task.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR; ;//"最大回程误差";
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                // Unlike the reading error row, the hysteresis tolerance has no plus-or-minus
                // prefix.
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[1].Value = calTask.StandardBackhaulError + "%";
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Value = string.Format("{0}{1}", calTask.MaxBackhaulErrorAsFound, calTask.MaxBackhaulErrorAsFound.Equals("-----") ? string.Empty : "%");

                if (!PassOrFail(calTask.StandardBackhaulError, calTask.MaxBackhaulErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Black;
            }

            #region datagrid column
            //显示AsFound
            if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
            {
                // Existing columns are removed first so that repeated refreshes do not add a
                // second set. Removing them also drops any rows the grid holds.
                if (dgvCalDataAsFoundADT761.Columns.Count > 0)
                {
                    dgvCalDataAsFoundADT761.Columns.Clear();
                }

                // Column order is number, standard up and down in input units, expected up and
                // down and indicated up and down in output units, then reading error and
                // hysteresis. Code that fills cells by position depends on this order.
                System.Windows.Forms.DataGridViewTextBoxColumn txtNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtNumberColumn.Name = "txtNumberColumnAsFound";
                txtNumberColumn.ReadOnly = true;
                txtNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumn.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                // Sorting is turned off so the rows stay in their test-point order.
                txtNumberColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtNumberColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtStandardAscColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtStandardAscColumn.Name = "txtStandardAscColumnAsFound";
                txtStandardAscColumn.ReadOnly = true;
                txtStandardAscColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardAscColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardAscColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtStandardAscColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtStandardDesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtStandardDesColumn.Name = "txtStandardDesColumnAsFound";
                txtStandardDesColumn.ReadOnly = true;
                txtStandardDesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardDesColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardDesColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtStandardDesColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtExpectedAscColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtExpectedAscColumn.Name = "txtExpectedAscColumnAsFound";
                txtExpectedAscColumn.ReadOnly = true;
                txtExpectedAscColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedAscColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedAscColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtExpectedAscColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtExpectedDesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtExpectedDesColumn.Name = "txtExpectedDesColumnAsFound";
                txtExpectedDesColumn.ReadOnly = true;
                txtExpectedDesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedDesColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedDesColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtExpectedDesColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtIndicatorAscColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtIndicatorAscColumn.Name = "txtIndicatorAscColumnAsFound";
                txtIndicatorAscColumn.ReadOnly = true;
                txtIndicatorAscColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorAscColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorAscColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorAscColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtIndicatorDescColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtIndicatorDescColumn.Name = "txtIndicatorDescColumnAsFound";
                txtIndicatorDescColumn.ReadOnly = true;
                txtIndicatorDescColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorDescColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorDescColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorDescColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtIndicatorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtIndicatorColumn.Name = "txtIndicatorColumnAsFound";
                txtIndicatorColumn.ReadOnly = true;
                txtIndicatorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorColumn.HeaderText = MessageManager.GetMessage("UUT_ITEM_INDICATOR");
                txtIndicatorColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorColumn);

                System.Windows.Forms.DataGridViewTextBoxColumn txtHysteresisColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtHysteresisColumn.Name = "txtHysteresisColumnAsFound";
                txtHysteresisColumn.ReadOnly = true;
                txtHysteresisColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtHysteresisColumn.HeaderText = MessageManager.GetMessage("UUT_ITEM_HYSTERESIS");
                txtHysteresisColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsFoundADT761.Columns.Add(txtHysteresisColumn);
            }

            //显示AsLeft
            if (dgvCalDataResultAsLeftADT671.Rows.Count > 0)
            {
                dgvCalDataResultAsLeftADT671.Rows.Clear();
            }
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                //添加行
                dgvCalDataResultAsLeftADT671.Rows.Add(3);

                dgvCalDataResultAsLeftADT671.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.FromKnownColor(
                    System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[0].Value = "";
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[1].Value = string.Format(
                    "{0}",
                    CommonMessage.MESSAGE_P_TOLERANCE);
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[2].Value = string.Format(
                    "{0}",
                    CommonMessage.MESSAGE_P_MAX);

                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR; //"最大误差";
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[1].Value = _labelPositiveNegative + calTask.StandardReadingError + "%";
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Value = string.Format("{0}{1}", calTask.MaxReadingErrorAsLeft, calTask.MaxReadingErrorAsLeft.Equals("-----") ? string.Empty : "%");
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR; //"最大回程误差";
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[1].Value = calTask.StandardBackhaulError + "%";
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Value = string.Format("{0}{1}", calTask.MaxBackhaulErrorAsLeft, calTask.MaxBackhaulErrorAsLeft.Equals("-----") ? string.Empty : "%");
                if (!PassOrFail(calTask.StandardBackhaulError, calTask.MaxBackhaulErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = System.Drawing.Color.Black;

            }
            //显示AsLeft
            if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
            {
                // The as-left columns use the "AsLeft" name suffix so their names stay distinct
                // from the as-found columns.
                if (dgvCalDataAsLeftADT761.Columns.Count > 0)
                {
                    dgvCalDataAsLeftADT761.Columns.Clear();
                }

                var txtNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtNumberColumn.Name = "txtNumberColumnAsLeft";
                txtNumberColumn.ReadOnly = true;
                txtNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumn.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                txtNumberColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtNumberColumn);

                var txtStandardAscColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtStandardAscColumn.Name = "txtStandardAscColumnAsLeft";
                txtStandardAscColumn.ReadOnly = true;
                txtStandardAscColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardAscColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardAscColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtStandardAscColumn);

                var txtStandardDesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtStandardDesColumn.Name = "txtStandardDesColumnAsLeft";
                txtStandardDesColumn.ReadOnly = true;
                txtStandardDesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardDesColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardDesColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtStandardDesColumn);

                var txtExpectedAscColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtExpectedAscColumn.Name = "txtExpectedAscColumnAsLeft";
                txtExpectedAscColumn.ReadOnly = true;
                txtExpectedAscColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedAscColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedAscColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtExpectedAscColumn);

                var txtExpectedDesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtExpectedDesColumn.Name = "txtExpectedDesColumnAsLeft";
                txtExpectedDesColumn.ReadOnly = true;
                txtExpectedDesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedDesColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedDesColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtExpectedDesColumn);

                var txtIndicatorAscColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtIndicatorAscColumn.Name = "txtIndicatorAscColumnAsLeft";
                txtIndicatorAscColumn.ReadOnly = true;
                txtIndicatorAscColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorAscColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorAscColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorAscColumn);

                var txtIndicatorDescColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtIndicatorDescColumn.Name = "txtIndicatorDescColumnAsLeft";
                txtIndicatorDescColumn.ReadOnly = true;
                txtIndicatorDescColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorDescColumn.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorDescColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorDescColumn);

                var txtIndicatorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtIndicatorColumn.Name = "txtIndicatorColumnAsLeft";
                txtIndicatorColumn.ReadOnly = true;
                txtIndicatorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorColumn.HeaderText = MessageManager.GetMessage("UUT_ITEM_INDICATOR");
                txtIndicatorColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorColumn);

                var txtHysteresisColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                txtHysteresisColumn.Name = "txtHysteresisColumnAsLeft";
                txtHysteresisColumn.ReadOnly = true;
                txtHysteresisColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtHysteresisColumn.HeaderText = MessageManager.GetMessage("UUT_ITEM_HYSTERESIS");
                txtHysteresisColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCalDataAsLeftADT761.Columns.Add(txtHysteresisColumn);
            }

            #endregion
            //显示当前周期的测试结果
            SetFenvoLixPressureTransmitterData(1, calTask); //可能是多周期的表格

            // Cycle display always starts at 1, so "last cycle" is disabled in both branches.
            // "Next cycle" is enabled only when there is more than one repeat. The as-found and
            // as-left buttons are set together.
            if (calTask.Repeats == 1)
            {
                tsbtnLastCycleAsLeft.Enabled = tsbtnLastCycleAsFound.Enabled = false;
                tsbtnNextCycleAsLeft.Enabled = tsbtnNextCycleAsFound.Enabled = false;
            }
            else
            {
                tsbtnLastCycleAsLeft.Enabled = tsbtnLastCycleAsFound.Enabled = false;
                tsbtnNextCycleAsLeft.Enabled = tsbtnNextCycleAsFound.Enabled = true;
            }
        }
        #endregion
        #endregion
    }
}
