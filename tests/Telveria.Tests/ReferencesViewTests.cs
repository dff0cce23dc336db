/*
 * Drives the References view (ReferenceControl) in a plain host Form on a fresh database: listing
 * and details, New, Edit, Cancel and Save, deleting several rows, adding a manufacturer, and
 * registering a scanned calibrator from MainForm's download and upload views. Each test seeds rows
 * through the shared ReferenceUIProcess and opens the view with Open. It then presses tool strip
 * buttons through Click and reads the database back through the same process object. Open's deploy
 * version decides the demo cap: with 0, New is refused once the stored count reaches
 * Constant.MAXIMUM_DEMO_REFERENCES_COUNT, and with 1 it is not.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Main;
using Xunit;
using static Telveria.Tests.FormTestHelper;

namespace Telveria.Tests
{
    /// <summary>
    /// The References view as MainForm wires it (named, docked, deploy version set, LoadEquipment on
    /// each switch to it), on a fresh database built by ScriptUpdate.
    /// </summary>
    [Collection("Database")]
    public class ReferencesViewTests : TempDatabaseTests
    {
        /// <summary>
        /// Used both to seed rows and to read back what the view saved, so every check compares the
        /// view against the same stored data.
        /// </summary>
        readonly ReferenceUIProcess _process = new ReferenceUIProcess();
        /// <summary>
        /// Open adds each view to this form, so disposing it here also disposes the views. It is
        /// disposed before base.Dispose runs.
        /// </summary>
        readonly Form _host = new Form();

        public override void Dispose()
        {
            _host.Dispose();
            base.Dispose();
        }

        ReferenceControl Open(int deployVersion = 0)
        {
            // The name, docking and deploy version are set before the control joins the host and
            // before LoadEquipment runs.
            ReferenceControl view = new ReferenceControl { Name = "EquipmentControl", Dock = DockStyle.Fill, SystemDeployVersion = deployVersion };
            _host.Controls.Add(view);
            _host.Show();
            view.LoadEquipment();
            return view;
        }

        ReferenceData Store(string serialNumber, string model)
        {
            // The next free id comes from GetMaxEquipmentID. The field values differ from Fill's
            // ("0.05%", 2031-05-06), so a test can tell a row seeded here from one saved through
            // the form.
            ReferenceData reference = new ReferenceData
            {
                ReferenceID = _process.GetMaxEquipmentID(), SerialNumber = serialNumber, Model = model, Manufacturer = "Acme",
                CertificateSN = "C-" + serialNumber, Accuracy = "0.05%", Expires = new DateTime(2031, 5, 6), Remarks = "r",
                ReferenceVersion = new ReferenceVersionStruct { ReferenceType = ReferenceTypeEnum.DPC, MasterVersion = 2, SecondVersion = 38 },
            };
            // A failed insert stops the test here, so a later failure points at the view and not
            // at the seeding.
            Assert.True(_process.InsertEquipmentData(reference));
            return reference;
        }

        /// <summary>
        /// Reads the Text of any named control, which covers the manufacturer combo as well as the
        /// text boxes.
        /// </summary>
        static string Text(ReferenceControl view, string box) => Get<Control>(view, box).Text;

        /// <summary>
        /// Sets every editable field. Manufacturer "Acme", accuracy "0.02%" and expiry 2030-01-02
        /// are fixed, so only the four arguments vary between calls.
        /// </summary>
        static void Fill(ReferenceControl view, string serialNumber, string model, string certificate, string remarks)
        {
            Get<Control>(view, "txtSerialNumber").Text = serialNumber;
            Get<Control>(view, "txtModel").Text = model;
            Get<Control>(view, "cboManufacturer").Text = "Acme";
            Get<Control>(view, "txtCertificateSN").Text = certificate;
            Get<Control>(view, "txtAccuracy").Text = "0.02%";
            Get<DateTimePicker>(view, "dtpExpires").Value = new DateTime(2030, 1, 2);
            Get<Control>(view, "txtRemarks").Text = remarks;
        }

        /// <summary>
        /// The button is pressed inside Modal, so message boxes it raises do not block the test and
        /// their texts come back as a list. An empty list means none were shown.
        /// </summary>
        static List<string> Click(ReferenceControl view, string button) => Modal(() => Get<ToolStripButton>(view, button).PerformClick());

        static DataGridView Grid(ReferenceControl view) => Get<DataGridView>(view, "dgvReference");

        [Fact]
        public void ListsTheReferencesAndShowsTheSelectedOnesDetails()
        {
            Store("SN-1", "ADT223A");
            Store("SN-2", "FenvoLix");
            ReferenceControl view = Open();
            // The newest row lists first: SN-2 was stored after SN-1, so it heads the grid.
            Assert.Equal(new[] { "SN-2", "SN-1" }, Grid(view).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            // Column 0 numbers the rows 1, 2 in display order.
            Assert.Equal(new object[] { 1, 2 }, Grid(view).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

            // Making the second row current (SN-1) is enough to fill the detail boxes from that
            // row.
            Grid(view).CurrentCell = Grid(view).Rows[1].Cells[1];
            Assert.Equal(new[] { "SN-1", "ADT223A", "Acme", "C-SN-1", "0.05%", "r" },
                new[] { "txtSerialNumber", "txtModel", "cboManufacturer", "txtCertificateSN", "txtAccuracy", "txtRemarks" }.Select(b => Text(view, b)));
            Assert.Equal(new DateTime(2031, 5, 6), Get<DateTimePicker>(view, "dtpExpires").Value.Date);
            // Outside New or Edit the detail boxes are disabled.
            Assert.False(Get<Control>(view, "txtCertificateSN").Enabled);
        }

        [Fact]
        public void NewStoresAReferenceRefusesAnEmptySerialNumberOrModelAndStopsAtTheDemoCap()
        {
            ReferenceControl view = Open();
            // New must be pressed first, so that the fields take input and Save treats the data as
            // a new row.
            Click(view, "tsbtnNewReference");
            Fill(view, "", "M", "C", "R");
            Assert.Single(Click(view, "tsbtnSaveData"), m => m.Contains("serial number"));
            Fill(view, "SN-9", "", "C", "R");
            Assert.Single(Click(view, "tsbtnSaveData"), m => m.Contains("model"));
            Assert.Equal(0, _process.GetEquipmentCount());

            Fill(view, "SN-9", "ADT223A", "CERT-9", "new one");
            Assert.Empty(Click(view, "tsbtnSaveData"));
            ReferenceData stored = _process.GetEquipmentDataListBySerialNumber("SN-9");
            // Fill sets no operator, so Operator is stored empty.
            Assert.Equal(new[] { "ADT223A", "Acme", "CERT-9", "0.02%", "", "new one" },
                new[] { stored.Model, stored.Manufacturer, stored.CertificateSN, stored.Accuracy, stored.Operator, stored.Remarks });
            Assert.Equal(new DateTime(2030, 1, 2), stored.Expires.Date);
            Assert.Equal("SN-9", Grid(view).Rows[0].Cells[1].Value);

            // Stored behind the view's back: with SN-9 and SN-10 in the database, the count
            // reaches the cap for deploy version 0.
            Store("SN-10", "ADT223A");
            // The view is reloaded so it sees the row that Store added.
            view.LoadEquipment();
            Assert.Single(Click(view, "tsbtnNewReference"), m => m.Contains("limited to " + Constant.MAXIMUM_DEMO_REFERENCES_COUNT));
            // After the refusal the form stays locked.
            Assert.False(Get<Control>(view, "txtSerialNumber").Enabled);

            // The old view is removed so that the host holds only the deploy-version-1 view, which
            // allows New with the same two rows stored.
            _host.Controls.Clear();
            view = Open(1);
            Assert.Empty(Click(view, "tsbtnNewReference"));
            Assert.True(Get<Control>(view, "txtSerialNumber").Enabled);
        }

        [Fact]
        public void EditSavesTheSelectedReferenceKeepingItsVersionAndCancelLeavesIt()
        {
            ReferenceData reference = Store("SN-1", "ADT223A");
            ReferenceControl view = Open();
            Click(view, "tsbtnEditReference");
            // Edit keeps the serial number locked, so an edit cannot change which reference is
            // saved.
            Assert.False(Get<Control>(view, "txtSerialNumber").Enabled);
            Get<Control>(view, "txtCertificateSN").Text = "CHANGED";
            // Cancel puts back the stored certificate number and writes nothing, as the two
            // asserts below check.
            Click(view, "tsbtnCancelEdit");
            Assert.Equal("C-SN-1", Text(view, "txtCertificateSN"));
            Assert.Equal("C-SN-1", _process.GetEquipmentDataListBySerialNumber("SN-1").CertificateSN);

            Click(view, "tsbtnEditReference");
            Get<Control>(view, "txtCertificateSN").Text = "CERT-2";
            Get<Control>(view, "txtRemarks").Text = "recalibrated";
            Assert.Empty(Click(view, "tsbtnSaveData"));
            ReferenceData stored = _process.GetEquipmentDataListBySerialNumber("SN-1");
            Assert.Equal(new[] { "CERT-2", "recalibrated" }, new[] { stored.CertificateSN, stored.Remarks });
            // The version seeded by Store (DPC, 2, 38) survives the edit, because the form does
            // not edit it.
            Assert.Equal(reference.ReferenceVersion, stored.ReferenceVersion);
            // The save updated the row in place and did not add a second one.
            Assert.Equal(1, _process.GetEquipmentCount());

            // A reference that is gone from the database is not shown as saved: the view says so and stays in edit mode.
            Click(view, "tsbtnEditReference");
            _process.DeleteEquipmentData(reference);
            Get<Control>(view, "txtCertificateSN").Text = "CERT-3";
            // The single box has the caption "Error".
            Assert.Equal(new[] { "Error: The reference could not be saved." }, Click(view, "tsbtnSaveData"));
            Assert.True(Get<Control>(view, "txtCertificateSN").Enabled);
        }

        [Fact]
        public void DeleteRemovesTheSelectedReferencesOnlyAfterConfirmation()
        {
            Store("SN-1", "ADT223A");
            Store("SN-2", "ADT223A");
            Store("SN-3", "ADT223A");
            // Deploy version 1 keeps the demo cap out of this test.
            ReferenceControl view = Open(1);
            // In newest-first order, rows 0 and 2 are SN-3 and SN-1.
            Grid(view).Rows[0].Selected = Grid(view).Rows[2].Selected = true;
            // Click gives no reply, so the one box shown is the confirmation and it is not taken
            // as consent; all three rows remain.
            Assert.Single(Click(view, "tsbtnDeleteReference"));
            Assert.Equal(3, _process.GetEquipmentCount());

            Grid(view).Rows[0].Selected = Grid(view).Rows[2].Selected = true;
            // Answering OK confirms the delete, and only SN-2 is left in both the database and the
            // grid.
            Modal(() => Get<ToolStripButton>(view, "tsbtnDeleteReference").PerformClick(), reply: DialogResult.OK);
            Assert.Equal(new[] { "SN-2" }, _process.GetEquipmentDataList().Select(r => r.SerialNumber));
            Assert.Equal("SN-2", Grid(view).Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
        }

        [Fact]
        public void AddManufacturerListsTheNewEntryAndSelectsIt()
        {
            ReferenceControl view = Open();
            Click(view, "tsbtnNewReference");
            Modal(() => Get<Button>(view, "btnAddManufacturer").PerformClick(), dialog =>
            {
                // The dialog has exactly one TextBox. Its accept button stores the entry and
                // closes the dialog.
                dialog.Controls.OfType<TextBox>().Single().Text = "Fenvo";
                ((Button)dialog.AcceptButton).PerformClick();
            });
            ComboBox manufacturers = Get<ComboBox>(view, "cboManufacturer");
            // The new manufacturer is both added to the list and made the current text.
            Assert.Equal("Fenvo", manufacturers.Text);
            Assert.Contains("Fenvo", manufacturers.Items.Cast<object>().Select(m => m.ToString()));
        }

        [Fact]
        public void ScanFromTheDownloadOrUploadViewRegistersTheCalibratorOnceWithinTheDemoCap()
        {
            Constant.Constants();
            using (MainForm form = new MainForm(0))
            {
                Modal(form.Show);
                using (new CalibratorStandIn("ADT223A", Port))
                {
                    // The same calibrator is scanned twice; the Single below proves that the
                    // second scan added no row.
                    Assert.Empty(Scan(form, "tsbtnTaskBox", "DownloadDataControl"));
                    Assert.Empty(Scan(form, "tsbtnTaskBox", "DownloadDataControl"));
                }
                ReferenceData adt = _process.GetEquipmentDataList().Single();
                // These are the serial, model and version that the ADT223A CalibratorStandIn
                // reports.
                Assert.Equal(new[] { "22300417", "ADT223A", "DPC V02.40" }, new[] { adt.SerialNumber, adt.Model, adt.ReferenceVersion.ToString() });

                // With the ADT223A row and this one stored, the count is at the cap, so the next
                // scan is refused.
                ReferenceData other = Store("SN-1", "X");
                using (new CalibratorStandIn("FenvoLix", Port))
                {
                    // The tsbtnDownloadData navigator leads to UploadDataControl, as the third
                    // argument names, so the cap also applies to scans from that view.
                    Assert.Single(Scan(form, "tsbtnDownloadData", "UploadDataControl"), m => m.Contains("limited to " + Constant.MAXIMUM_DEMO_REFERENCES_COUNT));
                    Assert.Equal(2, _process.GetEquipmentCount());
                    _process.DeleteEquipmentData(other);
                    // Deleting the seeded row frees a slot, and the same scan then registers the
                    // FenvoLix calibrator.
                    Assert.Empty(Scan(form, "tsbtnDownloadData", "UploadDataControl"));
                }
                ReferenceData fenvoLix = _process.GetEquipmentDataListBySerialNumber("FL2100358");
                Assert.Equal(new[] { "FenvoLix", "APC V02.10" }, new[] { fenvoLix.Model, fenvoLix.ReferenceVersion.ToString() });
            }
        }

        const string Port = "/dev/ttyUSB92";

        // Switches to the view and presses its scan button; returns the message boxes shown once the scan has finished.
        static List<string> Scan(MainForm form, string navigator, string view)
        {
            // The navigator button switches the main panel to the view, which is then looked up by
            // name in pnlMain.
            Get<ToolStripButton>(form, navigator).PerformClick();
            Control control = Get<Panel>(form, "pnlMain").Controls[view];
            TextBox messages = Get<TextBox>(control, "txtMessage");
            // Cleared so that the wait below reacts only to this scan's output.
            messages.Text = string.Empty;
            return Modal(() =>
            {
                Get<Button>(control, "btnScanReference").PerformClick();
                // The scan is awaited until the message box has text and the main menu is enabled
                // again, for up to 60 seconds. DoEvents keeps the UI thread pumping so that the
                // scan's updates are applied.
                DateTime end = DateTime.Now.AddSeconds(60);
                while ((messages.Text.Length == 0 || !Get<MenuStrip>(form, "msMain").Enabled) && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // If the loop ended on the time limit without output, the test fails here.
                Assert.NotEmpty(messages.Text);
            });
        }
    }
}
