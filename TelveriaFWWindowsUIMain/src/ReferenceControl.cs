/*
 * Lists reference records in a grid and edits the selected one through a details panel of text
 * boxes, a manufacturer combo box and an expiry date picker. LoadEquipment fills the grid from
 * ReferenceUIProcess, and each row keeps its ReferenceData in its Tag. Selecting a row copies that
 * record into the panel. The New and Edit buttons unlock the panel and set AppMode, which the Save
 * handler reads to choose between insert and update, so Save depends on one of them having run
 * first. While editing, SetEditState disables the grid, so the selected row cannot change under an
 * edit, and a deploy version of 0 caps how many rows New will accept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Telveria.FW.Common;
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.Main.Properties;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Reference Management Control
    /// </summary>
    public partial class ReferenceControl : UserControl
    {
        #region Private Variable
        /// <summary>
        /// Store Current Application Mode
        /// </summary>
        private ApplicationMode _appMode = ApplicationMode.Edit;

        /// <summary>
        /// System Deploy Version(System Enhanced Configuration Version : 1, Demo Version : 0)
        /// 系统的集成版本（试用版本为0，增强版本为1）
        /// </summary>
        private int _systemDeployVersion  = default(int);

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets and sets the application mode
        /// </summary>
        [DefaultValue(typeof(ApplicationMode))]
        [Category("Appearance")]
        public ApplicationMode AppMode
        {
            get { return this._appMode; }
            set { this._appMode = value; }
        }

        /// <summary>
        /// Gets and Sets System Deploy Version.
        /// 
        /// There are 2 deploy version of this system.
        /// 1, enhanced system(Full configuration) with no limitations
        /// 2, demo system version: only for sales person.
        /// 系统的集成版本（试用版本为0，增强版本为1）
        /// </summary>
        public int SystemDeployVersion
        {
            // A value of 0 shows the deploy configuration label on load and makes the New button
            // check the row limit; every other value does neither.
            get { return _systemDeployVersion; }
            set { _systemDeployVersion = value; }
        }

        #endregion

        /// <summary>
        /// Initialize Reference Control.
        /// </summary>
        public ReferenceControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load Equipment Control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EquipmentControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts in view state: editors, Save and Cancel are off and the grid is on.
                SetEditState(false);

                // SetEditState never touches serial number and model, so every caller sets these
                // two separately; they are unlocked only when a new record is being added.
                txtSerialNumber.Enabled = txtModel.Enabled = false;

                // The property must be set before the Load event fires; left at its default of 0,
                // the label is shown.
                if (SystemDeployVersion == 0)
                {
                    //Show The Configuration
                    tslblDeployConfiguration.Visible = true;

                }else
                {
                    //Hide The Configuration
                    tslblDeployConfiguration.Visible = false;

                }

            }catch(Exception ex)
            {
                // The exception message is placed into the localized format text, so the user sees
                // it inside the administrator notice.
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                            MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Add a new reference.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnNewEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                if (SystemDeployVersion == 0)
                {
                    // The check uses >=, so with a limit of 10 and 10 rows already shown, an
                    // eleventh record is refused before any editing starts.
                    if (dgvReference.Rows.Count >= Constant.MAXIMUM_DEMO_REFERENCES_COUNT)
                    {
                        //Demo version: for sales person only, limited number of references
                        MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_I_FOR_SALES_PERSON_ONLY"), Constant.MAXIMUM_DEMO_REFERENCES_COUNT),
                            MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                        return;
                    }

                }

                //Enable editing format
                SetEditState(true);

                // Unlike Edit, Add lets serial number and model be typed, since a new record needs
                // them.
                txtSerialNumber.Enabled = txtModel.Enabled = true;

                //Disable add new and search button
                tsbtnNewReference.Enabled = false;
                tsbtnEditReference.Enabled = false;
                tsbtnDeleteReference.Enabled = false;

                //Set edit mode
                AppMode = ApplicationMode.Add;

                //Ini item
                ClearItem();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Save Equipment Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSaveEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs before anything is read or sent; on failure it has already shown
                // a warning and moved focus, and returning still runs the finally block that
                // re-enables New.
                bool resultState = CheckDateValidity();
                if (!resultState)
                {
                    return;
                }

                // GetDate builds a fresh record from the panel fields with no ID; each branch
                // below fills ReferenceID before writing.
                ReferenceData equipData = GetDate();
                ReferenceUIProcess equipmentControl = new ReferenceUIProcess();

                resultState = true;

                switch (AppMode)
                {
                    case ApplicationMode.Add:

                        // The ID comes from GetMaxEquipmentID and is assigned before the insert,
                        // so the row added below carries the same ID that was stored.
                        equipData.ReferenceID = equipmentControl.GetMaxEquipmentID();
                        resultState = equipmentControl.InsertEquipmentData(equipData);

                        if (resultState)
                        {
                            // AddEquipment puts the new record in the first grid row.
                            AddEquipment(equipData);
                        }
                        break;

                    case ApplicationMode.Edit:

                        // This is the row that was selected when Edit was pressed, because the
                        // grid stays disabled while editing.
                        if (dgvReference.SelectedRows == null || dgvReference.SelectedRows.Count == 0)
                        {
                            MessageBox.Show(CommonMessage.MESSAGE_I_EDIT_NO_SELECTED, MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // The Tag holds the ReferenceData placed there by AddEquipment; only its
                        // ID is reused, so the update targets the stored record while every other
                        // field comes from the panel.
                        ReferenceData selectedEquipmentData = (ReferenceData)dgvReference.SelectedRows[0].Tag;

                        equipData.ReferenceID = selectedEquipmentData.ReferenceID;
                        resultState = equipmentControl.UpdateEquipmentData(equipData);

                        if (resultState)
                        {
                            // The old row is dropped and the updated record is inserted at the
                            // top, so an edited record moves to the first position.
                            dgvReference.Rows.Remove(dgvReference.SelectedRows[0]);
                            AddEquipment(equipData);

                        }
                        break;
                    // In View mode nothing is written and resultState stays true, so the handler
                    // just falls through to the view-state reset.
                    default:
                        break;
                }
                // On failure the edit state is left on, so the entered values remain and the user
                // can retry; the New button is still re-enabled by finally.
                if (!resultState)
                {
                    MessageBox.Show(MessageManager.GetMessage("MESSAGE_E_REFERENCE_NOT_SAVED"), MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (dgvReference.Rows.Count == 0)
                {
                    tsbtnEditReference.Enabled = false;
                    tsbtnDeleteReference.Enabled = false;

                }else
                {
                    // Each insert at index 0 shifts every other row, so all numbers are
                    // recomputed.
                    RefreshRowNumber();

                    // Clearing first makes the move to row 0 a real change of current cell, even
                    // if row 0 was current before.
                    dgvReference.CurrentCell = null;
                    dgvReference.CurrentCell = dgvReference.Rows[0].Cells[0];
                    dgvReference.Focus();

                    tsbtnEditReference.Enabled = true;
                    tsbtnDeleteReference.Enabled = true;
                }

                // AppMode is not set here; it keeps the Add or Edit value set when editing began.
                SetEditState(false);
                //Disable serial number
                txtSerialNumber.Enabled = txtModel.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }finally
            {
                // Runs on every exit, including failed validation, an early return and an
                // exception.
                tsbtnNewReference.Enabled   = true;
            }

        }

        /// <summary>
        /// Edit Equipment Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnEditReference_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit needs a selected row; without one it only informs the user and leaves the
                // state unchanged.
                if (dgvReference.SelectedRows == null || dgvReference.SelectedRows.Count == 0)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_EDIT_NO_SELECTED, 
                        MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                //Enable editing format
                SetEditState(true);

                //Disable editing of serial number
                txtSerialNumber.Enabled = txtModel.Enabled = false;

                //Disable Edit add new and search button
                tsbtnNewReference.Enabled = false;
                tsbtnEditReference.Enabled = false;
                tsbtnDeleteReference.Enabled = false;

                //Set edit mode
                AppMode = ApplicationMode.Edit;

                //Focus
                cboManufacturer.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Remove Equipment Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDeleteEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvReference.SelectedRows == null || dgvReference.SelectedRows.Count == 0)
                {
                    MessageBox.Show(CommonMessage.MESSAGE_I_DELETE_NO_SELECTED,
                        MessageManager.GetMessage("MESSAGE_I_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Button2 is Cancel, so pressing Enter on the question does not delete.
                DialogResult resultState = MessageBox.Show(CommonMessage.MESSAGE_Q_DELETE_ITEM,
                    MessageManager.GetMessage("MESSAGE_Q_QUESTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                // Closing the dialog also returns Cancel; in both cases the finally block below
                // still resets buttons and mode.
                if (resultState == DialogResult.Cancel)
                {
                    return;

                }

                // After the loop this holds the pre-removal index of the first entry in the
                // selected rows collection, because the loop runs from the last entry to the
                // first.
                int rowsIndex = 0; //Record current index of rows
                DataGridViewSelectedRowCollection selectedRows = dgvReference.SelectedRows;
                for (int i = selectedRows.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow dr = selectedRows[i];
                    ReferenceData equipData = (ReferenceData)dr.Tag;
                    rowsIndex = dr.Index;

                    ReferenceUIProcess equipmentControl = new ReferenceUIProcess();

                    // A row stays in the grid when the delete call returns false, so the grid only
                    // loses rows that were actually deleted.
                    bool isDeleted = equipmentControl.DeleteEquipmentData(equipData);

                    if (isDeleted)
                    {
                        dgvReference.Rows.Remove(dr);

                    }
                }

                RefreshRowNumber();

                if (dgvReference.Rows.Count > 0)
                {
                    dgvReference.CurrentCell = null;

                    // Picks the row above the removed one: deleting index 3 from 6 rows leaves 5
                    // and selects index 2. If rowsIndex equals the new count, rowsIndex - 1 is the
                    // last row; a larger index falls to the last row; index 0 selects the first
                    // row.
                    if (rowsIndex > 0 && rowsIndex <= dgvReference.Rows.Count)
                    {
                        dgvReference.CurrentCell = dgvReference.Rows[rowsIndex - 1].Cells[0];

                    }else if (rowsIndex > dgvReference.Rows.Count)
                    {
                        dgvReference.CurrentCell = dgvReference.Rows[dgvReference.Rows.Count - 1].Cells[0];
                    }
                    else if (rowsIndex == 0)
                    {
                        dgvReference.CurrentCell = dgvReference.Rows[0].Cells[0];
                    }

                }
                dgvReference.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }finally
            {
                // When the last record is gone, the control goes straight into Add mode with the
                // panel unlocked, so the first new record can be entered at once.
                if (dgvReference.Rows.Count == 0)
                {
                    AppMode = ApplicationMode.Add;

                    tsbtnNewReference.Enabled = false;
                    tsbtnEditReference.Enabled = false;
                    tsbtnDeleteReference.Enabled = false;
                    SetEditState(true);

                    txtSerialNumber.Enabled = txtModel.Enabled = true;

                    ClearItem();

                }else
                {
                    // With rows left, the control returns to view state whether or not anything
                    // was deleted.
                    AppMode = ApplicationMode.View;

                    tsbtnNewReference.Enabled = true;
                    tsbtnEditReference.Enabled = true;
                    tsbtnDeleteReference.Enabled = true;

                    SetEditState(false);
                    txtSerialNumber.Enabled = txtModel.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Reference Selection Changed Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEquipment_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is loaded when no row is selected or the selected row has no Tag, which
                // happens for rows not added through AddEquipment.
                if (dgvReference.SelectedRows == null || dgvReference.SelectedRows.Count == 0 || dgvReference.SelectedRows[0].Tag == null)
                {
                    return;
                }

                ReferenceData equipData = (ReferenceData)dgvReference.SelectedRows[0].Tag;
                RefreshEquipmentData(equipData);
                // Whatever caused the selection change, the control ends in view state with all
                // three toolbar buttons on.
                SetEditState(false);

                txtSerialNumber.Enabled = txtModel.Enabled = false;
                tsbtnNewReference.Enabled = true;
                tsbtnEditReference.Enabled = true;
                tsbtnDeleteReference.Enabled = true;

                AppMode = ApplicationMode.View;

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }

        }

        /// <summary>
        /// Add Manufacturer Button Click Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddManufacturer_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is made on each click, and the handler is attached before
                // ShowDialog so a manufacturer added in the dialog updates the combo box.
                AddManufacturerForm frmAddManufacturer = new AddManufacturerForm();
                frmAddManufacturer.AddManufacturerEvent += new AddManufacturerHandler(frmAddManufacturer_AddManufacturerEvent);

                frmAddManufacturer.ShowDialog();

                // On Cancel the list is still reloaded and the typed text cleared, so the combo
                // box shows the current stored manufacturers.
                if (frmAddManufacturer.DialogResult == DialogResult.Cancel)
                {
                    InitializeManufacturer();
                    cboManufacturer.Text = string.Empty;

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                   MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }

        }

        /// <summary>
        /// frmAddManufacturer_AddManufacturerEvent Event.
        /// </summary>
        /// <param name="args"></param>
        void frmAddManufacturer_AddManufacturerEvent(AddManufacturerArgs args)
        {
            try
            {
                // The list is reloaded first because assigning DataSource replaces the items and
                // can change the combo box text set below.
                InitializeManufacturer();

                if (args.AddManufacturerData != null)
                {
                    // The new manufacturer's Tag value is shown as the current text; a null
                    // payload clears the text instead.
                    cboManufacturer.Text = args.AddManufacturerData.Tag;
                }else
                {
                    cboManufacturer.Text = string.Empty;
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancel Edit Equipment Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first makes the assignment of row 0 below a real change of current
                // cell, so the panel is refilled from that row instead of keeping cancelled edits.
                dgvReference.CurrentCell = null;

                // With no rows, the panel is blanked; ClearItem sets AppMode to Add, but the line
                // at the end of this block sets View.
                if (dgvReference.Rows.Count == 0)
                {
                    //Ini item
                    ClearItem();

                    tsbtnEditReference.Enabled = false;
                    tsbtnDeleteReference.Enabled = false;

                }else
                {
                    dgvReference.CurrentCell = dgvReference.Rows[0].Cells[0];
                    // Row 0 is also selected explicitly, so SelectedRows has a row for Edit and
                    // Delete.
                    dgvReference.Rows[0].Selected = true;
                    dgvReference.Focus();

                    tsbtnEditReference.Enabled = true;
                    tsbtnDeleteReference.Enabled = true;
                }

                SetEditState(false);
                txtSerialNumber.Enabled = txtModel.Enabled = false;

                tsbtnNewReference.Enabled = true;

                AppMode = ApplicationMode.View;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(MessageManager.GetMessage("MESSAGE_E_CONTACT_ADMIN_SYSTEM_EXCEPTION_HAPPENED"), ex.Message),
                    MessageManager.GetMessage("MESSAGE_E_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }
        }

        /// <summary>
        /// Load Main Equipment Data.
        /// </summary>
        public void LoadEquipment()
        {
            try
            {
                // Clears the panel and reloads manufacturers before any rows are read.
                InitializeParameters();

                ReferenceUIProcess equipmentControl = new ReferenceUIProcess();

                List<ReferenceData> equipData = equipmentControl.GetEquipmentDataList();
                
                // Existing rows are removed so that a reload does not duplicate records.
                if (dgvReference.Rows != null && dgvReference.Rows.Count > 0)
                {
                    dgvReference.Rows.Clear();
                }

                // An empty or null list leaves the grid empty; the finally block still sets the
                // buttons.
                if (equipData == null || equipData.Count == 0)
                {
                    return;
                }

                // Each AddEquipment call inserts at the top, so the grid shows the list in
                // reverse: A, B, C appear as C, B, A.
                for (int i = 0; i < equipData.Count; i++)
                {
                    AddEquipment(equipData[i]);
                }

            }
            catch (Exception ex)
            {
                // Unlike the event handlers, errors here go to the caller instead of a message
                // box.
                throw ex;

            }finally
            {
                // Runs even when loading fails, so the buttons always match what the grid holds;
                // AppMode is left as ClearItem set it, Add.
                if (dgvReference.Rows == null || dgvReference.Rows.Count == 0)
                {
                    //Disable Edit add new and search button
                    tsbtnNewReference.Enabled = true;
                    tsbtnEditReference.Enabled = false;
                    tsbtnDeleteReference.Enabled = false;

                    SetEditState(false);
                    txtSerialNumber.Enabled = txtModel.Enabled = false;

                }else
                {
                    RefreshRowNumber();

                    dgvReference.CurrentCell = null;
                    dgvReference.CurrentCell = dgvReference.Rows[0].Cells[0];

                    tsbtnNewReference.Enabled = true;
                    tsbtnEditReference.Enabled = true;
                    tsbtnDeleteReference.Enabled = true;

                    SetEditState(false);
                    txtSerialNumber.Enabled = txtModel.Enabled = false;

                }
            }
        }

        /// <summary>
        /// Add New Main Equipment into dgv
        /// </summary>
        /// <param name="equipData"></param>
        private void AddEquipment(ReferenceData equipData)
        {
            // Inserts one blank row at index 0; callers must call RefreshRowNumber afterwards,
            // since cell 0 is left empty.
            dgvReference.Rows.Insert(0, 1);
            DataGridViewRow dr = dgvReference.Rows[0];

            dr.Cells[0].Value = "";
            // The Tag keeps the full record, which the selection, edit and delete handlers read
            // back.
            dr.Tag = equipData;
            dr.Cells[1].Value = equipData.SerialNumber;
            dr.Cells[2].Value = equipData.Model;
        }

        /// <summary>
        /// Refresh Equipment
        /// </summary>
        /// <param name="equipData"></param>
        private void RefreshEquipmentData(ReferenceData equipData)
        {
            // A null record leaves the panel unchanged.
            if (equipData == null)
            {
                return;
            }

            txtSerialNumber.Text = equipData.SerialNumber;
            txtModel.Text = equipData.Model;
            cboManufacturer.Text = equipData.Manufacturer;
            txtCertificateSN.Text = equipData.CertificateSN;
            txtAccuracy.Text = equipData.Accuracy;

            // DateTimePicker.Value throws when set outside MinDate to MaxDate, so an out-of-range
            // expiry is skipped and the picker keeps its previous date.
            if (dtpExpires.MinDate <= equipData.Expires && dtpExpires.MaxDate >= equipData.Expires)
            {
                dtpExpires.Value = equipData.Expires;
            }

            txtRemarks.Text = equipData.Remarks;
        }

        /// <summary>
        /// Check Date Validity
        /// </summary>
        /// <returns></returns>
        private bool CheckDateValidity()
        {
            bool resultState = true;

            // Fields are checked in order and only the first missing one is reported;
            // IsNullOrEmpty lets text that is only spaces pass.
            if (string.IsNullOrEmpty(txtSerialNumber.Text))
            {
                MessageBox.Show(MessageManager.GetMessage("MESSAGE_W_YOU_MUST_SUPPLY_A_SERIAL_NUMBER"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtSerialNumber.Focus();
                resultState = false;
                return resultState;
            }
            else if (string.IsNullOrEmpty(txtModel.Text))
            {
                MessageBox.Show(MessageManager.GetMessage("MESSAGE_W_YOU_MUST_SUPPLY_A_MODEL"),
                    MessageManager.GetMessage("MESSAGE_W_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtModel.Focus();
                resultState = false;
                return resultState;
            }

            return resultState;
        }
        /// <summary>
        ///  get equipment data
        /// </summary>
        /// <returns></returns>
        private ReferenceData GetDate()
        {
            ReferenceData equipData            = new ReferenceData();

            equipData.SerialNumber              = txtSerialNumber.Text;
            equipData.Model                     = txtModel.Text;
            equipData.Manufacturer              = cboManufacturer.Text;
            equipData.CertificateSN             = txtCertificateSN.Text;
            equipData.Accuracy                  = txtAccuracy.Text;
            // The picker value includes its time of day; Operator is always empty and
            // UpdateDateTime is the local time of the save.
            equipData.Expires                   = dtpExpires.Value;
			equipData.Operator                  = string.Empty;
            equipData.Remarks                   = txtRemarks.Text;
			equipData.UpdateDateTime            = System.DateTime.Now;

            return equipData;
        }

        /// <summary>
        /// Initialize All Controls.
        /// </summary>
        private void InitializeParameters()
        {
            //Ini item
            ClearItem();

            //Create Manufacturer Items
            InitializeManufacturer();

            // Cleared after binding, since assigning DataSource can select the first manufacturer.
            cboManufacturer.Text = string.Empty;
        }

        /// <summary>
        /// Clear All Items In form.
        /// </summary>
        private void ClearItem()
        {
            // Clearing the current cell detaches the panel from any grid row before the fields are
            // blanked.
            dgvReference.CurrentCell = null;

            txtSerialNumber.Text = string.Empty;
            txtModel.Text = string.Empty;
            cboManufacturer.Text = string.Empty;
            txtCertificateSN.Text = string.Empty;
            txtAccuracy.Text = string.Empty;
            // The default expiry is one year from now.
            dtpExpires.Value = System.DateTime.Now.AddYears(1);
            txtRemarks.Text = string.Empty;
			
			// Every caller ends in Add mode unless it sets AppMode afterwards, as Cancel does.
			AppMode = ApplicationMode.Add;
            txtSerialNumber.Focus();
        }

        /// <summary>
        /// Initialize Manufacturer
        /// </summary>
        private void InitializeManufacturer()
        {
            CommonUIProcess common = new CommonUIProcess();
            List<ManufacturerData> manufacturerData = common.GetManufacturerDataArray();

            // The combo box is bound to a copy of the list as an array, replacing any earlier
            // items.
            cboManufacturer.DataSource = manufacturerData.ToArray();

            cboManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;//自动完成 
            cboManufacturer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;//自动完成 

            AutoCompleteStringCollection sourceMap = new AutoCompleteStringCollection();

            for (int i = 0; i < manufacturerData.Count; i++)
            {
                // Suggestions use each item's ToString, so autocomplete matches that text.
                sourceMap.Add(manufacturerData[i].ToString());
            }

            cboManufacturer.AutoCompleteCustomSource = sourceMap;
        }

        /// <summary>
        /// Set Edit State
        /// </summary>
        /// <param name="enabled"></param>
        private void SetEditState(bool enabled)
        {
            // Turns detail editing on or off together with Save and Cancel; serial number and
            // model are handled by callers.
            cboManufacturer.Enabled = enabled;
            txtCertificateSN.Enabled = enabled;
            txtAccuracy.Enabled = enabled;
            dtpExpires.Enabled = enabled;
            txtRemarks.Enabled = enabled;

            btnAddManufacturer.Enabled = enabled;
            tsbtnSaveData.Enabled = enabled;
            tsbtnCancelEdit.Enabled = enabled;

            // The grid is always the opposite of the editors, so rows cannot be picked while a
            // record is being edited.
            dgvReference.Enabled = !enabled;
        }

        /// <summary>
        /// Refresh DGV Row Number
        /// </summary>
        private void RefreshRowNumber()
        {
            for (int i = 0; i < dgvReference.Rows.Count; i++)
            {
                // Numbers are one-based: three rows get 1, 2 and 3.
                dgvReference.Rows[i].Cells[0].Value = i + 1;
            }
            dgvReference.Refresh();
        }

        /// <summary>
        /// Get String From Resources
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetFormResourcesString(string resourceName)
        {
            // Looks the name up in this control's resources for the current thread's UI culture;
            // ResourceManager returns null for a missing name.
            ResourceManager res = new ResourceManager(typeof(ReferenceControl));

            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string returnArray = res.GetString(resourceName, culture);

            return returnArray;
        }

        /// <summary>
        /// Get String Array From Resources
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string[] GetFormResourcesStringArray(string resourceName, char splitChar)
        {
            ResourceManager res = new ResourceManager(typeof(ReferenceControl));

            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string strArray = res.GetString(resourceName, culture);
            // The looked-up text is split on splitChar by CommonMethod.ConvertToStringArray.
            string[] returnArray = CommonMethod.ConvertToStringArray(strArray, splitChar);

            return returnArray;
        }

    }
}
