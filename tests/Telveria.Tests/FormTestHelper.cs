using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.WindowsUI.Main;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// Drives forms as a user would: dialogs are answered from Application.Idle.
    /// </summary>
    internal static class FormTestHelper
    {
        /// <summary>
        /// Runs the action; each modal dialog it opens goes to answer, or, as a message box, is
        /// recorded ("caption: text", read from Mono's MessageBoxForm) and closed, or answered with
        /// reply when one is given.
        /// </summary>
        internal static List<string> Modal(Action action, Action<Form> answer = null, DialogResult reply = DialogResult.None)
        {
            List<string> shown = new List<string>();
            EventHandler idle = (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
                if (dialog == null) return;
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null && answer != null)
                {
                    answer(dialog);
                    return;
                }
                shown.Add(dialog.Text + ": " + (text == null ? "" : text.GetValue(dialog)));
                if (reply == DialogResult.None)
                    dialog.Close();
                else
                    dialog.DialogResult = reply;
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= idle;
            }
            return shown;
        }

        /// <summary>
        /// Clicks Scan in the main window's download or upload view and pumps the UI until the scan
        /// thread finishes; returns, as seen when it began, whether the menu, navigator, scan button
        /// and task tool bar were enabled.
        /// </summary>
        internal static List<bool> ScanReference(Form form, UserControl view)
        {
            List<bool> atBegin = null;
            ManualResetEvent finished = new ManualResetEvent(false);
            ScanReferenceHandler watch = progress =>
            {
                if (progress == ScanProgressEnum.Begin)
                    atBegin = new List<bool> { Get<MenuStrip>(form, "msMain").Enabled, Get<ToolStrip>(form, "tsNavigator").Enabled,
                        Get<Button>(view, "btnScanReference").Enabled, Get<ToolStrip>(view, "tsLoadData").Enabled };
                else
                    finished.Set();
            };
            EventInfo scanEvent = view.GetType().GetEvent("ScanReferenceEvent");
            scanEvent.AddEventHandler(view, watch);
            Get<Button>(view, "btnScanReference").PerformClick();
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!finished.WaitOne(10) && DateTime.Now < end)
                Application.DoEvents();
            scanEvent.RemoveEventHandler(view, watch);
            Assert.True(finished.WaitOne(0));
            return atBegin;
        }

        internal static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The values of a grid row's visible cells, joined by spaces.</summary>
        internal static string VisibleCells(DataGridViewRow row)
        {
            return string.Join(" ", row.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.Value));
        }
    }
}
