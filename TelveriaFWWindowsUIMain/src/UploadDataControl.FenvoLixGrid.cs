/*
 * Rebuilds the columns of the dgvTasks grid for the 761 series layout. Any existing columns are
 * cleared, then eight are added in a fixed order, so their positions are fixed: index 0 is a
 * read-only check box, indexes 1 to 4 are read-only text columns with headers from MessageManager,
 * index 5 is an editable combo box, and indexes 6 and 7 are editable button columns.
 */
using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Main
{
    public partial class UploadDataControl : UserControl
    {
        #region Changed For 761 Series
        private void InitialDGVForADT761()
        {
            // Clearing first lets the method be called again without stacking a second set of
            // columns; on an empty grid the check simply skips the clear.
            if (this.dgvTasks.Columns.Count > 0)
            {
                this.dgvTasks.Columns.Clear();
            }
            // The check box column is the only column given a Name ("chkColumn"), so it is the one
            // that can be looked up by name; the rest are reachable only by position. It is
            // read-only, so clicks do not toggle it directly.
            DataGridViewCheckBoxColumn dgvc = new DataGridViewCheckBoxColumn();
            dgvc.ReadOnly = true;
            dgvc.Name = "chkColumn";
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvc.HeaderText = "";
            dgvc.ReadOnly = true;
            this.dgvTasks.Columns.Add(dgvc);
            DataGridViewTextBoxColumn dgvtc1 = new DataGridViewTextBoxColumn();
            dgvtc1.HeaderText = MessageManager.GetMessage("UUT_ITEM_NUMBER");
            dgvtc1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvtc1.ReadOnly = true;
            dgvtc1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dgvtc1);

            DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
            dgvtc.HeaderText = MessageManager.GetMessage("UUT_DATAGRIDVIEW_ITEM_TASK_NAME"); ;
            dgvtc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvtc.ReadOnly = true;
            dgvtc.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dgvtc);

            DataGridViewTextBoxColumn dgvtcUUTType = new DataGridViewTextBoxColumn();
            dgvtcUUTType.HeaderText = MessageManager.GetMessage("UUT_DATAGRIDVIEW_ITEM_TYPE"); ;
            dgvtcUUTType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvtcUUTType.ReadOnly = true;
            dgvtcUUTType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dgvtcUUTType);
            //Task State
            DataGridViewTextBoxColumn dtgcTaskState = new DataGridViewTextBoxColumn();
            dtgcTaskState.HeaderText = MessageManager.GetMessage("UUT_DATAGRIDVIEW_ITEM_TASK_STATE"); ;
            dtgcTaskState.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dtgcTaskState.ReadOnly = true;
            dtgcTaskState.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dtgcTaskState);
            // In ADT761.
            DataGridViewComboBoxColumn dgvbc = new DataGridViewComboBoxColumn();
            dgvbc.HeaderText = MessageManager.GetMessage("UUT_DATAGRIDVIEW_ITEM_IDENTITY");
            dgvbc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvbc.ReadOnly = false;
            dgvbc.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dgvbc);

            // Both button columns have blank headers and stay editable so their cells can be
            // clicked; they end up at indexes 6 and 7.
            DataGridViewButtonColumn dgvb = new DataGridViewButtonColumn();
            dgvb.HeaderText = "";
            dgvb.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvb.ReadOnly = false;
            dgvb.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dgvb);

            DataGridViewButtonColumn dgvb1 = new DataGridViewButtonColumn();
            dgvb1.HeaderText = "";
            dgvb1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvb1.ReadOnly = false;
            dgvb1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvTasks.Columns.Add(dgvb1);
        }
        #endregion
    }
}
