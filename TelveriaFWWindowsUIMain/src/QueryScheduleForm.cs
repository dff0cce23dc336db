/*
 * Modal dialog that edits a date range. The caller sets StartDateTime and EndDateTime, Load copies
 * their dates into the pickers, and OK copies the picked dates back and writes them to the
 * settings XML. The file is written only when it exists and holds both date nodes; otherwise OK
 * still returns with the properties updated.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Telveria.FW.Common;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Picks the custom date range of the calibration schedule. OK keeps it in the settings file,
    /// where QueryScheduleControl reads it.
    /// </summary>
    public partial class QueryScheduleForm : Form
    {
        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }

        public QueryScheduleForm()
        {
            InitializeComponent();
            this.CenterToParent();
        }

        private void QueryScheduleForm_Load(object sender, EventArgs e)
        {
            // The time of day is dropped. If the properties are left at their default they hold
            // DateTime.MinValue, which is below the picker's minimum date, so this assignment
            // throws.
            dtpStartDate.Value = StartDateTime.Date;
            dtpEndDate.Value = EndDateTime.Date;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            StartDateTime = dtpStartDate.Value.Date;
            EndDateTime = dtpEndDate.Value.Date;

            string filePath = GlobalParameters.SettingsXMLFilePath;
            if (File.Exists(filePath))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(filePath);
                // The // steps match at any depth, and the first match of each path is the one
                // taken.
                XmlNode startDateNode = xmlDocument.SelectSingleNode("//Settings//CalibrationSchedule//CustomDateRange//StartDate");
                XmlNode endDateNode = xmlDocument.SelectSingleNode("//Settings//CalibrationSchedule//CustomDateRange//EndDate");
                if (startDateNode != null && endDateNode != null)
                {
                    startDateNode.InnerText = StartDateTime.ToString("yyyy-MM-dd");
                    endDateNode.InnerText = EndDateTime.ToString("yyyy-MM-dd");
                    xmlDocument.Save(filePath);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
