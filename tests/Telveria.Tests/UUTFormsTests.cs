/*
 * Opens the instrument forms (dial pressure gauge, flow volume totalizer) and EditSignalForm on
 * their own. It fills their fields by control name, commits, and checks what InstrumentUIProcess
 * or MasterUIProcess then read back from the database. FillDial sets the identity, range, unit,
 * tolerance and division and then calls SetDates; Commit returns the message boxes shown; Stored
 * reads back the one instrument with a given identity. The fixed dates First, Last and Next let
 * each test compare all three calibration dates in one assert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telveria.FW.ApplicationData;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Telveria.FW.UIProcess;
using Telveria.FW.WindowsUI.Common;
using Telveria.FW.WindowsUI.UUT;
using Xunit;
using static Telveria.Tests.FormTestHelper;

// WinForms and the one database path are process-wide: test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telveria.Tests
{
    /// <summary>
    /// The 010 instrument forms driven as a user would, on a fresh database built by ScriptUpdate.
    /// Message boxes and the Add* dialogs they open are answered from Application.Idle.
    /// </summary>
    [Collection("Database")]
    public class UUTFormsTests : TempDatabaseTests
    {
        /// <summary>
        /// Three distinct dates in increasing order, so a swapped first, last or next date shows up
        /// in the asserts.
        /// </summary>
        static readonly DateTime First = new DateTime(2024, 2, 1), Last = new DateTime(2025, 3, 4), Next = new DateTime(2026, 3, 4);

        [Fact]
        public void DialGaugeAddedWithNewManufacturerLocationAndCustomerIsStored()
        {
            // In Add mode the form title starts with "Add".
            using (UUTDialPressureGaugesForm form = Open(new UUTDialPressureGaugesForm(ApplicationMode.Add)))
            {
                Assert.Equal("Add Dial Pressure Gauge", form.Text);
                foreach (string kind in new[] { "Manufacturer", "Location", "Customer" })
                    Modal(() => Get<Button>(form, "btnAdd" + kind).PerformClick(), dialog =>
                    {
                        dialog.Controls.OfType<TextBox>().Single().Text = "New " + kind;
                        ((Button)dialog.AcceptButton).PerformClick();
                    });
                FillDial(form, "PG-100", "0", "1.6", "1.6");
                // The combo's item index is taken as the PressureType value, so A is selected by
                // its enum number.
                Get<ComboBox>(form, "cboPressureForm").SelectedIndex = (int)PressureType.A;
                // No box on commit means the save passed validation; the form then closes with OK.
                Assert.Empty(Commit(form));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            InstrumentData stored = Stored("PG-100");
            Assert.Equal(InstrumentTypeEnum.P_DialPressureGauges, stored.UutTypeID);
            // The range and tolerance come from FillDial's "0", "1.6" and "1.6"; the resolution is
            // the "0.05" typed into txtDivision.
            Assert.Equal(new[] { "0", "1.6", "MPa", "1.6", "0.05" }, new[] { stored.InputMinNativeString, stored.InputMaxNativeString, stored.InputUnitName, stored.ToleranceNativeValue, stored.ResolutionNativeString });
            Assert.Equal(PressureType.A, stored.PType);
            Assert.Equal(new[] { First, Last, Next }, new[] { stored.FirstCalDate, stored.LastCalDate, stored.NextCalDate });
            Assert.Equal(new[] { "New Manufacturer", "New Location", "New Customer" }, new[] { stored.Manufacturer.Tag, stored.Location.Tag, stored.Customer.Tag });
        }

        [Fact]
        public void FlowTotalizerAddedWithListedManufacturerLocationAndCustomerIsStored()
        {
            CommonUIProcess common = new CommonUIProcess();
            common.InsertManufacturerData(new ManufacturerData { ID = common.GetMaxManufacturerID(), Tag = "Acme" });
            common.InsertLocationData(new LocationData { ID = common.GetMaxLocationID(), Tag = "Plant 2" });
            common.InsertCustomerData(new CustomerData { ID = common.GetMaxCustomerID(), Tag = "Water Co" });
            using (UUTFlowVolumeTotalizersForm form = Open(new UUTFlowVolumeTotalizersForm(ApplicationMode.Add)))
            {
                Get<TextBox>(form, "txtIdentity").Text = "FT-7";
                // The combo's item index is taken as the CalibrationFrequencyEnum value.
                Get<ComboBox>(form, "cboCalibrationFrequency").SelectedIndex = (int)CalibrationFrequencyEnum.Quarterly;
                SetDates(form);
                foreach (string name in new[] { "cboManufacturer", "cboLocation", "cboCustomer" })
                    Get<ComboBox>(form, name).SelectedIndex = 0;
                Assert.Empty(Commit(form));
            }

            InstrumentData stored = Stored("FT-7");
            Assert.Equal(InstrumentTypeEnum.Flow_FlowVolumeTotalizers, stored.UutTypeID);
            Assert.Equal(CalibrationFrequencyEnum.Quarterly, stored.CalibrationFrequency);
            Assert.Equal(new[] { First, Last, Next }, new[] { stored.FirstCalDate, stored.LastCalDate, stored.NextCalDate });
            Assert.Equal(new[] { "Acme", "Plant 2", "Water Co" }, new[] { stored.Manufacturer.Tag, stored.Location.Tag, stored.Customer.Tag });
        }

        [Fact]
        public void DuplicateIdentityBadRangeAndBadToleranceAreRefused()
        {
            // Each bad case runs on a fresh form with the same identity: maximum equal to minimum,
            // a tolerance of 0, and a tolerance of 100.5. All fall outside a tolerance range of
            // above 0 up to 100, or a maximum above the minimum.
            foreach (var bad in new[] {
                new { Id = "PG-1", Min = "0", Max = "0", Tol = "1", Message = "The maximum pressure must be greater than the minimum pressure." },
                new { Id = "PG-1", Min = "0", Max = "1", Tol = "0", Message = "The tolerance must be greater than 0 and not more than 100." },
                new { Id = "PG-1", Min = "0", Max = "1", Tol = "100.5", Message = "The tolerance must be greater than 0 and not more than 100." } })
                using (UUTDialPressureGaugesForm form = Open(new UUTDialPressureGaugesForm(ApplicationMode.Add)))
                {
                    FillDial(form, bad.Id, bad.Min, bad.Max, bad.Tol);
                    // Each refusal is exactly one box with the caption "Warning".
                    Assert.Equal(new[] { "Warning: " + bad.Message }, Commit(form));
                }
            // None of the refused attempts stored PG-1.
            Assert.False(new InstrumentUIProcess().CheckExistInstrumentData("PG-1"));

            using (UUTDialPressureGaugesForm form = Open(new UUTDialPressureGaugesForm(ApplicationMode.Add)))
            {
                // A tolerance of exactly 100 is accepted, so the upper bound is inclusive.
                FillDial(form, "PG-1", "0", "1", "100");
                Assert.Empty(Commit(form));
            }
            using (UUTDialPressureGaugesForm form = Open(new UUTDialPressureGaugesForm(ApplicationMode.Add)))
            {
                FillDial(form, "PG-1", "0", "1", "1");
                // The duplicate marker shows as soon as an identity in use is typed, before
                // commit.
                Assert.True(Get<PictureBox>(form, "picState").Visible);
                Assert.Equal(new[] { "Warning: This identity is already in use." }, Commit(form));
            }
            using (UUTFlowVolumeTotalizersForm form = Open(new UUTFlowVolumeTotalizersForm(ApplicationMode.Add)))
            {
                // A different instrument type with the same identity is refused too, so identities
                // are unique across types.
                Get<TextBox>(form, "txtIdentity").Text = "PG-1";
                Assert.True(Get<PictureBox>(form, "picState").Visible);
                Assert.Equal(new[] { "Warning: This identity is already in use." }, Commit(form));
            }
            Assert.Single(new InstrumentUIProcess().GetInstrumentDataListByIdentity("PG-1"));
        }

        [Fact]
        public void EditingADialGaugeUpdatesTheStoredInstrument()
        {
            using (UUTDialPressureGaugesForm form = Open(new UUTDialPressureGaugesForm(ApplicationMode.Add)))
            {
                FillDial(form, "PG-5", "0", "1.6", "1.6");
                Assert.Empty(Commit(form));
            }

            UpdateInstrumentDataEventArgs raised = null;
            // InstrumentData is set before the form is shown, so the form loads the stored gauge
            // into its fields.
            UUTDialPressureGaugesForm edit = new UUTDialPressureGaugesForm(ApplicationMode.Edit) { InstrumentData = Stored("PG-5") };
            // The handler captures the event arguments so that they can be checked once the form
            // is closed.
            edit.UpdateInstrumentDataEvent += args => raised = args;
            using (Open(edit))
            {
                Assert.Equal("Edit Dial Pressure Gauge", edit.Text);
                // Identity is read-only in Edit mode, so the update matches the existing row.
                Assert.True(Get<TextBox>(edit, "txtIdentity").ReadOnly);
                Assert.Equal("MPa", Get<ComboBox>(edit, "cboPressureUnit").Text);
                Assert.Equal(Next, Get<DateTimePicker>(edit, "dtpNextCalDate").Value);
                Get<TextBox>(edit, "txtPressureMaximum").Text = "2.5";
                Get<TextBox>(edit, "txtTolerance").Text = "2.5";
                Get<TextBox>(edit, "txtRemarks").Text = "re-ranged";
                Assert.Empty(Commit(edit));
            }

            InstrumentData stored = Stored("PG-5");
            Assert.Equal(new[] { "2.5", "2.5", "re-ranged" }, new[] { stored.InputMaxNativeString, stored.ToleranceNativeValue, stored.Remarks });
            // The event reports Edit mode and carries the same UUTID that was updated.
            Assert.Equal(ApplicationMode.Edit, raised.AppMode);
            Assert.Equal(stored.UUTID, raised.InstrumentData.UUTID);
        }

        [Fact]
        public void EditSignalFormSavesTheItemsRangeAndUnit()
        {
            // Seeds one output-signal row for IT6231V directly in tb_Item: range 4 to 20 in mA,
            // UnitIndex 0, AppNumber 262144.
            SQLiteDataHelper.ExecuteSql("INSERT INTO tb_Item (ItemID, UUTType, ItemName, AppNumber, RangeMinimumNativeString, RangeMaximumNativeString, RangeUnit, UnitIndex) " +
                "VALUES (1, @UUTType, 'mA', 262144, '4', '20', 'mA', 0)", new System.Data.SQLite.SQLiteParameter("@UUTType", (int)InstrumentTypeEnum.IT6231V));
            MasterUIProcess process = new MasterUIProcess();
            ItemData item = process.GetPressureTransmitterOutputSignalArray((int)InstrumentTypeEnum.IT6231V).Single();
            UpdateItemDataEventArgs raised = null;
            // UpdateItemData is set before Open so the form shows this row.
            EditSignalForm form = new EditSignalForm { UpdateItemData = item };
            form.UpdateItemDataEvent += args => raised = args;
            Open(form);
            Assert.Equal("mA", Get<ComboBox>(form, "cboUnit").Text);
            // A minimum of 5 with a maximum of 1 is refused through lblMsg rather than a message
            // box, and no event is raised.
            Get<TextBox>(form, "txtSignalMinimum").Text = "5";
            Get<TextBox>(form, "txtSignalMaximum").Text = "1";
            Get<Button>(form, "btnOK").PerformClick();
            Assert.Equal("The upper range value must be greater than the lower range value.", Get<Label>(form, "lblMsg").Text);
            Assert.Null(raised);

            Get<TextBox>(form, "txtSignalMinimum").Text = "0";
            Get<TextBox>(form, "txtSignalMaximum").Text = "5";
            Get<ComboBox>(form, "cboUnit").Text = "V";
            Get<Button>(form, "btnOK").PerformClick();
            // A valid range makes OK close and dispose the form.
            Assert.True(form.IsDisposed);
            // The event hands back the same ItemData instance that was passed in.
            Assert.Same(item, raised.UpdateItemData);

            ItemData stored = process.GetPressureTransmitterOutputSignalArray((int)InstrumentTypeEnum.IT6231V).Single();
            // Switching the unit to V changes both RangeUnit and ItemName to V and UnitIndex to 1.
            // AppNumber moves from the seeded 262144 to 384 * 1024.
            Assert.Equal(new object[] { "0", "5", "V", "V", 1, 384 * 1024 }, new object[] { stored.RangeMinimumNativeString, stored.RangeMaximumNativeString, stored.RangeUnit, stored.ItemName, stored.UnitIndex, stored.AppNumber });
        }

        private static void FillDial(Form form, string identity, string minimum, string maximum, string tolerance)
        {
            Get<TextBox>(form, "txtIdentity").Text = identity;
            Get<TextBox>(form, "txtPressureMinimum").Text = minimum;
            Get<TextBox>(form, "txtPressureMaximum").Text = maximum;
            // The unit is typed into the combo's Text rather than picked by index.
            Get<ComboBox>(form, "cboPressureUnit").Text = "MPa";
            Get<TextBox>(form, "txtTolerance").Text = tolerance;
            // txtDivision becomes the stored ResolutionNativeString.
            Get<TextBox>(form, "txtDivision").Text = "0.05";
            SetDates(form);
        }

        private static void SetDates(Form form)
        {
            Get<DateTimePicker>(form, "dtpFirstCalDate").Value = First;
            Get<DateTimePicker>(form, "dtpLastCalDate").Value = Last;
            Get<DateTimePicker>(form, "dtpNextCalDate").Value = Next;
        }

        private static InstrumentData Stored(string identity)
        {
            // Single fails the test if the identity is stored zero times or more than once.
            return new InstrumentUIProcess().GetInstrumentDataListByIdentity(identity).Single();
        }

        private static T Open<T>(T form) where T : Form
        {
            // No message box may appear while the form loads.
            Assert.Empty(Modal(form.Show));
            return form;
        }

        /// <summary>Saves through the tool strip; returns the message boxes shown ("caption: text").</summary>
        private static List<string> Commit(Form form)
        {
            return Modal(() => Get<ToolStripButton>(form, "tsbtnCommit").PerformClick());
        }
    }
}
