/*
 * Adds a location tag through the shared AddTagForm dialog: the base checks the trimmed, non-empty
 * tag with ExistTag, then calls SaveTag, which inserts a LocationData row and, only on success,
 * raises AddLocationEvent so listeners can add it to their lists.
 */
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// Adds a location to tb_Location for the location lists of the UUT and reference views.
    /// </summary>
    public class AddLocationForm : AddTagForm
    {
        public event AddLocationHandler AddLocationEvent;

        public AddLocationForm()
            : base("CAPTION_ADD_LOCATION", "TEXT_LOCATION")
        {
        }

        protected override bool ExistTag(string tag)
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            return uiProcess.CheckExistLocationData(tag);
        }

        protected override bool SaveTag(string tag)
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            LocationData data = new LocationData();
            data.ID = uiProcess.GetMaxLocationID();
            data.Tag = tag;
            // Returning false here skips the event and keeps the dialog open; exceptions from the
            // insert reach the error box in AddTagForm.btnOK_Click.
            if (!uiProcess.InsertLocationData(data))
            {
                return false;
            }

            AddLocationArgs args = new AddLocationArgs();
            args.AddLocationData = data;
            if (AddLocationEvent != null)
            {
                AddLocationEvent(args);
            }
            return true;
        }
    }
}
