/*
 * Event data carrying a selected instrument record, an application mode, a query condition and a
 * start/end date range. All five are plain read-write properties with no checks. Nothing enforces
 * that StartDateTime precedes EndDateTime.
 */
using System;
using Telveria.FW.Common;
using Telveria.FW.ApplicationData;

namespace Telveria.FW.WindowsUI.Main
{
    public class UUTDataEventArgs : System.EventArgs
    {
        private InstrumentData _selectedUUTData;
        private ApplicationMode _viewMode;
        private QueryConditionEnum _queryCondition;
        /// <summary>
        /// Both date fields stay at DateTime.MinValue until they are assigned, so an unset range
        /// reads as the earliest possible date.
        /// </summary>
        private DateTime _startDateTime;
        private DateTime _endDateTime;

        public InstrumentData SelectedUUTData
        {
            get { return _selectedUUTData; }
            set { _selectedUUTData = value; }
        }

        public ApplicationMode ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; }
        }

        public QueryConditionEnum QueryCondition
        {
            get { return _queryCondition; }
            set { _queryCondition = value; }
        }

        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set { _startDateTime = value; }
        }

        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set { _endDateTime = value; }
        }

    }
}
