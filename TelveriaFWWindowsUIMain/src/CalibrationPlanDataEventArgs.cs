/*
 * Event data that carries a selected calibration plan and an application mode to handlers. Both
 * are plain read-write properties with no checks, so either may still be null or default when
 * read.
 */
using System;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.WindowsUI.Main
{
    public class CalibrationPlanDataEventArgs : System.EventArgs
    {
        private UUTCalibrationPlanData _selectedCalibrationPlanData;
        private ApplicationMode _viewMode;

        public UUTCalibrationPlanData SelectedCalibrationPlanData
        {
            get { return _selectedCalibrationPlanData; }
            set { _selectedCalibrationPlanData = value; }
        }

        public ApplicationMode ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; }
        }
 
    }
}
