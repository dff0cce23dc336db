/*
 * Exposes localized texts as static properties, each passing its own name as the resource key to
 * CommonMessageManager.GetMessage on every read. Nothing is cached, so a text follows the thread's
 * UI culture at the moment it is read. A key missing from the resources yields an empty string,
 * never null.
 */
namespace Telveria.FW.Common
{
    /// <summary>
    /// Localized message and caption texts shared by the views.
    /// </summary>
    public class CommonMessage
    {
        /// <summary>
        /// The key is a separate literal that repeats the property name, so renaming the property
        /// leaves the key unchanged. Changing only the key to one the resources lack makes the
        /// property return empty text.
        /// </summary>
        public static string MESSAGE_E_INITIAL_DATA_IS_NULL { get { return CommonMessageManager.GetMessage("MESSAGE_E_INITIAL_DATA_IS_NULL"); } }
        public static string MESSAGE_I_EDIT_NO_SELECTED { get { return CommonMessageManager.GetMessage("MESSAGE_I_EDIT_NO_SELECTED"); } }
        public static string MESSAGE_I_DELETE_NO_SELECTED { get { return CommonMessageManager.GetMessage("MESSAGE_I_DELETE_NO_SELECTED"); } }
        public static string MESSAGE_I_ADD_TASK_TO_INSTRUMENT { get { return CommonMessageManager.GetMessage("MESSAGE_I_ADD_TASK_TO_INSTRUMENT"); } }
        public static string MESSAGE_I_EDIT_TASK_ON_INSTRUMENT { get { return CommonMessageManager.GetMessage("MESSAGE_I_EDIT_TASK_ON_INSTRUMENT"); } }
        public static string MESSAGE_I_DELETE_TASK_FROM_INSTRUMENT { get { return CommonMessageManager.GetMessage("MESSAGE_I_DELETE_TASK_FROM_INSTRUMENT"); } }
        public static string MESSAGE_Q_DELETE_ITEM { get { return CommonMessageManager.GetMessage("MESSAGE_Q_DELETE_ITEM"); } }
        public static string MESSAGE_Q_DOWNLOAD_ITEM { get { return CommonMessageManager.GetMessage("MESSAGE_Q_DOWNLOAD_ITEM"); } }
        /// <summary>
        /// Of the MESSAGE_P_ texts, only MESSAGE_P_TAPPING below is documented as a format string
        /// with a {0} placeholder.
        /// </summary>
        public static string MESSAGE_P_MAX { get { return CommonMessageManager.GetMessage("MESSAGE_P_MAX"); } }
        public static string MESSAGE_P_TOLERANCE { get { return CommonMessageManager.GetMessage("MESSAGE_P_TOLERANCE"); } }
        public static string MESSAGE_P_INDICATOR_ERROR { get { return CommonMessageManager.GetMessage("MESSAGE_P_INDICATOR_ERROR"); } }
        public static string MESSAGE_P_HYSTERESIS_ERROR { get { return CommonMessageManager.GetMessage("MESSAGE_P_HYSTERESIS_ERROR"); } }
        public static string MESSAGE_P_SETPOINT_ERROR { get { return CommonMessageManager.GetMessage("MESSAGE_P_SETPOINT_ERROR"); } }
        public static string MESSAGE_P_DEADBAND { get { return CommonMessageManager.GetMessage("MESSAGE_P_DEADBAND"); } }
        public static string MESSAGE_P_DEADBAND_ERROR { get { return CommonMessageManager.GetMessage("MESSAGE_P_DEADBAND_ERROR"); } }
        public static string MESSAGE_P_CYCLE_ERROR { get { return CommonMessageManager.GetMessage("MESSAGE_P_CYCLE_ERROR"); } }
        /// <summary>
        /// A format: {0} is the tapping signal.
        /// </summary>
        public static string MESSAGE_P_TAPPING { get { return CommonMessageManager.GetMessage("MESSAGE_P_TAPPING"); } }
    }
}
