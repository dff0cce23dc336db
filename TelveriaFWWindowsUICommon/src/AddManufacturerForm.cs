/*
 * Adds a manufacturer tag through the shared AddTagForm dialog: the base checks the trimmed,
 * non-empty tag with ExistTag, then calls SaveTag, which inserts a ManufacturerData row and, only
 * on success, raises AddManufacturerEvent so listeners can add it to their lists.
 */
using Telveria.FW.ApplicationData;
using Telveria.FW.UIProcess;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// Adds a manufacturer to tb_Manufacturer for the manufacturer lists of the UUT and reference views.
    /// </summary>
    public class AddManufacturerForm : AddTagForm
    {
        public event AddManufacturerHandler AddManufacturerEvent;

        public AddManufacturerForm()
            : base("CAPTION_ADD_MANUFACTURER", "TEXT_MANUFACTURER")
        {
        }

        protected override bool ExistTag(string tag)
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            return uiProcess.CheckExistManufacturerData(tag);
        }

        protected override bool SaveTag(string tag)
        {
            CommonUIProcess uiProcess = new CommonUIProcess();
            ManufacturerData data = new ManufacturerData();
            data.ID = uiProcess.GetMaxManufacturerID();
            data.Tag = tag;
            // A false insert returns before the event, leaving the dialog open; an exception
            // instead propagates to the OK handler of AddTagForm, which shows it in an error box.
            if (!uiProcess.InsertManufacturerData(data))
            {
                return false;
            }

            AddManufacturerArgs args = new AddManufacturerArgs();
            args.AddManufacturerData = data;
            if (AddManufacturerEvent != null)
            {
                AddManufacturerEvent(args);
            }
            return true;
        }
    }
}
