namespace Telveria.FW.WindowsUI.Base
{
    /// <summary>
    /// Raised by the task forms (009) after a task is saved.
    /// </summary>
    public delegate void UpdateTaskDataHandler(UpdateTaskDataEventArgs args);

    /// <summary>
    /// Asks a view of the main window to (re)load its data.
    /// </summary>
    public delegate void InitializeDataHandler();
}
