/*
 * Fills the lvwReference list view with rows describing a scanned reference machine, or with one
 * message row when there is no reference or a scan is running, and locks or unlocks the
 * surrounding controls during a scan. Each of the three fill methods first clears all items and
 * groups, so the view shows only one state at a time. RefreshScanReference is the entry point for
 * scan progress: it moves calls from other threads onto the UI thread before ScanReference changes
 * any control. Dispose releases the designer's components container.
 */
using System;
using System.Windows.Forms;

using Telveria.FW.Machine.Base;
using Telveria.FW.Machine.ADT223A;
using Telveria.FW.WindowsUI.UUT;
using Telveria.FW.WindowsUI.Common;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        #region private filed

        /// <summary>
        /// Builds three rows in two groups: serial number and model under the reference group, and
        /// port name under the port group. If EquipData is null it returns before clearing
        /// anything, so the previous contents stay visible.
        /// </summary>
        private void AddMachineToDGV(BaseMachine machine)
        {
            if (machine.EquipData == null)
            {
                return;
            }
            #region clear items
            // Both items and groups are cleared because every call adds two new groups. Without
            // this, groups and rows would pile up on repeated calls.
            if ( lvwReference.Items.Count > 0 )
            {
                lvwReference.Items.Clear();
            }
            if ( lvwReference.Groups.Count > 0 )
            {
                lvwReference.Groups.Clear();
            }
            #endregion
            #region new group
            ListViewGroup lvgReference = new ListViewGroup();
            lvgReference.Header = MessageManager.GetMessage( "UUT_PRFERENCE" );
            lvgReference.Name = "lvgReference";
            lvwReference.Groups.Add( lvgReference );
            ListViewGroup lvgPort = new ListViewGroup();
            lvgPort.Header = MessageManager.GetMessage( "UUT_PORT" );
            lvgPort.Name = "lvgPort";
            lvwReference.Groups.Add( lvgPort );
            #endregion
            #region		row1 Reference
            // The item's own text stays empty and the label and value go into added subitems. Each
            // row therefore shows the label in the second column and the value in the third.
            ListViewItem lviReference = new ListViewItem();
            lviReference.Text = string.Empty;
            lviReference.Group = lvgReference;
            ListViewItem.ListViewSubItem lvsiReSN = new ListViewItem.ListViewSubItem();
            lvsiReSN.Text = MessageManager.GetMessage( "UUT_EQUIPMENT_NUMBER" );
            lviReference.SubItems.Add( lvsiReSN );
            lvsiReSN = new ListViewItem.ListViewSubItem();
            lvsiReSN.Text = machine.EquipData.SerialNumber;
            lviReference.SubItems.Add( lvsiReSN );
            lvwReference.Items.Add( lviReference );
            #endregion

            #region	  row2 Model
            lviReference = new ListViewItem();
            lviReference.Text = string.Empty;
            lviReference.Group = lvgReference;
            lvsiReSN = new ListViewItem.ListViewSubItem();
            lvsiReSN.Text = MessageManager.GetMessage( "UUT_MODEL" );
            lviReference.SubItems.Add( lvsiReSN );
            lvsiReSN = new ListViewItem.ListViewSubItem();
            lvsiReSN.Text = machine.EquipData.Model;
            lviReference.SubItems.Add( lvsiReSN );
            lvwReference.Items.Add( lviReference );
            #endregion

            #region	  row3 port
            ListViewItem lviPort = new ListViewItem();
            lviPort.Text = string.Empty;
            lviPort.Group = lvgPort;
            ListViewItem.ListViewSubItem lvsiSP = new ListViewItem.ListViewSubItem();
            lvsiSP.Text = MessageManager.GetMessage( "UUT_NAME" );
            lviPort.SubItems.Add( lvsiSP );
            lvsiSP = new ListViewItem.ListViewSubItem();
            // A machine without a serial port shows dashes in the value column instead of
            // dereferencing null.
            if ( machine.SerialPort == null )
            {
                lvsiSP.Text = "-----";
            }
            else
            {
                lvsiSP.Text = machine.SerialPort.PortName;
            }
            lviPort.SubItems.Add( lvsiSP );
            lvwReference.Items.Add( lviPort );
            #endregion


        }
        /// <summary>
        /// Shows a single ungrouped row with the localized no-reference message in the third
        /// column. Groups are cleared too, so no old group header remains.
        /// </summary>
        private void AddNoReference()
        {
            #region clear items
            if ( lvwReference.Items.Count > 0 )
            {
                lvwReference.Items.Clear();
            }
            if ( lvwReference.Groups.Count > 0 )
            {
                lvwReference.Groups.Clear();
            }
            #endregion

            #region 显示pbReference
            ListViewItem lviNoReference = new ListViewItem();
            lviNoReference.Text = string.Empty;
            // The empty subitem keeps the message in the same column as the values written by
            // AddMachineToDGV.
            ListViewItem.ListViewSubItem lvsiNr = new ListViewItem.ListViewSubItem();
            lvsiNr.Text = string.Empty;
            lviNoReference.SubItems.Add( lvsiNr );
            lvsiNr = new ListViewItem.ListViewSubItem();
            lvsiNr.Text = MessageManager.GetMessage( "UUT_NO_REFERENCE" );
            lviNoReference.SubItems.Add( lvsiNr );
            lvwReference.Items.Add( lviNoReference );
            #endregion
        }
        /// <summary>
        /// Uses the same layout as AddNoReference but shows the scanning message, and is meant for
        /// while a scan is in progress.
        /// </summary>
        private void SetScanningReferenceState()
        {
            #region clear items
            if ( lvwReference.Items.Count > 0 )
            {
                lvwReference.Items.Clear();
            }
            if ( lvwReference.Groups.Count > 0 )
            {
                lvwReference.Groups.Clear();
            }
            #endregion

            #region 显示pbReference
            ListViewItem lviNoReference = new ListViewItem();
            lviNoReference.Text = string.Empty;
            ListViewItem.ListViewSubItem lvsiNr = new ListViewItem.ListViewSubItem();
            lvsiNr.Text = string.Empty;
            lviNoReference.SubItems.Add( lvsiNr );
            lvsiNr = new ListViewItem.ListViewSubItem();
            lvsiNr.Text = MessageManager.GetMessage( "UUT_SCANNING" );
            lviNoReference.SubItems.Add( lvsiNr );
            lvwReference.Items.Add( lviNoReference );
            #endregion
        }
        /// <summary>
        /// Begin disables the scan button, the load toolbar and the task grid, and shows the
        /// progress bar. Finish reverses all four, and any other value leaves the controls
        /// unchanged.
        /// </summary>
        private void ScanReference(ScanProgressEnum scanProgress)
        {
            switch ( scanProgress )
            {
                case ScanProgressEnum.Begin:
                    this.btnScanReference.Enabled = false;
                    this.tsLoadData.Enabled = false;
                    this.dgvTasks.Enabled = false;
                    pbScanning.Visible = true;
                    break;

                case ScanProgressEnum.Finish:
                    this.btnScanReference.Enabled = true;
                    this.tsLoadData.Enabled = true;
                    this.dgvTasks.Enabled = true;
                    pbScanning.Visible = false;
                    break;
                default:
                    break;
            }

        }
        private void RefreshScanReference(ScanProgressEnum scanProgress)
        {
            // Controls may only be touched on the thread that created them. A call from another
            // thread is run synchronously through the ScanReferenceHandler delegate, which
            // re-enters this method on the UI thread, where InvokeRequired is false and
            // ScanReference runs.
            if ( this.InvokeRequired )
            {
                ScanReferenceHandler handler = new ScanReferenceHandler( RefreshScanReference );
                this.Invoke( handler, new Object[] {
					scanProgress
			} );
            }
            else
            {
                ScanReference( scanProgress );
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, as when Dispose()
            // is called directly. The base call runs in both cases.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
