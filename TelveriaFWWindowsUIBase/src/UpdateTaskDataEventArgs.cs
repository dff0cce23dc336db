using System;

using Telveria.FW.ApplicationData;

namespace Telveria.FW.WindowsUI.Base
{
    /// <summary>
    /// Carries the task a task form has just saved (009) to the schedule view (001).
    /// </summary>
    public class UpdateTaskDataEventArgs : EventArgs
    {
        private CalibrationTaskData _calTaskData;

        public CalibrationTaskData CalTaskData
        {
            get { return _calTaskData; }
            set { _calTaskData = value; }
        }
    }
}
