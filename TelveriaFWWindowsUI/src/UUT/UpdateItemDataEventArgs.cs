using System;

using Telveria.FW.ApplicationData;

namespace Telveria.FW.WindowsUI.UUT
{
    public delegate void UpdateItemDataHandler(UpdateItemDataEventArgs args);

    /// <summary>
    /// update itemdata event args
    /// </summary>
    public class UpdateItemDataEventArgs : EventArgs
    {
        /// <summary>
        /// itemdata
        /// </summary>
        private ItemData _updateItemData;
        /// <summary>
        /// update item data
        /// </summary>
        public ItemData UpdateItemData
        {
            // Event payload carrying the changed item data; it may be null if the sender never
            // sets it.
            get { return _updateItemData; }
            set { _updateItemData = value; }
        }
    }
}
