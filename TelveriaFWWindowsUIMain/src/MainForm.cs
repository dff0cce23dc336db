/*
 * Hosts the main window: a left navigator strip and a File menu both switch among five full-size
 * panels that InitializeControl creates once, and each switch raises a private event so the panel
 * reloads its data. The constructor sets the deploy version before InitializeControl, because
 * every panel copies it at creation. It also builds the panels before opening the instruments
 * panel, which is found by control name. The upload and download panels share the static machine
 * and temperature lists. They call back here when a reference scan starts or ends, which locks
 * navigation and closing, and when a device must be matched to a stored record by serial number.
 * The Help menu also stages and launches an external updater with Base64-encoded arguments.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Base;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.Machine.FenvoLix;
using System.Diagnostics;
using System.Threading;
using System.Reflection;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Only the first element of args is read, as the deploy version; with no arguments it is
        /// 0. A version of 0 shows the deploy-configuration label and caps how many new reference
        /// records the device-update methods will insert. Any failure during setup is shown in an
        /// error box rather than thrown, so the form can still open partly built.
        /// </summary>
        public MainForm(params int[] args)
        {
            try
            {
                InitializeComponent();

                // The null check matters because a caller can pass an explicit null array to a
                // params parameter; any elements after the first are ignored.
                if (args != null && args.Length>0)
                {
                    _systemDeployVersion = args[0];
                }
                else
                {
                    _systemDeployVersion = 0;
                }

                // The label is visible only for version 0. Any other value, negative ones
                // included, hides it.
                if (_systemDeployVersion == 0)
                {
                    tslblDeployConfiguration.Visible = true;
                }
                else
                {
                    tslblDeployConfiguration.Visible = false;
                }

                this.CenterToParent();

                // The language menu item is hidden when the language service reports
                // single-language support, so its click handler is unreachable in that case.
                if (!LanguageSelect.SoftwareLangService.IsMultiLangsSupport) tsbtnLanguage.Visible = false;
                // Must stay after the deploy version is set and before the instruments click
                // below. The panels copy SystemDeployVersion when they are created, and the click
                // finds its panel by name in pnlMain.
                InitializeControl();               

               

                // Read before the first panel switch, because every switch builds the window title
                // from this value.
                _productName = GlobalParameters.AssemblyProduct;

                // Opens the instruments panel at start-up by calling the click handler directly.
                // The sender is null, which the handler never reads.
                tsbtnInstruments_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs even when setup failed, so the window comes forward whether or not the
                // panels were built.
                this.BringToFront();
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #region Event
        /// <summary>
        /// Shared by the instruments navigator button and the matching File menu item. In both
        /// cases the navigator button is the one highlighted. The title becomes "product - button
        /// text". The panel is then brought to the top of pnlMain's z-order, which is what makes it
        /// the one seen, since every panel is docked to fill the same area.
        /// </summary>
        private void tsbtnInstruments_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format("{0} - {1}", _productName, this.tsbtnInstruments.Text);

                RefreshToolStripSelectedState(this.tsbtnInstruments);


                // If no control by this name exists, for example because InitializeControl failed,
                // only the title and highlight change and no data event is raised.
                if (pnlMain.Controls.ContainsKey("InstrumentsControl"))
                {
                    pnlMain.Controls["InstrumentsControl"].Visible = true;
                    pnlMain.Controls["InstrumentsControl"].BringToFront();
                    // The event is raised on every switch, not just the first, so the panel
                    // reloads its instruments each time it is shown.
                    if (InitializeInstrumentsDataEvent != null)
                    {
                        InitializeInstrumentsDataEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Handles the reference button and the test-instruments menu item. The key
        /// "EquipmentControl" must match the Name that InitializeControl gives the reference panel.
        /// </summary>
        private void tsbtnEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format("{0} - {1}", _productName, this.tsbtnReference.Text);

                RefreshToolStripSelectedState(this.tsbtnReference);

                // Panels that were shown earlier keep Visible set to true. Only BringToFront
                // decides which one ends up on top.
                if (pnlMain.Controls.ContainsKey("EquipmentControl"))
                {
                    pnlMain.Controls["EquipmentControl"].Visible = true;
                    pnlMain.Controls["EquipmentControl"].BringToFront();

                    if (InitializeReferenceDataEvent != null)
                    {
                        InitializeReferenceDataEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same pattern as the other switches, for the schedule panel; the schedule data event
        /// reloads it on every switch.
        /// </summary>
        private void tsbtnCalibrationSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format("{0} - {1}", _productName, this.tsbtnCalibrationSchedule.Text);

                RefreshToolStripSelectedState(this.tsbtnCalibrationSchedule);

                if (pnlMain.Controls.ContainsKey("QueryScheduleControl"))
                {
                    pnlMain.Controls["QueryScheduleControl"].Visible = true;
                    pnlMain.Controls["QueryScheduleControl"].BringToFront();

                    if (InitializeScheduleDataEvent != null)
                    {
                        InitializeScheduleDataEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Wired to both the upload menu item and the navigator button field named for download.
        /// The name mismatch is harmless here, because the handler only uses that button's text and
        /// highlight.
        /// </summary>
        private void tsbtnUploadData_Click(object sender, EventArgs e)
        {
            try
            {
                // The title uses the navigator button's text, so the menu item's own text never
                // appears in the window title.
                this.Text = string.Format("{0} - {1}", _productName, this.tsbtnDownloadData.Text);

                RefreshToolStripSelectedState(this.tsbtnDownloadData);

                if (pnlMain.Controls.ContainsKey("UploadDataControl"))
                {
                    pnlMain.Controls["UploadDataControl"].Visible = true;
                    pnlMain.Controls["UploadDataControl"].BringToFront();
                    if (InitialUploadCalibrationDataEvent != null)
                    {
                        InitialUploadCalibrationDataEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Switches to the panel named "DownloadDataControl" and raises the task-loading event. The
        /// task-box button and its menu item both route here.
        /// </summary>
        private void tsbtnDownloadTasks_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format("{0} - {1}", _productName, this.tsbtnTaskBox.Text);

                RefreshToolStripSelectedState(this.tsbtnTaskBox);

                if (pnlMain.Controls.ContainsKey("DownloadDataControl"))
                {
                    pnlMain.Controls["DownloadDataControl"].Visible = true;
                    pnlMain.Controls["DownloadDataControl"].BringToFront();

                    if (LoadDownloadTaskDataEvent != null)
                    {
                        LoadDownloadTaskDataEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the about dialog modally. Any exception from creating or showing it is swallowed
        /// without a message.
        /// </summary>
        private void tsbtnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutForm aboutFrm = new AboutForm();
                aboutFrm.ShowDialog();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds a Version from the file's FileVersion string. A null or badly formed version
        /// string makes the Version constructor throw, and the caller's catch then skips the
        /// staging step.
        /// </summary>
        private Version GetVersionFromFile(string filePath)
        {
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(filePath);
            return new Version(versionInfo.FileVersion);
        }
        /// <summary>
        /// Works in two stages, each with its own try. The first copies the updater folder shipped
        /// with the program into the roaming app-data directory when that copy is missing or older.
        /// The second launches whichever updater executable exists and passes this process's
        /// details to it. A failure in staging never stops the launch attempt.
        /// </summary>
        private void tsbtnCheckUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Staging happens only when a LiveUpdater folder sits beside the running
                // executable. Without it, the launch stage uses whatever copies already exist.
                if (Directory.Exists(Application.StartupPath + "\\LiveUpdater"))
                {
                    // When no updater exists in roaming app data yet, the bundled folder is copied
                    // there without any version check.
                    if (!File.Exists(string.Format(@"{0}\LiveUpdater.exe", GlobalParameters.SoftwareAppDataRoamingDirectoryPath)))
                    {
                        FileCover.SetUpdateFile(Application.StartupPath + "\\LiveUpdater", GlobalParameters.SoftwareAppDataRoamingDirectoryPath);
                    }
                    else
                    {
                        // The bundled version is read from the LiveUpdater subfolder, and the
                        // installed one from roaming app data.
                        Version versionInExe, versionInWD;
                        versionInExe = GetVersionFromFile(string.Format(@"{0}\LiveUpdater\LiveUpdater.exe", Application.StartupPath));
                        versionInWD = GetVersionFromFile(string.Format(@"{0}\LiveUpdater.exe", GlobalParameters.SoftwareAppDataRoamingDirectoryPath));

                        if (versionInExe.Major > versionInWD.Major ||
                            (versionInExe.Major == versionInWD.Major && versionInExe.Minor > versionInWD.Minor) ||
                            (versionInExe.Major == versionInWD.Major && versionInExe.Minor == versionInWD.Minor && versionInExe.Build > versionInWD.Build))
                        {
                            FileCover.SetUpdateFile(Application.StartupPath + "\\LiveUpdater", GlobalParameters.SoftwareAppDataRoamingDirectoryPath);
                        }
                    }
                }
            }
            catch { }

            // Launch stage. A Win32Exception from starting the process is ignored silently, while
            // any other exception is shown with its stack trace.
            try
            {
                string softWareUpdaterFilePath = string.Format(@"{0}\LiveUpdater.exe", GlobalParameters.SoftwareAppDataRoamingDirectoryPath);
                // Falls back to an updater placed directly in the startup folder, not the
                // LiveUpdater subfolder checked during staging.
                if (!File.Exists(softWareUpdaterFilePath))
                {
                    softWareUpdaterFilePath = string.Format(@"{0}\LiveUpdater.exe", (Application.StartupPath));
                }

                // If neither location has the executable, the user sees the localized
                // "Update_Software_Not_Exist" message.
                if (File.Exists(softWareUpdaterFilePath))
                {
                    Process p = Process.GetCurrentProcess();
                    string softWareName = GlobalParameters.AssemblyTitle;
                    string softWareCompany = GlobalParameters.AssemblyCompany;
                    string softWareVersion = GlobalParameters.AssemblyVersion.ToString(3);
                    // The cover path is the parent of the startup folder, one level above the
                    // running executable's directory.
                    string softWareCoverPath = Path.GetDirectoryName(Application.StartupPath);
                    // Both URLs come from the "Update" section of the update profile INI file. If
                    // either key yields an empty string, the check below abandons the launch.
                    string softWareUpdatePackURL = CommonMethod.ReadINIValue(GlobalParameters.SoftwareUpdateProfileFilePath, "Update", "UpdateZipURL");
                    string softWareUpdateINIURL = CommonMethod.ReadINIValue(GlobalParameters.SoftwareUpdateProfileFilePath, "Update", "INIURL");

                    // Any empty value ends the method silently: no updater starts and no message
                    // is shown.
                    if (p.Id.ToString() == string.Empty || softWareName == string.Empty || softWareVersion == string.Empty ||
                        softWareUpdatePackURL == string.Empty || softWareUpdateINIURL == string.Empty || softWareCompany == string.Empty || p.MainModule.FileName == string.Empty)
                        return;

                    // Each setting is passed as key=value. For example, the PID entry reads
                    // "SoftWarePID=1234", and the culture entry takes the UI thread's current
                    // culture name.
                    List<string> obj = new List<string>();
                    obj.Add(string.Format("SoftWarePID={0}", p.Id.ToString()));
                    obj.Add(string.Format("SoftWareFileName={0}", p.MainModule.FileName));
                    obj.Add(string.Format("SoftWareName={0}", softWareName));
                    obj.Add(string.Format("SoftWareVersion={0}", softWareVersion));
                    obj.Add(string.Format("SoftWareUpdatePackURL={0}", softWareUpdatePackURL));
                    obj.Add(string.Format("SoftWareUpdateINIURL={0}", softWareUpdateINIURL));
                    obj.Add(string.Format("SoftWareCulture={0}", Thread.CurrentThread.CurrentUICulture));
                    obj.Add(string.Format("SoftWareCoverPath={0}", softWareCoverPath));
                    obj.Add(string.Format("SoftWareCompany={0}", softWareCompany));

                    // The pairs are joined with "&" and then Base64-encoded, so the whole set
                    // travels as a single command-line argument made only of Base64 characters.
                    // The text is encoded with the system's default code page, so the updater must
                    // decode with the same one.
                    string args = string.Empty;
                    args = string.Join("&", obj.ToArray()); 
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(args);
                    args = System.Convert.ToBase64String(bytes);

                    ProcessStartInfo info = new ProcessStartInfo();
                    info.FileName = softWareUpdaterFilePath;
                    info.Arguments = args;
                    Process.Start(info);
                }
                else
                {
                    MessageBox.Show(MessageManager.GetMessage("Update_Software_Not_Exist"), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Win32Exception)
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Close raises FormClosing, so the scan lock, the updater check and the exit confirmation
        /// all apply to this menu item too.
        /// </summary>
        private void tsmExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any exception here is swallowed and the close is not cancelled, so a failure in the
        /// checks lets the window close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // While a reference scan is running, every close is refused, whatever its reason.
                if (!_canCloseWindows)
                {
                    e.Cancel = true;
                    return;
                }

                // The prompts apply only to user and task-manager closes. Other reasons, such as
                // an application exit call, skip them and close straight away.
                if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
                {
                    try
                    {
                        // Matches any running process named LiveUpdater, not only one started by
                        // this form. While one exists the user is told and the close is cancelled.
                        Process[] processList = Process.GetProcessesByName("LiveUpdater");
                        if (processList.Length > 0)
                        {
                            DialogResult res2 = MessageBox.Show(string.Format(MessageManager.GetMessage("Exit_Software_With_Updater_Running"), _productName), MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }
                        Assembly asm = Assembly.GetExecutingAssembly();
                        AssemblyProductAttribute asmProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
                        string pdtName = asmProduct.Product;
                        // Button2 (No) is the default, so pressing Enter keeps the program open.
                        DialogResult dlg = MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_ARE_YOU_WANT_TO_EXIT"), pdtName), MessageManager.GetMessage("MESSAGE_Q_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dlg == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Disposes the form from inside its own closing handler after the user
                        // confirms.
                        this.Dispose();
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }

        #endregion

        #region Method
        /// <summary>
        /// Builds all five panels, hidden and docked to fill pnlMain. Each is named with the key
        /// its click handler looks up, and each panel's reload method is subscribed to the matching
        /// private event. The upload and download panels also receive the shared static lists and
        /// report scans and device updates back to this form.
        /// </summary>
        void InitializeControl()
        {
            #region InstrumentsControl
            // Clears pnlMain first, so a repeated call starts from an empty panel instead of
            // adding duplicate names.
            pnlMain.Controls.Clear();
            
            InstrumentsControl instrumentsControl = new InstrumentsControl();
            // ContainsKey and the indexer find controls by Name, so this string and the one in the
            // click handler must change together.
            instrumentsControl.Name = "InstrumentsControl";
            instrumentsControl.Dock = DockStyle.Fill;
            instrumentsControl.Visible = false;
            instrumentsControl.SystemDeployVersion = _systemDeployVersion;
            this.InitializeInstrumentsDataEvent += new InitializeDataHandler(instrumentsControl.LoadInstruments);
            pnlMain.Controls.Add(instrumentsControl);
            #endregion

            #region ReferenceControl
            ReferenceControl equipmentControl = new ReferenceControl();
            // The reference panel is named "EquipmentControl", the key that tsbtnEquipment_Click
            // expects.
            equipmentControl.Name = "EquipmentControl";
            equipmentControl.Dock = DockStyle.Fill;
            equipmentControl.Visible = false;
            equipmentControl.SystemDeployVersion = _systemDeployVersion;
            this.InitializeReferenceDataEvent += new InitializeDataHandler(equipmentControl.LoadEquipment);
            pnlMain.Controls.Add(equipmentControl);
            #endregion

            #region QueryScheduleControl
            QueryScheduleControl queryScheduleControl = new QueryScheduleControl();
            queryScheduleControl.Name = "QueryScheduleControl";
            queryScheduleControl.Dock = DockStyle.Fill;
            queryScheduleControl.Visible = false;
            queryScheduleControl.SystemDeployVersion = _systemDeployVersion;
            this.InitializeScheduleDataEvent += new InitializeDataHandler(queryScheduleControl.LoadInstruments);
            pnlMain.Controls.Add(queryScheduleControl);
            #endregion

            #region UploadDataControl
            UploadDataControl uploadDataControl = new UploadDataControl();
            uploadDataControl.Name = "UploadDataControl";
            uploadDataControl.Dock = DockStyle.Fill;
            uploadDataControl.Visible = false;
            uploadDataControl.SystemDeployVersion = _systemDeployVersion;
            // Upload and download are given the same static list objects, so a machine added
            // through one is seen by the other.
            uploadDataControl.MachineArray = _machineArray;
            uploadDataControl.TemperatureArray = _temperatureArray;
            // Scan progress may arrive from a worker thread; RefreshScanReference moves it onto
            // the UI thread before any control is touched.
            uploadDataControl.ScanReferenceEvent += new ScanReferenceHandler(RefreshScanReference);
            uploadDataControl.UpdateReferenceEvent += new UpdateReferenceHandler(UpdateEquipmentData);

            this.InitialUploadCalibrationDataEvent += new InitializeDataHandler(uploadDataControl.InitialUploadCalibrationData);
            pnlMain.Controls.Add(uploadDataControl);
            #endregion

            #region DownloadDataControl
            DownloadDataControl downloadDataControl = new DownloadDataControl();
            downloadDataControl.Name = "DownloadDataControl";
            downloadDataControl.Dock = DockStyle.Fill;
            downloadDataControl.Visible = false;
            downloadDataControl.SystemDeployVersion = _systemDeployVersion;
            downloadDataControl.MachineArray = _machineArray;
            downloadDataControl.TemperatureArray = _temperatureArray;
            downloadDataControl.ScanReferenceEvent += new ScanReferenceHandler(RefreshScanReference);
            downloadDataControl.UpdateReferenceEvent += new UpdateReferenceHandler(UpdateEquipmentData);

            // The download panel reloads its tasks through LoadTasks each time the task-box switch
            // raises this event.
            this.LoadDownloadTaskDataEvent += new InitializeDataHandler(downloadDataControl.LoadTasks);
            pnlMain.Controls.Add(downloadDataControl);
            #endregion
        }

        /// <summary>
        /// Begin disables the menu and the navigator and blocks closing, and Finish restores all
        /// three. Any other enum value changes nothing, so a scan that never reports Finish leaves
        /// the window locked.
        /// </summary>
        void ScanReference(ScanProgressEnum scanProgress)
        {
            switch (scanProgress)
            {
                case ScanProgressEnum.Begin:
                    msMain.Enabled = false;
                    tsNavigator.Enabled = false;
                    _canCloseWindows = false;
                    break;
                case ScanProgressEnum.Finish:
                    msMain.Enabled = true;
                    tsNavigator.Enabled = true;
                    _canCloseWindows = true;
                    break;
            }
        }

         /// <summary>
         /// Re-invokes itself on the UI thread when called from another thread. Invoke waits until
         /// the UI thread has applied the change, so the scanning thread resumes only after the
         /// controls are updated.
         /// </summary>
         void RefreshScanReference(ScanProgressEnum scanProgress)
        {
            if (InvokeRequired)
            {
                ScanReferenceHandler scanEventHandler = new ScanReferenceHandler(RefreshScanReference);
                this.Invoke(scanEventHandler, new object[] { scanProgress });
            }
            else
            {
                this.ScanReference(scanProgress);
            }
        }

        /// <summary>
        /// Highlights any clicked item on the navigator, the deploy label included. It runs
        /// alongside each button's own Click handler, which sets the same highlight.
        /// </summary>
        private void tsNavigator_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                RefreshToolStripSelectedState(e.ClickedItem);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs once from the static constructor, before any MainForm exists. It loads the
        /// temperature units and starts an empty machine list. An exception is rethrown to the
        /// static constructor, which shows it, and a list not yet assigned at that point stays null
        /// when passed to the panels.
        /// </summary>
        private static void InitializeGlobeParameters()
        {
            try
            {
                MasterUIProcess uiProcess = new MasterUIProcess();

                _temperatureArray = uiProcess.GetTemperatureUnitList();
                _machineArray = new List<Machine.Base.BaseMachine>();
            }
            catch (Exception ex)
            {
               throw ex;
            }
        }

        /// <summary>
        /// Resets every item on the selected item's strip to GradientActiveCaption and then makes
        /// the selected one transparent, so the marked item shows the strip's background. A null
        /// item is ignored. The item must currently sit on a strip for GetCurrentParent to return
        /// one.
        /// </summary>
        private void RefreshToolStripSelectedState(ToolStripItem selectItem)
        {
            if (selectItem == null)
            {
                return;
            }

            ToolStrip tsParent = selectItem.GetCurrentParent();

            foreach (ToolStripItem item in tsParent.Items)
            {
                item.BackColor = Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }

            selectItem.BackColor = System.Drawing.Color.Transparent;
        }

        private void dDispose()
        {
            try
            {
                if (_machineArray != null)
                {
                    foreach (BaseMachine machine in _machineArray)
                    {
                        machine.Dispose();
                    }
                }
                this.Dispose();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Chooses the device-specific update by the machine's reference type: DPC and APC each
        /// cast to their own machine class. Other types are ignored, and a null argument returns at
        /// once. If the machine object is not of the class its type implies, the cast throws to the
        /// caller.
        /// </summary>
        private void UpdateEquipmentData(UpdateReferenceEventArgs args)
        {
            if (args == null)
            {
                return;
            }

            switch (args.Machine.ReferenceVersion.ReferenceType)
            {
                case ReferenceTypeEnum.DPC:
                    ADT223AMachine cst223Machine = (ADT223AMachine)args.Machine;
                    UpdateADT223AEquipmentData(cst223Machine);
                    break;
                case ReferenceTypeEnum.APC:
                    FenvoLixMachine cst811Machine = (FenvoLixMachine)args.Machine;
                    UpdateFenvoLixEquipmentData(cst811Machine);
                    break;
                default:
                    break;
            }
        }

        private bool EqualWithcEquipment()
        {
            bool isEqualEquipment = true;
            return isEqualEquipment;
        }

        /// <summary>
        /// Reads the serial number from the device and looks up a stored reference record. If there
        /// is none, it inserts a new one, unless version 0 has reached the demo cap. It then
        /// attaches the record to the machine and closes the machine's serial port if it is open.
        /// </summary>
        private void UpdateADT223AEquipmentData(ADT223AMachine cst223Machine)
        {
            string sn = cst223Machine.GetMachineSequence();

            ReferenceUIProcess equipmentProcess = new ReferenceUIProcess();

            ReferenceData equipmentData = equipmentProcess.GetEquipmentDataListBySerialNumber(sn);

            // Only an unknown serial number leads to the cap check and insert; a known device
            // reuses its stored record unchanged.
            if (equipmentData == null)
            {
                // The demo cap applies only to deploy version 0. Once the stored count reaches
                // Constant.MAXIMUM_DEMO_REFERENCES_COUNT, the user is told and the method returns
                // before attaching a record or closing the port.
                if (_systemDeployVersion == 0)
                {
                    int equipmentCount = equipmentProcess.GetEquipmentCount();
                    if (equipmentCount >= Constant.MAXIMUM_DEMO_REFERENCES_COUNT)
                    {
                        MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"),
                            Constant.MAXIMUM_DEMO_REFERENCES_COUNT),
                            MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                        return;
                    }
                }

                equipmentData = new ReferenceData();
                // The new ID is whatever GetMaxEquipmentID returns; no adjustment is made here.
                equipmentData.ReferenceID = equipmentProcess.GetMaxEquipmentID();
                equipmentData.SerialNumber = sn;
                equipmentData.Model = cst223Machine.GetMachineModel();
                equipmentData.ReferenceVersion = cst223Machine.ReferenceVersion;
                equipmentData.UpdateDateTime = DateTime.Now;
                equipmentProcess.InsertEquipmentData(equipmentData);
            }

            // Reached for both a found record and a newly inserted one, so the machine always
            // carries the record that matches its serial number.
            cst223Machine.EquipData = equipmentData;
            if (cst223Machine.SerialPort.IsOpen)
            {
                cst223Machine.SerialPort.Close();
            }
        }

        /// <summary>
        /// Mirrors the DPC path for APC devices, including the demo cap and the closing of the
        /// serial port.
        /// </summary>
        private void UpdateFenvoLixEquipmentData(FenvoLixMachine cst811Machine)
        {
            string sn = cst811Machine.GetMachineSequence();

            ReferenceUIProcess equipmentProcess = new ReferenceUIProcess();

            ReferenceData equipmentData = equipmentProcess.GetEquipmentDataListBySerialNumber(sn);

            if (equipmentData == null)
            {
                if (_systemDeployVersion == 0)
                {
                    int equipmentCount = equipmentProcess.GetEquipmentCount();
                    if (equipmentCount >= Constant.MAXIMUM_DEMO_REFERENCES_COUNT)
                    {
                        MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"), 
                            Constant.MAXIMUM_DEMO_REFERENCES_COUNT),
                            MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                        return;
                    }
                }

                equipmentData = new ReferenceData();
                equipmentData.ReferenceID = equipmentProcess.GetMaxEquipmentID();
                equipmentData.SerialNumber = sn;
                // The model is taken from GetMachineType here, where the DPC path uses
                // GetMachineModel.
                equipmentData.Model = cst811Machine.GetMachineType();
                equipmentData.ReferenceVersion = cst811Machine.ReferenceVersion;
                equipmentData.UpdateDateTime = DateTime.Now;
                equipmentProcess.InsertEquipmentData(equipmentData);
            }

            cst811Machine.EquipData = equipmentData;
            if (cst811Machine.SerialPort.IsOpen)
            {
                cst811Machine.SerialPort.Close();
            }
        }
        #endregion Method

        /// <summary>
        /// Opens the certificate settings dialog modally, with no error handling of its own.
        /// </summary>
        private void tsbtnCertificate_Click(object sender, EventArgs e)
        {
            var form = new CertificateForm();
            form.ShowDialog();
        }

        private void tsbtnLanguage_Click(object sender, EventArgs e)
        {
            // The dialog returns whether a restart is needed. Restart exits through FormClosing,
            // so a running scan can still block it, while the user-close prompts do not apply.
            var bRestart = LanguageSelect.SoftwareLangService.ShowLanguageDialog();
            if (bRestart) System.Windows.Forms.Application.Restart();
        }

        /// <summary>
        /// No try block here, unlike the navigation handlers, so an exception from the log export
        /// is not shown by this form.
        /// </summary>
        private void tsbtnErrorLog_Click(object sender, EventArgs e)
        {
            TraceLog.ExportErrorLogsToZip();
        }
    }
}
