/*
 * Fills the upload view's calibration panels from one FenvoLix IP converter task: a shared text
 * header, per-stage environment lines, a three-row error summary grid and a detail-grid column
 * layout for each of the as-found and as-left stages. The one method builds the header once and
 * copies it into both stage labels. It then treats the two stages the same way, each gated on its
 * own TaskExecuteState. It rebuilds grid structure before handing the task to
 * SetFenvoLixIPConverterData, and last sets the four cycle navigation buttons from the task's
 * repeat count.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Forms;
using System.Drawing;

using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Expects calTask and its UUTData to be non-null, since the first statements dereference
        /// both with no check. Each call replaces both label texts, empties both summary grids and
        /// refills them for executed stages, so the method can be called again for another task on
        /// the same control.
        /// </summary>
        public void RefreshFenvoLixIPConverterData(FenvoLixIPConverterTaskInfo calTask)
        {
            //up one time, set general info
            StringBuilder calDataItemeInfo = new StringBuilder();
            // The header lines are built once and reused for both stages. The device type text
            // comes from a two-step lookup: PType's name is passed to
            // CommonMessageManager.GetMessage, and that result is passed to it again before it is
            // placed into the UUT_ITEM_P_FORM format.
            calDataItemeInfo.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_P_FORM"),
                Telveria.FW.Common.CommonMessageManager.GetMessage(Telveria.FW.Common.CommonMessageManager.GetMessage(calTask.UUTData.PType.ToString()))));
            // The input range uses the native min and max strings plus the input unit, so the
            // header shows the values as UUTData already formats them; nothing is converted here.
            calDataItemeInfo.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_SOURCE_RANGE"),
                calTask.UUTData.InputMinNativeString,
                calTask.UUTData.InputMaxNativeString,
                calTask.UUTData.InputUnitName));
            // Tolerance is written after the _labelPositiveNegative prefix, the same prefix used
            // later in the indicator-error tolerance cell of both summary grids.
            calDataItemeInfo.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TOLERANCE_TWO_TWO"),
                _labelPositiveNegative,
                calTask.UUTData.ToleranceNativeValue));
            // Append rather than AppendLine leaves the header with no trailing line break. Each
            // stage builder then copies it with AppendLine, which adds exactly one, so the stage
            // lines follow with no blank line between.
            calDataItemeInfo.Append(string.Format(MessageManager.GetMessage("UUT_ITEM_PRESSURE_RANGE"),
                calTask.UUTData.OutputMinNativeString,
                calTask.UUTData.OutputMaxNativeString,
                calTask.UUTData.OutputUnitName));

            //as found
            StringBuilder calDataItemeInfoAsFound = new StringBuilder();
            // Each stage label starts from its own builder holding a copy of the header, so the
            // as-found and as-left texts differ only in the lines added after it.
            calDataItemeInfoAsFound.AppendLine(calDataItemeInfo.ToString());
            // Environment and date lines are added only when the as-found stage is Executed; for
            // any other state the label shows the header alone.
            if (calTask.IsCalibratedAsFound == Telveria.FW.Common.TaskExecuteState.Executed)
            {
                // Temperature and humidity each pair a stage-specific value with a unit tag that
                // both stages share.
                calDataItemeInfoAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                    calTask.TemperatureValueAsFound,
                    calTask.TemperatureUnitTag));
                calDataItemeInfoAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                    calTask.HumidityAsFound,
                    calTask.HumidityUnitTag));
                // The date uses the fixed yyyy-MM-dd pattern, so its layout does not follow the
                // user's short date setting.
                calDataItemeInfoAsFound.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"), calTask.CalDateAsFound.ToString("yyyy-MM-dd")));
            }
            // Assigning Text replaces the label content, so lines from an earlier task never carry
            // over.
            this.lblCalDataGeneralInfoAsFoundADT671.Text = calDataItemeInfoAsFound.ToString();

            //as left
            StringBuilder calDataItemeInfoAsLeft = new StringBuilder();
            // The as-left label is built from the same header copy, independent of what the
            // as-found builder holds.
            calDataItemeInfoAsLeft.AppendLine(calDataItemeInfo.ToString());
            // Mirrors the as-found block with the AsLeft values, using the same temperature and
            // humidity unit tags.
            if (calTask.IsCalibratedAsLeft == Telveria.FW.Common.TaskExecuteState.Executed)
            {
                calDataItemeInfoAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_TEMPERATURE"),
                    calTask.TemperatureValueAsLeft,
                    calTask.TemperatureUnitTag));
                calDataItemeInfoAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_ITEM_HUMIDITY"),
                    calTask.HumidityAsLeft,
                    calTask.HumidityUnitTag));
                // Same fixed date pattern as the as-found date, so both stage dates line up in the
                // same format.
                calDataItemeInfoAsLeft.AppendLine(string.Format(MessageManager.GetMessage("UUT_DATETIME"), calTask.CalDateAsLeft.ToString("yyyy-MM-dd")));
            }
            // Like the as-found label, this assignment fully replaces whatever an earlier call
            // wrote.
            this.lblCalDataGeneralInfoAsLeftADT671.Text = calDataItemeInfoAsLeft.ToString();

            //as found TaskErrorDataGrid
            if (this.dgvCalDataResultAsFoundADT671.Rows.Count > 0)
            {
                // Rows are emptied on every call, whatever the stage state, so a stage that was
                // not executed leaves this summary grid empty instead of showing an earlier task's
                // results.
                dgvCalDataResultAsFoundADT671.Rows.Clear();
            }
            if (calTask.IsCalibratedAsFound == Telveria.FW.Common.TaskExecuteState.Executed)
            {
                // Adds exactly three rows: row 0 is a header row with a blank first cell, row 1
                // holds indicator error and row 2 hysteresis error. Cell 1 is the tolerance and
                // cell 2 the measured maximum. The index-based writes below need the grid to have
                // at least three columns.
                this.dgvCalDataResultAsFoundADT671.Rows.Add(3);

                //title color
                dgvCalDataResultAsFoundADT671.Rows[0].DefaultCellStyle.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                //title
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[0].Value = @"";
                // The header row's captions come from CommonMessage constants rather than
                // MessageManager keys.
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[1].Value = CommonMessage.MESSAGE_P_TOLERANCE;
                dgvCalDataResultAsFoundADT671.Rows[0].Cells[2].Value = CommonMessage.MESSAGE_P_MAX;

                //1
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR;
                // The caption cell gets the same ControlLight background as the header row, so
                // both the top row and the left column read as headings.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[0].Style.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                // The indicator tolerance carries the _labelPositiveNegative prefix and a percent
                // sign; for example a StandardReadingError of 0.5 shows as that prefix followed by
                // 0.5%.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[1].Value = string.Format("{0}{1}%", this._labelPositiveNegative, calTask.StandardReadingError);
                // A maximum equal to the exact string "-----" is shown as it is, with no percent
                // sign; any other value gets % appended, so 0.12 becomes 0.12%.
                dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Value = string.Format("{0}{1}", calTask.MaxReadingErrorAsFound, (calTask.MaxReadingErrorAsFound.Equals("-----") ? string.Empty : @"%"));

                // PassOrFail receives the tolerance and the measured maximum; a false result
                // paints the value red, and otherwise it is set to black, so both outcomes set the
                // color explicitly.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[1].Cells[2].Style.ForeColor = Color.Black;

                //2
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR;
                // Same ControlLight caption styling as the indicator row.
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[0].Style.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                // Unlike the indicator row, the hysteresis tolerance has no _labelPositiveNegative
                // prefix, only the percent sign.
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[1].Value = string.Format("{0}%", calTask.StandardBackhaulError);
                // Same five-dash rule as the indicator maximum: "-----" stays bare, anything else
                // gets a percent sign.
                dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Value = string.Format("{0}{1}", calTask.MaxBackhaulErrorAsFound, (calTask.MaxBackhaulErrorAsFound.Equals("-----") ? string.Empty : @"%"));

                // Hysteresis pass or fail is judged separately from the indicator row, so one
                // value can be red while the other is black.
                if (!PassOrFail(calTask.StandardBackhaulError, calTask.MaxBackhaulErrorAsFound))
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsFoundADT671.Rows[2].Cells[2].Style.ForeColor = Color.Black;

                //as found
                if (this.dgvCalDataAsFoundADT761.Columns.Count > 0)
                {
                    // The detail grid's columns are cleared and rebuilt only inside this Executed
                    // branch; when the stage is not executed, columns left by a previous call stay
                    // in place.
                    dgvCalDataAsFoundADT761.Columns.Clear();
                }
                // Each of the nine columns below gets the same settings: read-only, sized to all
                // cells, not sortable, and a distinct Name. Their add order fixes the column
                // indexes.
                DataGridViewTextBoxColumn txtNumberColumnAsFound = new DataGridViewTextBoxColumn();
                txtNumberColumnAsFound.Name = "txtNumberColumnAsFound";
                txtNumberColumnAsFound.ReadOnly = true;
                txtNumberColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                txtNumberColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtNumberColumnAsFound);

                //standard
                DataGridViewTextBoxColumn txtStandardAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtStandardAscColumnAsFound.Name = "txtStandardAscColumnAsFound";
                txtStandardAscColumnAsFound.ReadOnly = true;
                txtStandardAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // Both standard columns are labelled with the input unit, while the expected and
                // directional indicator columns use the output unit, so unit changes on UUTData
                // show up in the headers on the next refresh.
                txtStandardAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtStandardAscColumnAsFound);
            
                DataGridViewTextBoxColumn txtStandardDesColumnAsFound = new DataGridViewTextBoxColumn();
                txtStandardDesColumnAsFound.Name = "txtStandardDesColumnAsFound";
                txtStandardDesColumnAsFound.ReadOnly = true;
                txtStandardDesColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardDesColumnAsFound.HeaderText =  string.Format(MessageManager.GetMessage("UUT_DES_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardDesColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtStandardDesColumnAsFound);

                //expected
                DataGridViewTextBoxColumn txtExpectedAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtExpectedAscColumnAsFound.Name = "txtExpectedAscColumnAsFound";
                txtExpectedAscColumnAsFound.ReadOnly = true;
                txtExpectedAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // The expected columns switch to the output unit name, matching the output side of
                // the header's range line.
                txtExpectedAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtExpectedAscColumnAsFound);

                DataGridViewTextBoxColumn txtExpectedDesColumnAsFound = new DataGridViewTextBoxColumn();
                txtExpectedDesColumnAsFound.Name = "txtExpectedDesColumnAsFound";
                txtExpectedDesColumnAsFound.ReadOnly = true;
                txtExpectedDesColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedDesColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedDesColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtExpectedDesColumnAsFound);

                //indicator
                DataGridViewTextBoxColumn txtIndicatorAscColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorAscColumnAsFound.Name = "txtIndicatorAscColumnAsFound";
                txtIndicatorAscColumnAsFound.ReadOnly = true;
                txtIndicatorAscColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // The two directional indicator headers are also formatted with the output unit.
                txtIndicatorAscColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorAscColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorAscColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorDescColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorDescColumnAsFound.Name = "txtIndicatorDescColumnAsFound";
                txtIndicatorDescColumnAsFound.ReadOnly = true;
                txtIndicatorDescColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorDescColumnAsFound.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorDescColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorDescColumnAsFound);

                DataGridViewTextBoxColumn txtIndicatorColumnAsFound = new DataGridViewTextBoxColumn();
                txtIndicatorColumnAsFound.Name = "txtIndicatorColumnAsFound";
                txtIndicatorColumnAsFound.ReadOnly = true;
                txtIndicatorColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // This indicator column and the hysteresis column after it have fixed headers with
                // no unit inserted.
                txtIndicatorColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_INDICATOR");
                txtIndicatorColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtIndicatorColumnAsFound);

                //hysteresis
                DataGridViewTextBoxColumn txtHysteresisColumnAsFound = new DataGridViewTextBoxColumn();
                txtHysteresisColumnAsFound.Name = "txtHysteresisColumnAsFound";
                txtHysteresisColumnAsFound.ReadOnly = true;
                txtHysteresisColumnAsFound.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtHysteresisColumnAsFound.HeaderText = MessageManager.GetMessage("UUT_ITEM_HYSTERESIS");
                txtHysteresisColumnAsFound.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsFoundADT761.Columns.Add(txtHysteresisColumnAsFound);

                // Every column above sets its own AutoSizeMode to AllCells, which takes precedence
                // over this grid-level Fill; Fill applies only to columns whose own mode is
                // NotSet.
                this.dgvCalDataAsFoundADT761.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            //as left TaskErrorDataGrid
            if (this.dgvCalDataResultAsLeftADT671.Rows.Count > 0)
            {
                // Same per-call clear as the as-found summary grid, so a non-executed as-left
                // stage shows no rows.
                dgvCalDataResultAsLeftADT671.Rows.Clear();
            }
            if (calTask.IsCalibratedAsLeft == Telveria.FW.Common.TaskExecuteState.Executed)
            {
                // The as-left summary uses the same three-row layout and cell positions as the
                // as-found one. The tolerance values are shared between stages, and only the
                // maxima come from the AsLeft properties.
                this.dgvCalDataResultAsLeftADT671.Rows.Add(3);

                //title color
                dgvCalDataResultAsLeftADT671.Rows[0].DefaultCellStyle.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                //title
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[0].Value = @"";
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[1].Value = CommonMessage.MESSAGE_P_TOLERANCE;
                dgvCalDataResultAsLeftADT671.Rows[0].Cells[2].Value = CommonMessage.MESSAGE_P_MAX;

                //1
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Value = CommonMessage.MESSAGE_P_INDICATOR_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[0].Style.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                // The tolerance cell is built exactly as in the as-found grid, so both grids show
                // the same tolerance text.
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[1].Value = string.Format("{0}{1}%", this._labelPositiveNegative, calTask.StandardReadingError);
                // The "-----" check here tests MaxReadingErrorAsLeft, so the two stages decide on
                // the percent sign independently.
                dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Value = string.Format("{0}{1}", calTask.MaxReadingErrorAsLeft, (calTask.MaxReadingErrorAsLeft.Equals("-----") ? string.Empty : @"%"));

                // Pass or fail is judged against the as-left maximum while using the same
                // tolerance as the as-found stage.
                if (!PassOrFail(calTask.StandardReadingError, calTask.MaxReadingErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[1].Cells[2].Style.ForeColor = Color.Black;

                //2
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Value = CommonMessage.MESSAGE_P_HYSTERESIS_ERROR;
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[0].Style.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[1].Value = string.Format("{0}%", calTask.StandardBackhaulError);
                // Same five-dash rule, applied to the as-left hysteresis maximum.
                dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Value = string.Format("{0}{1}", calTask.MaxBackhaulErrorAsLeft, (calTask.MaxBackhaulErrorAsLeft.Equals("-----") ? string.Empty : @"%"));

                // Red or black is again set explicitly for both outcomes.
                if (!PassOrFail(calTask.StandardBackhaulError, calTask.MaxBackhaulErrorAsLeft))
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = Color.Red;
                else
                    dgvCalDataResultAsLeftADT671.Rows[2].Cells[2].Style.ForeColor = Color.Black;

                //as left
                if (this.dgvCalDataAsLeftADT761.Columns.Count > 0)
                {
                    // The as-left column rebuild mirrors the as-found one, with the same nine
                    // headers in the same order and AsLeft column names, and it too runs only when
                    // the stage is Executed.
                    dgvCalDataAsLeftADT761.Columns.Clear();
                }
                DataGridViewTextBoxColumn txtNumberColumnAsLeft = new DataGridViewTextBoxColumn();
                txtNumberColumnAsLeft.Name = "txtNumberColumnAsLeft";
                txtNumberColumnAsLeft.ReadOnly = true;
                txtNumberColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtNumberColumnAsLeft.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
                txtNumberColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtNumberColumnAsLeft);

                //standard
                DataGridViewTextBoxColumn txtStandardAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtStandardAscColumnAsLeft.Name = "txtStandardAscColumnAsLeft";
                txtStandardAscColumnAsLeft.ReadOnly = true;
                txtStandardAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // As in the as-found grid, standard columns take the input unit and the later
                // columns the output unit.
                txtStandardAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtStandardAscColumnAsLeft);
                
                DataGridViewTextBoxColumn txtStandardDesColumnAsLeft = new DataGridViewTextBoxColumn();
                txtStandardDesColumnAsLeft.Name = "txtStandardDesColumnAsLeft";
                txtStandardDesColumnAsLeft.ReadOnly = true;
                txtStandardDesColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtStandardDesColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_STANDARD"), calTask.UUTData.InputUnitName);
                txtStandardDesColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtStandardDesColumnAsLeft);

                //expected
                DataGridViewTextBoxColumn txtExpectedAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtExpectedAscColumnAsLeft.Name = "txtExpectedAscColumnAsLeft";
                txtExpectedAscColumnAsLeft.ReadOnly = true;
                txtExpectedAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ASC_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtExpectedAscColumnAsLeft);

                DataGridViewTextBoxColumn txtExpectedDesColumnAsLeft = new DataGridViewTextBoxColumn();
                txtExpectedDesColumnAsLeft.Name = "txtExpectedDesColumnAsLeft";
                txtExpectedDesColumnAsLeft.ReadOnly = true;
                txtExpectedDesColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtExpectedDesColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_DES_EXPECTED"), calTask.UUTData.OutputUnitName);
                txtExpectedDesColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtExpectedDesColumnAsLeft);

                //indicator
                DataGridViewTextBoxColumn txtIndicatorAscColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorAscColumnAsLeft.Name = "txtIndicatorAscColumnAsLeft";
                txtIndicatorAscColumnAsLeft.ReadOnly = true;
                txtIndicatorAscColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorAscColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_ASC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorAscColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorAscColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorDescColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorDescColumnAsLeft.Name = "txtIndicatorDescColumnAsLeft";
                txtIndicatorDescColumnAsLeft.ReadOnly = true;
                txtIndicatorDescColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorDescColumnAsLeft.HeaderText = string.Format(MessageManager.GetMessage("UUT_ITEM_DESC_INDICATOR"), calTask.UUTData.OutputUnitName);
                txtIndicatorDescColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorDescColumnAsLeft);

                DataGridViewTextBoxColumn txtIndicatorColumnAsLeft = new DataGridViewTextBoxColumn();
                txtIndicatorColumnAsLeft.Name = "txtIndicatorColumnAsLeft";
                txtIndicatorColumnAsLeft.ReadOnly = true;
                txtIndicatorColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtIndicatorColumnAsLeft.HeaderText = MessageManager.GetMessage("UUT_ITEM_INDICATOR");
                txtIndicatorColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvCalDataAsLeftADT761.Columns.Add(txtIndicatorColumnAsLeft);

                //hysteresis
                DataGridViewTextBoxColumn txtHysteresisColumnAsLeft = new DataGridViewTextBoxColumn();
                txtHysteresisColumnAsLeft.Name = "txtHysteresisColumnAsLeft";
                txtHysteresisColumnAsLeft.ReadOnly = true;
                txtHysteresisColumnAsLeft.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                txtHysteresisColumnAsLeft.HeaderText = MessageManager.GetMessage("UUT_ITEM_HYSTERESIS");
                txtHysteresisColumnAsLeft.SortMode = DataGridViewColumnSortMode.NotSortable;
                // This is the last of the nine as-left columns; after it the grid layouts for both
                // stages are complete.
                this.dgvCalDataAsLeftADT761.Columns.Add(txtHysteresisColumnAsLeft);
            }
            
            //table
            this.SetFenvoLixIPConverterData(1, calTask);
            
            //last cycle button enable
            if (calTask.Repeats == 1)
            {
                // With a Repeats value of exactly 1, the chained assignment sets all four buttons,
                // back and forward for both stages, to false.
                tsbtnLastCycleAsFound.Enabled = tsbtnLastCycleAsLeft.Enabled = this.tsbtnNextCycleAsFound.Enabled = this.tsbtnNextCycleAsLeft.Enabled = false;
            }
            else
            {
                // Any other Repeats value, including 0 or a negative one, reaches this branch:
                // both back buttons are disabled and both forward buttons are enabled, so with
                // Repeats of 3 only the forward buttons can be used right after the refresh.
                // SetFenvoLixIPConverterData has just been called with 1 as its first argument.
                tsbtnLastCycleAsFound.Enabled = tsbtnLastCycleAsLeft.Enabled = false;
                this.tsbtnNextCycleAsFound.Enabled = this.tsbtnNextCycleAsLeft.Enabled = true;
            }
        }
    }
}
