using System;

namespace Telveria.FW.WindowsUI.Common
{
	/// <summary>
	/// Pairs the instrument data with the mode it was edited under, so one handler can serve
	/// several modes.
	/// </summary>
	public class UpdateInstrumentDataEventArgs : EventArgs
	{
		/// <summary>
		/// Plain holders with no validation; either property may be left at its default and
		/// handlers must cope with that.
		/// </summary>
		Telveria.FW.ApplicationData.InstrumentData _instrumentData;
		Telveria.FW.Common.ApplicationMode _appMode;

		public Telveria.FW.ApplicationData.InstrumentData InstrumentData
		{
			get { return _instrumentData; }
			set { _instrumentData = value; }
		}

		public Telveria.FW.Common.ApplicationMode AppMode
		{
			get { return _appMode; }
			set { _appMode = value; }
		}
	}
	/// <summary>
	/// The Add*Args classes each carry one data object and leave it null until a sender sets it.
	/// </summary>
	public class AddManufacturerArgs : EventArgs
	{
		Telveria.FW.ApplicationData.ManufacturerData addManufacturerData;
		/// <summary>
		/// Gets or sets the add manufacturer data.
		/// </summary>
		/// <value>The add manufacturer data.</value>
		public Telveria.FW.ApplicationData.ManufacturerData AddManufacturerData {
			get { return addManufacturerData; }
			set { addManufacturerData = value; }
		}
	}

	/// <summary>
	/// Same shape as AddManufacturerArgs, with location data as the payload.
	/// </summary>
	public class AddLocationArgs : EventArgs
	{
		Telveria.FW.ApplicationData.LocationData addLocationData;
		/// <summary>
		/// Gets or sets the add location data.
		/// </summary>
		/// <value>The add location data.</value>
		public Telveria.FW.ApplicationData.LocationData AddLocationData {
			get { return addLocationData; }
			set { addLocationData = value; }
		}
	}
	/// <summary>
	/// Same shape as AddManufacturerArgs, with customer data as the payload.
	/// </summary>
	public class AddCustomerArgs : EventArgs
	{
		Telveria.FW.ApplicationData.CustomerData addCustomerData;
		/// <summary>
		/// Gets or sets the add customer data.
		/// </summary>
		/// <value>The add customer data.</value>
		public Telveria.FW.ApplicationData.CustomerData AddCustomerData {
			get { return addCustomerData; }
			set { addCustomerData = value; }
		}
	}

}
