/*
 * Lists instruments in a grid and runs the toolbar actions on them: query, add, edit and delete.
 * The WHERE text from the query dialog is kept in _queryText and every reload passes it to
 * InstrumentUIProcess, so a later add, edit or delete reloads the grid with the same filter. Each
 * grid row carries its InstrumentData in Tag, which edit and delete read back. Adding and editing
 * go through modal instrument forms, and this control only reloads the grid after one of them
 * returns OK. CanAddInstrument limits adding when SystemDeployVersion is 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.UUT;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Instruments view: lists, queries, adds, edits and deletes the instruments under test.
    /// </summary>
    public partial class InstrumentsControl : UserControl
    {
        #region Private Variable
        /// <summary>
        /// System Deploy Version(System Enhanced Configuration Version : 1, Demo Version : 0)
        /// </summary>
        private int _systemDeployVersion = default(int);

        /// <summary>
        /// The WHERE text of the last query; empty lists every instrument.
        /// </summary>
        private string _queryText = string.Empty;
        #endregion

        #region Public Properties
        /// <summary>
        /// Read by the Load handler and by CanAddInstrument. The host must set it before the
        /// control loads for the label to match, while the add limit reads it afresh at each click.
        /// </summary>
        public int SystemDeployVersion
        {
            get { return _systemDeployVersion; }
            set { _systemDeployVersion = value; }
        }
        #endregion

        public InstrumentsControl()
        {
            InitializeComponent();
        }

        private void InstrumentsControl_Load(object sender, EventArgs e)
        {
            // The deploy-configuration label shows only for version 0, and any other value hides
            // it. It is set once here, so a later change of SystemDeployVersion does not update
            // it.
            tslblDeployConfiguration.Visible = SystemDeployVersion == 0;
        }

        #region Event
        private void tsbtnQuery_Click(object sender, EventArgs e)
        {
            QueryInstrumentForm queryForm = new QueryInstrumentForm();
            // Cancel keeps the previous filter and does not reload the grid. OK replaces the
            // filter, and an empty QueryText lists every instrument again.
            if (queryForm.ShowDialog() == DialogResult.OK)
            {
                _queryText = queryForm.QueryText;
                LoadInstruments();
            }
        }

        private void tsmiNewDialPressureGauge_Click(object sender, EventArgs e)
        {
            // Only dial pressure gauges and flow volume totalizers can be created from this
            // toolbar. Both pass the demo limit check first, and a refused add opens no form.
            if (CanAddInstrument())
            {
                ShowInstrumentForm(new UUTDialPressureGaugesForm(ApplicationMode.Add));
            }
        }

        private void tsmiNewFlowVolumeTotalizer_Click(object sender, EventArgs e)
        {
            if (CanAddInstrument())
            {
                ShowInstrumentForm(new UUTFlowVolumeTotalizersForm(ApplicationMode.Add));
            }
        }

        private void tsbtnEditInstrument_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected the handler stops with an information message. Otherwise
                // only SelectedRows[0] is edited, even when several rows are selected.
                if (dgvInstruments.SelectedRows.Count == 0)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_EDIT_NO_SELECTED, MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The cast relies on LoadInstruments having set each row's Tag to its
                // InstrumentData.
                InstrumentData instrumentData = (InstrumentData)dgvInstruments.SelectedRows[0].Tag;
                // The edit form is chosen by the stored type. The two types that can be added open
                // their forms filled with the data, and every other type, although it is listed,
                // gets the not-supported message.
                switch (instrumentData.UutTypeID)
                {
                    case InstrumentTypeEnum.P_DialPressureGauges:
                        UUTDialPressureGaugesForm dialForm = new UUTDialPressureGaugesForm(ApplicationMode.Edit);
                        dialForm.InstrumentData = instrumentData;
                        ShowInstrumentForm(dialForm);
                        break;
                    case InstrumentTypeEnum.Flow_FlowVolumeTotalizers:
                        UUTFlowVolumeTotalizersForm totalizerForm = new UUTFlowVolumeTotalizersForm(ApplicationMode.Edit);
                        totalizerForm.InstrumentData = instrumentData;
                        ShowInstrumentForm(totalizerForm);
                        break;
                    default:
                        MessageBox.Show(MessageManager.GetMessage("MESSAGE_I_NOT_SUPPORT"), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the selection, the cast or the form is reported with its
                // message, so it does not escape the handler.
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Deletes the selected instruments with their download-list rows, tasks and calibration data.
        /// </summary>
        private void tsbtnDeleteInstrument_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInstruments.SelectedRows.Count == 0)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_DELETE_NO_SELECTED, MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Button2 makes Cancel the default button, so pressing Enter deletes nothing.
                if (MessageBox.Show(CommonMessage.MESSAGE_Q_DELETE_ITEM, MessageManager.GetMessage("MESSAGE_Q_QUESTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                InstrumentUIProcess instrumentProcess = new InstrumentUIProcess();
                CalibrationTaskUIProcess taskProcess = new CalibrationTaskUIProcess();
                CalibrationDataUIProcess dataProcess = new CalibrationDataUIProcess();
                // Every selected row is deleted, not just the first, and each instrument's
                // dependent rows go before the instrument itself. The three process objects are
                // created once and reused for all rows. An exception stops the loop with the
                // earlier rows already deleted and skips the reload below, so the grid still shows
                // those rows until the next load.
                foreach (DataGridViewRow row in dgvInstruments.SelectedRows)
                {
                    InstrumentData instrumentData = (InstrumentData)row.Tag;
                    // The download list is found through the tasks, so it goes first.
                    taskProcess.DeleteDownloadTaskListByUUT(instrumentData.UUTID);
                    taskProcess.DeleteCalTasksByUUTID(instrumentData.UUTID);
                    dataProcess.DeleteCalDataByUUTID(instrumentData.UUTID);
                    instrumentProcess.DeleteInstrumentData(instrumentData);
                }
                LoadInstruments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void dgvInstruments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when a header is double-clicked, and that case is ignored. A
            // double-click on a cell reuses the edit handler, which acts on the selected row.
            if (e.RowIndex >= 0)
            {
                tsbtnEditInstrument_Click(sender, e);
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Lists the instruments that match the last query.
        /// </summary>
        public void LoadInstruments()
        {
            InstrumentUIProcess uiProcess = new InstrumentUIProcess();
            List<InstrumentData> instrumentDataList = uiProcess.GetInstrumentDataList(_queryText);

            // The grid is rebuilt from scratch on each load, so no row keeps a Tag from an earlier
            // list.
            dgvInstruments.Rows.Clear();
            foreach (InstrumentData instrumentData in instrumentDataList)
            {
                // The first cell is a running number taken from the row count before Add, so the
                // rows read 1, 2, 3 in list order. The range cell is blank when the input unit
                // name is null or empty; otherwise, for example, min 0, max 10 and unit bar give
                // "0 ~ 10 bar". Both dates are shown as yyyy-MM-dd.
                int index = dgvInstruments.Rows.Add(dgvInstruments.Rows.Count + 1, instrumentData.Identity, GetInstrumentTypeText(instrumentData.UutTypeID),
                    string.IsNullOrEmpty(instrumentData.InputUnitName) ? string.Empty : string.Format("{0} ~ {1} {2}", instrumentData.InputMinNativeString, instrumentData.InputMaxNativeString, instrumentData.InputUnitName),
                    instrumentData.LastCalDate.ToString("yyyy-MM-dd"), instrumentData.NextCalDate.ToString("yyyy-MM-dd"));
                dgvInstruments.Rows[index].Tag = instrumentData;
            }
        }

        /// <summary>
        /// In the sales edition no instrument is added once the demo count is stored.
        /// </summary>
        private bool CanAddInstrument()
        {
            InstrumentUIProcess uiProcess = new InstrumentUIProcess();
            // The stored count is read at each click, and only version 0 is limited. With the
            // maximum at M, adding is allowed while fewer than M instruments are stored, so the
            // (M+1)th is refused and the message names M.
            if (SystemDeployVersion == 0 && uiProcess.GetInstrumentsCount() >= Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"), Constant.MAXIMUM_DEMO_INSTRUMENTS_COUNT),
                    MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The part-010 form saves the instrument itself; the list is reloaded after a save.
        /// </summary>
        private void ShowInstrumentForm(Form instrumentForm)
        {
            // Any result other than OK, such as Cancel or closing the window, leaves the grid as
            // it was.
            if (instrumentForm.ShowDialog() == DialogResult.OK)
            {
                LoadInstruments();
            }
        }

        /// <summary>
        /// Maps a stored type to its display text for the grid, and a type without a case shows as
        /// an empty cell. Nineteen types are mapped, more than the two this control can add or
        /// edit.
        /// </summary>
        private static string GetInstrumentTypeText(InstrumentTypeEnum uutType)
        {
            switch (uutType)
            {
                case InstrumentTypeEnum.RTD_IndicatorsRecorders: return Constant.INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS;
                case InstrumentTypeEnum.RTD_Transmitters: return Constant.INSTRUMENT_TYPE_RTD_TRANSMITTERS;
                case InstrumentTypeEnum.RTD_SwitchesThermostats: return Constant.INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS;
                case InstrumentTypeEnum.TC_IndicatorsRecorders: return Constant.INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS;
                case InstrumentTypeEnum.TC_Transmitters: return Constant.INSTRUMENT_TYPE_TC_TRANSMITTERS;
                case InstrumentTypeEnum.TC_SwitchesThermostats: return Constant.INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS;
                case InstrumentTypeEnum.Flow_Delta_PressureFlowmeters: return Constant.INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS;
                case InstrumentTypeEnum.Flow_InstantaneousFlowmeters: return Constant.INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS;
                case InstrumentTypeEnum.Flow_FlowVolumeTotalizers: return Constant.INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS;
                case InstrumentTypeEnum.Flow_TachometersVortexMeters: return Constant.INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS;
                case InstrumentTypeEnum.Loop_LoopIndicators: return Constant.INSTRUMENT_TYPE_LOOP_INDICATORS;
                case InstrumentTypeEnum.Loop_SignalIsolatorConverters: return Constant.INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS;
                case InstrumentTypeEnum.Loop_SensorsTransmitters: return Constant.INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS;
                case InstrumentTypeEnum.Loop_LimitSwitchesAlarms: return Constant.INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS;
                case InstrumentTypeEnum.P_DialPressureGauges: return Constant.INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES;
                case InstrumentTypeEnum.P_DigitalPressureGauges: return Constant.INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES;
                case InstrumentTypeEnum.P_PressureTransmitters: return Constant.INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS;
                case InstrumentTypeEnum.P_IPConverters: return Constant.INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS;
                case InstrumentTypeEnum.P_PressureSwitches: return Constant.INSTRUMENT_TYPE_PRESSURE_SWITCHES;
                default: return string.Empty;
            }
        }
        #endregion
    }
}
