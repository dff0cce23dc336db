using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#if WPF
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using Microsoft.Research.DynamicDataDisplay.DataSources.RangeInfo;
using Microsoft.Research.DynamicDataDisplay.Charts;
using Microsoft.Research.DynamicDataDisplay.Charts.Navigation;
#endif
using System.Collections.ObjectModel;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;
using Telveria.FW.Common;
#if WPF
using System.Windows.Media;
#endif
using Color = System.Drawing.Color;
#if WPF
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Visibility = System.Windows.Visibility;
#endif

namespace Telveria.FW.WindowsUI.Main
{
	public partial class UploadDataControl : UserControl
	{
        #region 加载DialPressureGauge结果数据
        /// <summary>
        /// 加载DialPressureGauge结果数据
        /// </summary>
        /// <param name="cycle">第几圈</param>
        /// <param name="calTask">任务信息</param>
        private void SetFenvoLixDialPressureGaugeData(int cycle,FenvoLixDialPressureGaugeTaskInfo calTask)
        {
            // The cycle is kept in both labels' Tag so it can be read back from the labels later.
            tslblCycleAsFound.Tag = tslblCycleAsLeft.Tag = cycle;

            //清空数据集
            if (this.dgvCalDataAsFoundADT761.Rows.Count > 0)
            {
                // Rows are cleared so rows from a previous cycle or task are not kept under the
                // new ones.
                this.dgvCalDataAsFoundADT761.Rows.Clear();
            }
            if (this.dgvCalDataAsLeftADT761.Rows.Count > 0)
            {
                this.dgvCalDataAsLeftADT761.Rows.Clear();
            }
            //设置圈次
            tslblCycleAsFound.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            tslblCycleAsLeft.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            //设置表格 
            for (int i = 0; i < calTask.CalPoints; i++)
            {
                //AsFound
                if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed)
                {
                    // Keys are built as name plus stage plus cycle, e.g. "indicatorErrorAsFound2"
                    // for cycle 2, and each holds one entry per calibration point.
                    string indicatorError = calTask.ReadingErrorDict.GetStringDictionaryValue(
                        string.Format("indicatorErrorAsFound{0}", cycle), i);
                    string hysteresisError = calTask.BackhaulErrorDict.GetStringDictionaryValue(
                        string.Format("hysteresisErrorAsFound{0}", cycle), i);
                    // Tapped rows have two more columns for the up and down tapped readings, so
                    // the grid layout must match this setting.
                    if (calTask.Tapped == Tapping.Enable)
                    {
                        this.dgvCalDataAsFoundADT761.Rows.Add(new object[]
                {
                    i + 1,
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upStandardAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downStandardAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upReadingAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downReadingAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upTappingAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downTappingAsFound{0}", cycle), i),
                    string.Format("{0}{1}", indicatorError, indicatorError.Equals("-----") ? string.Empty : "%"),
                    string.Format("{0}{1}", hysteresisError, hysteresisError.Equals("-----") ? string.Empty : "%")
                });
                        // With tapping on, the two tapped columns push the error columns to 7 and
                        // 8; without tapping they are 5 and 6.
                        if (!PassOrFail(calTask.StandardBackhaulError, hysteresisError))
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[8].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[8].Style.ForeColor = Color.Black;
                        // Black is set explicitly as well as red so the cell never keeps a colour
                        // from an earlier style.
                        if (!PassOrFail(calTask.StandardReadingError, indicatorError))
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[7].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[7].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.dgvCalDataAsFoundADT761.Rows.Add(new object[]
                {
                    i + 1,
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upStandardAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downStandardAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upReadingAsFound{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downReadingAsFound{0}", cycle), i),
                    string.Format("{0}{1}", indicatorError, indicatorError.Equals("-----") ? string.Empty : "%"),
                    string.Format("{0}{1}", hysteresisError, hysteresisError.Equals("-----") ? string.Empty : "%")
                });
                        // Without tapping, column 5 is coloured by the reading tolerance and
                        // column 6 by the hysteresis tolerance, the order the values were added in.
                        if (!PassOrFail(calTask.StandardBackhaulError, hysteresisError))
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[6].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[6].Style.ForeColor = Color.Black;
                        if (!PassOrFail(calTask.StandardReadingError, indicatorError))
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[5].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsFoundADT761.Rows[i].Cells[5].Style.ForeColor = Color.Black;
                    }
                }
                //AsLeft
                if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed)
                {
                    // The final check uses the same layout and colour rules as the first check,
                    // with AsLeft keys.
                    string indicatorError = calTask.ReadingErrorDict.GetStringDictionaryValue(
                        string.Format("indicatorErrorAsLeft{0}", cycle), i);
                    string hysteresisError = calTask.BackhaulErrorDict.GetStringDictionaryValue(
                        string.Format("hysteresisErrorAsLeft{0}", cycle), i);
                    if (calTask.Tapped == Tapping.Enable)
                    {
                        this.dgvCalDataAsLeftADT761.Rows.Add(new object[]
                {
                    i + 1,
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upStandardAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downStandardAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upReadingAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downReadingAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upTappingAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downTappingAsLeft{0}", cycle), i),
                    string.Format("{0}{1}", indicatorError, indicatorError.Equals("-----") ? string.Empty : "%"),
                    string.Format("{0}{1}", hysteresisError, hysteresisError.Equals("-----") ? string.Empty : "%")
                });
                        if (!PassOrFail(calTask.StandardBackhaulError, hysteresisError))
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[8].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[8].Style.ForeColor = Color.Black;
                        if (!PassOrFail(calTask.StandardReadingError, indicatorError))
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[7].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[7].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.dgvCalDataAsLeftADT761.Rows.Add(new object[]
                {
                    i + 1,
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upStandardAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downStandardAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("upReadingAsLeft{0}", cycle), i),
                    calTask.ExecuteResult.GetStringDictionaryValue(
                        string.Format("downReadingAsLeft{0}", cycle), i),
                    string.Format("{0}{1}", indicatorError, indicatorError.Equals("-----") ? string.Empty : "%"),
                    string.Format("{0}{1}", hysteresisError, hysteresisError.Equals("-----") ? string.Empty : "%")
                });
                        if (!PassOrFail(calTask.StandardBackhaulError, hysteresisError))
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[6].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[6].Style.ForeColor = Color.Black;
                        if (!PassOrFail(calTask.StandardReadingError, indicatorError))
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[5].Style.ForeColor = Color.Red;
                        else
                            this.dgvCalDataAsLeftADT761.Rows[i].Cells[5].Style.ForeColor = Color.Black;
                    }
                }
            }

            // The chart tabs may have been removed for other task types, so they are put back
            // before drawing.
            if (!this.tabControl761AsFound.Contains(this.tabPageChart761AsFound))
            {
                this.tabControl761AsFound.TabPages.Add(this.tabPageChart761AsFound);
            }
            if (!this.tabControl761AsLeft.Contains(this.tabPageChart761AsLeft))
            {
                this.tabControl761AsLeft.TabPages.Add(this.tabPageChart761AsLeft);    
            }

            // Both charts are drawn whatever the stage results were, using the AsFound and AsLeft
            // data of this cycle.
#if WPF
            UpdateChart(cycle, calTask, chartView761AsFound, "AsFound");
            UpdateChart(cycle, calTask, chartView761AsLeft, "AsLeft");
#endif
        }

#if WPF
        /// <summary>
        /// 更新图表
        /// </summary>
        /// <param name="cycle">第几圈</param>
        /// <param name="calTask">任务信息</param>
        /// <param name="chart">图表</param>
        /// <param name="type">AsFound 或 AsLeft</param>
        void UpdateChart(int cycle, FenvoLixTaskInfoBase calTask, ChartView chart,string type)
        {
            // 上行数据点
            List<Point> pointsUp = SetChartPoint(
                calTask.ExecuteResult[string.Format("upStandard{0}{1}", type, cycle)],
                double.Parse(calTask.UUTData.InputMinNativeString),
                double.Parse(calTask.UUTData.InputMaxNativeString),
                calTask.TransferFun,
                calTask.GetErrorList(type, cycle,"Up"));

            // Clear before appending, otherwise points from a previously shown cycle would stay on
            // the chart.
            chart.SourceUp.Collection.Clear();
            chart.SourceUp.AppendMany(pointsUp);

            // 下行数据点
            List<Point> pointsDown = SetChartPoint(
                calTask.ExecuteResult[string.Format("downStandard{0}{1}", type, cycle)],
                double.Parse(calTask.UUTData.InputMinNativeString),
                double.Parse(calTask.UUTData.InputMaxNativeString),
                calTask.TransferFun,
                calTask.GetErrorList(type, cycle, "Down"));

            chart.SourceDown.Collection.Clear();
            chart.SourceDown.AppendMany(pointsDown);

            //设置Chart公差，无法解析时不设置
            float toleranceValue = 0F;
            // If the tolerance text does not parse, the lines and band keep whatever values the
            // previous task or cycle left in them.
            if (float.TryParse(calTask.StandardReadingError, out toleranceValue)) {
                // Tolerance lines run from 0 to 100 on X, the same span the fixed X range frames.
                chart.toleranceUp.StartPoint = new Point(0, toleranceValue);
                chart.toleranceUp.EndPoint = new Point(100, toleranceValue);
                // Only the symmetric band is drawn here, so the extra lines and range are hidden
                // to keep them from showing stale values.
                chart.toleranceUpExtra.Visibility = Visibility.Hidden;

                chart.toleranceDown.StartPoint = new Point(0, (-1) * toleranceValue);
                chart.toleranceDown.EndPoint = new Point(100, (-1) * toleranceValue);
                chart.toleranceDownExtra.Visibility = Visibility.Hidden;

                chart.toleranceRange.Value1 = (-1) * toleranceValue;
                chart.toleranceRange.Value2 = toleranceValue;
                chart.toleranceRangeExtra.Visibility = Visibility.Hidden;
            }

            //基于公差 确定Chart的Y轴显示范围
            chart.plotter.FitToView();
            // Read the visible rect after FitToView so the margins below are applied to the
            // data-fitted range, not the previous view.
            Rect visible = chart.plotter.Visible;
            // The Y range always takes in the tolerance band plus a margin of 10% of its width on
            // each side, e.g. tolerance 1.6 gives -1.76 to 1.76; if tolerance could not be parsed
            // it stays 0 and only the fitted data range is used.
            double minY = (-1) * toleranceValue - 2 * toleranceValue * 0.05;
            double maxY = toleranceValue + 2 * toleranceValue * 0.05;
            double currentMinY = visible.Y;
            double currentMaxY = visible.Y + visible.Height;

            // Only widens the fitted range, never narrows it, so data points beyond tolerance stay
            // on screen.
            visible.Y = Math.Min(minY, currentMinY);
            visible.Height = Math.Max(maxY, currentMaxY) - visible.Y;

            //固定X轴显示范围
            visible.X = -5;
            visible.Width = 110;
            chart.plotter.Visible = visible;
        }
#endif
        #endregion
    }
}
