/*
 * Declares handler delegate types, each taking one of the event-argument classes as its only
 * parameter and returning nothing.
 */
namespace Telveria.FW.WindowsUI.Common
{
    public delegate void UpdateInstrumentDataHandler(UpdateInstrumentDataEventArgs args);
    public delegate void AddManufacturerHandler(AddManufacturerArgs args);
    public delegate void AddLocationHandler(AddLocationArgs args);
    public delegate void AddCustomerHandler(AddCustomerArgs args);    
}
