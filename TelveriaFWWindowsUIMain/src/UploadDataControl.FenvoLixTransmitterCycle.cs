#region References

using System;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.Machine.FenvoLix;
using ContentAlignment = System.Drawing.ContentAlignment;
using UserControl = System.Windows.Forms.UserControl;

#endregion

namespace Telveria.FW.WindowsUI.Main {
    public partial class UploadDataControl : UserControl {
        private void SetFenvoLixPressureTransmitterData(int cycle, FenvoLixPressureTransmitterTaskInfo calTask) {

            // Both labels keep the shown cycle in Tag so later handlers can read which cycle is
            // displayed.
            tslblCycleAsFound.Tag = tslblCycleAsLeft.Tag = cycle;

            // Clearing first stops rows from a previously shown cycle from mixing with this one.
            if (this.dgvCalDataAsFoundADT761.Rows.Count > 0) {
                this.dgvCalDataAsFoundADT761.Rows.Clear();
            }

            if (this.dgvCalDataAsLeftADT761.Rows.Count > 0) {
                this.dgvCalDataAsLeftADT761.Rows.Clear();
            }

            this.tslblCycleAsFound.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            this.tslblCycleAsLeft.Text = string.Format(MessageManager.GetMessage("UUT_ITEM_CYCLE"), cycle, calTask.Repeats);
            for (int pointIndex = 0; pointIndex < calTask.CalPoints; pointIndex++) {
                // The as-found table stays empty unless the as-found run succeeded, while the loop
                // still covers every point for the as-left table.
                if (calTask.IsCalibratedAsFound == TaskExecuteState.Executed) {

                    // Keys carry the cycle number, so cycle 2 reads "indicatorErrorAsFound2" and
                    // takes the entry at pointIndex from it.
                    string indicatorErrorAsFound = CommonMethod.GetStringDictionaryValue(calTask.ReadingErrorDict, string.Format("indicatorErrorAsFound{0}", cycle), pointIndex);
                    string hysteresisErrorAsFound = CommonMethod.GetStringDictionaryValue(calTask.BackhaulErrorDict, string.Format("hysteresisErrorAsFound{0}", cycle), pointIndex);
                    // The column order sets the indexes used below: 0 is the 1-based point number,
                    // 7 the reading error and 8 the hysteresis error.
                    this.dgvCalDataAsFoundADT761.Rows.Add(
                        pointIndex + 1,
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardAsFound{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardAsFound{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardExpectedAsFound{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardExpectedAsFound{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upReadingAsFound{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downReadingAsFound{0}", cycle), pointIndex),
                        string.Format("{0}{1}", indicatorErrorAsFound, (indicatorErrorAsFound.Equals("-----") ? string.Empty : "%")),
                        string.Format("{0}{1}", hysteresisErrorAsFound, (hysteresisErrorAsFound.Equals("-----") ? string.Empty : "%"))
                        );

                    // The raw error string is passed to PassOrFail before any "%" suffix is added;
                    // the grid cell shows the suffixed text.
                    if (!PassOrFail(calTask.StandardReadingError, indicatorErrorAsFound)) {
                        // Rows[pointIndex] only addresses this point's row because the grid was
                        // cleared above and each pass adds exactly one row in point order, so rows
                        // are never skipped or interleaved.
                        this.dgvCalDataAsFoundADT761.Rows[pointIndex].Cells[7].Style.ForeColor = System.Drawing.Color.Red;
                    } else {
                        // Black is set explicitly so every colour in the row comes from the latest
                        // pass/fail result.
                        this.dgvCalDataAsFoundADT761.Rows[pointIndex].Cells[7].Style.ForeColor = System.Drawing.Color.Black;
                    }

                    if (!PassOrFail(calTask.StandardBackhaulError, hysteresisErrorAsFound)) {
                        this.dgvCalDataAsFoundADT761.Rows[pointIndex].Cells[8].Style.ForeColor = System.Drawing.Color.Red;
                    } else {
                        this.dgvCalDataAsFoundADT761.Rows[pointIndex].Cells[8].Style.ForeColor = System.Drawing.Color.Black;
                    }
                }

                // The as-left rows are checked independently of the as-found state, so either
                // table can be filled on its own.
                if (calTask.IsCalibratedAsLeft == TaskExecuteState.Executed) {
                    string indicatorErrorAsLeft = CommonMethod.GetStringDictionaryValue(calTask.ReadingErrorDict, string.Format("indicatorErrorAsLeft{0}", cycle), pointIndex);
                    string hysteresisErrorAsLeft = CommonMethod.GetStringDictionaryValue(calTask.BackhaulErrorDict, string.Format("hysteresisErrorAsLeft{0}", cycle), pointIndex);
                    this.dgvCalDataAsLeftADT761.Rows.Add(
                        pointIndex + 1,
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardAsLeft{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardAsLeft{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upStandardExpectedAsLeft{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downStandardExpectedAsLeft{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("upReadingAsLeft{0}", cycle), pointIndex),
                        CommonMethod.GetStringDictionaryValue(calTask.ExecuteResult, string.Format("downReadingAsLeft{0}", cycle), pointIndex),
                        string.Format("{0}{1}", indicatorErrorAsLeft, (indicatorErrorAsLeft.Equals("-----") ? string.Empty : "%")),
                        string.Format("{0}{1}", hysteresisErrorAsLeft, (hysteresisErrorAsLeft.Equals("-----") ? string.Empty : "%"))
                        );

                    if (!PassOrFail(calTask.StandardReadingError, indicatorErrorAsLeft)) {
                        // The same row-index rule applies here: one as-left row per point, added
                        // in order to a cleared grid.
                        this.dgvCalDataAsLeftADT761.Rows[pointIndex].Cells[7].Style.ForeColor = System.Drawing.Color.Red;
                    } else {
                        this.dgvCalDataAsLeftADT761.Rows[pointIndex].Cells[7].Style.ForeColor = System.Drawing.Color.Black;
                    }

                    if (!PassOrFail(calTask.StandardBackhaulError, hysteresisErrorAsLeft)) {
                        this.dgvCalDataAsLeftADT761.Rows[pointIndex].Cells[8].Style.ForeColor = System.Drawing.Color.Red;
                    } else {
                        this.dgvCalDataAsLeftADT761.Rows[pointIndex].Cells[8].Style.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }

            // The chart tab is added only when absent, so showing another cycle never duplicates
            // it.
            if (!tabControl761AsFound.Contains(tabPageChart761AsFound)) {
                this.tabControl761AsFound.TabPages.Add(tabPageChart761AsFound);
            }

            if (!tabControl761AsLeft.Contains(tabPageChart761AsLeft)) {
                this.tabControl761AsLeft.TabPages.Add(tabPageChart761AsLeft);
            }            

            // Both charts are refreshed whatever the calibration states, after the tabs exist.
#if WPF
            UpdateChart(cycle, calTask, this.chartView761AsFound, "AsFound");
            UpdateChart(cycle, calTask, this.chartView761AsLeft, "AsLeft");
#endif
        }
    }
}
