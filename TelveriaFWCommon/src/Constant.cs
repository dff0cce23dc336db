/*
 * Holds fixed values, demo caps, a template file name, accuracy classes and signal item tables. It
 * also holds localized texts and combo lists as static fields that stay null until Constants()
 * fills them. Constants() reads every text through CommonMessageManager in the thread's current UI
 * culture, so it must run after that culture is set, and the fields keep those texts until it runs
 * again. The combo arrays are built in a fixed order because callers cast a selected index to an
 * enum, so their keys must stay in step with the enums' member order.
 */
using System;
using System.Threading;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Shared constants. Constants() fills the localized texts and lists; the program calls it at
    /// start, after the language is set.
    /// </summary>
    public class Constant
    {
        #region Fixed values

        /// <summary>
        /// Caps of the sales (demo) edition.
        /// </summary>
        public const int MAXIMUM_DEMO_INSTRUMENTS_COUNT = 10;
        public const int MAXIMUM_DEMO_REFERENCES_COUNT = 2;
        public const int MAXIMUM_DEMO_TASKS_COUNT = 10;
        public const int MAXIMUM_DEMO_CALIBRATION_DATA_COUNT = 10;

        /// <summary>
        /// The schedule export template, in the program's folder.
        /// </summary>
        public const string FILENAME_TEMPLATE_INSTRUMENTS_CALIBRATION_SCHEDULE_EN = "InstrumentsCalibrationSchedule_EN.xls";

        /// <summary>
        /// Accuracy classes in percent, ascending: the error chart searches them in order.
        /// </summary>
        public static readonly float[] TOLERANCE_COLLECTION = { 0.01f, 0.025f, 0.05f, 0.06f, 0.1f, 0.15f, 0.16f, 0.2f, 0.25f, 0.4f, 0.5f, 0.6f, 1f, 1.5f, 1.6f, 2f, 2.5f, 4f };

        /// <summary>
        /// Pressure units. A unit's ID is its position here, and the FenvoLix unit tables follow the
        /// same order, so entries are only ever appended.
        /// </summary>
        public static readonly ItemStruct[] All_PRESSURE_ITEM =
        {
            new ItemStruct(64 * 1024, "Pa", 6, 0),
            new ItemStruct(64 * 1024, "kPa", 6, 3),
            new ItemStruct(64 * 1024, "MPa", 6, 4),
            new ItemStruct(64 * 1024, "psi", 6, 3),
            new ItemStruct(64 * 1024, "bar", 6, 4),
            new ItemStruct(64 * 1024, "mbar", 6, 1),
            new ItemStruct(64 * 1024, "inHg", 6, 3),
            new ItemStruct(64 * 1024, "mmHg", 6, 1),
            new ItemStruct(64 * 1024, "inH2O", 6, 2),
            new ItemStruct(64 * 1024, "mmH2O", 6, 0),
            new ItemStruct(64 * 1024, "kgf/cm2", 6, 4),
            new ItemStruct(64 * 1024, "hPa", 6, 1),
            new ItemStruct(64 * 1024, "inH2O 20℃", 6, 2),
            new ItemStruct(64 * 1024, "mmH2O 20℃", 6, 0)
        };

        /// <summary>
        /// Loop signal items; the item number (AppNumber / 65536) is 2 to 5 for inputs and 4 to 6
        /// for outputs, as the ADT223A reports them.
        /// </summary>
        public static readonly ItemStruct[] LOOP_INPUT_ITEM =
        {
            new ItemStruct(128 * 1024, "mV", 6, 3),
            new ItemStruct(192 * 1024, "V", 6, 4),
            new ItemStruct(256 * 1024, "mA", 6, 4),
            new ItemStruct(320 * 1024, "mA", 6, 4)
        };

        /// <summary>
        /// The first arguments are 256, 320 and 384 times 1024, that is 262144, 327680 and 393216.
        /// Divided by 65536 they give item numbers 4, 5 and 6, the output range named in the
        /// comment above. The first two rows match the last two rows of LOOP_INPUT_ITEM, both mA.
        /// </summary>
        public static readonly ItemStruct[] LOOP_OUTPUT_ITEM =
        {
            new ItemStruct(256 * 1024, "mA", 6, 4),
            new ItemStruct(320 * 1024, "mA", 6, 4),
            new ItemStruct(384 * 1024, "V", 6, 4)
        };

        /// <summary>
        /// Plain unit names rather than ItemStruct entries, so these carry no item number.
        /// </summary>
        public static readonly string[] FLOW_VOLUME_TOTALIZERS_OUTPUT_ITEM = { "L", "m3", "gal" };

        #endregion

        #region Localized values

        /// <summary>
        /// The culture name of the software language.
        /// </summary>
        public static string SOFTWARE_LANGUAGE;

        /// <summary>
        /// Null until Constants() runs; a read before that gives null, not the empty string
        /// GetMessage returns for a missing key.
        /// </summary>
        public static string MESSAGE_I_TEMPLATE_NOT_EXIST;

        /// <summary>
        /// One display name per instrument type. Unlike the CommonMessage properties, these hold
        /// the text of the culture that was active when Constants() last ran and do not follow
        /// later culture changes.
        /// </summary>
        public static string INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS;
        public static string INSTRUMENT_TYPE_RTD_TRANSMITTERS;
        public static string INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS;
        public static string INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS;
        public static string INSTRUMENT_TYPE_TC_TRANSMITTERS;
        public static string INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS;
        public static string INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS;
        public static string INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS;
        public static string INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS;
        public static string INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS;
        public static string INSTRUMENT_TYPE_LOOP_INDICATORS;
        public static string INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS;
        public static string INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS;
        public static string INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS;
        public static string INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES;
        public static string INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES;
        public static string INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS;
        public static string INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS;
        public static string INSTRUMENT_TYPE_PRESSURE_SWITCHES;

        /// <summary>
        /// Combo lists whose index is cast to an enum, so each follows its enum's order:
        /// CalibrationFrequencyEnum, SwitchOptionsEnum, STActionType, DataFormatEnum, Tapping
        /// (from Disable) and QueryScheduleEnum.
        /// </summary>
        public static string[] INSTRUMENT_CALIBRATION_FREQUENCY_ITEM;
        /// <summary>
        /// Index 0 is the open-and-closed text, 1 is open and 2 is closed. The SwitchOptionsEnum
        /// members must take values 0, 1 and 2 in that order for the cast to pick the choice shown.
        /// </summary>
        public static string[] SWITCH_TRIP_FUNCTION_ITEM;
        /// <summary>
        /// Index 0 is high and 1 is low, matched against STActionType the same way.
        /// </summary>
        public static string[] SWITCH_TRIP_TYPE_ITEM;
        public static string[] CONST_811_DATA_FORMAT;
        /// <summary>
        /// Two entries: index 0 is Disable and index 1 is Enable.
        /// </summary>
        public static string[] CONST_811_TAPPING;
        /// <summary>
        /// Wraps each text in a GeneralItemStruct instead of a plain string. The seven entries run
        /// next week, next month, next quarter, next half year, next year, custom and overdue.
        /// </summary>
        public static GeneralItemStruct[] SCHEDULE_CALIBRATION_FREQUENCY_ITEM;

        #endregion

        /// <summary>
        /// Fills the localized values in the current UI language.
        /// </summary>
        public static void Constants()
        {
            // Reads the UI culture, the same one GetMessage uses, not CurrentCulture, which
            // governs number and date formats.
            SOFTWARE_LANGUAGE = Thread.CurrentThread.CurrentUICulture.Name;

            // GetMessage returns empty text for a missing key, so once this method finishes, none
            // of the fields it sets is null.
            MESSAGE_I_TEMPLATE_NOT_EXIST = CommonMessageManager.GetMessage("MESSAGE_I_TEMPLATE_NOT_EXIST");

            // Each key literal repeats its field name; renaming a field does not change the key it
            // loads.
            INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_RTD_INDICATORS_RECORDERS");
            INSTRUMENT_TYPE_RTD_TRANSMITTERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_RTD_TRANSMITTERS");
            INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_RTD_SWITCHES_THERMOSTATS");
            INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_TC_INDICATORS_RECORDERS");
            INSTRUMENT_TYPE_TC_TRANSMITTERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_TC_TRANSMITTERS");
            INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_TC_SWITCHES_THERMOSTATS");
            INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_FLOW_DELTA_PRESSURE_FLOWMETERS");
            INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_FLOW_INSTANTANEOUS_FLOWMETERS");
            INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_FLOW_VOLUME_TOTALIZERS");
            INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_FLOW_TACHOMETERS_VORTEX_METERS");
            INSTRUMENT_TYPE_LOOP_INDICATORS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_LOOP_INDICATORS");
            INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_LOOP_SIGNAL_ISOLATOR_CONVERTERS");
            INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_LOOP_SENSORS_TRANSMITTERS");
            INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_LOOP_LIMIT_SWITCHES_ALARMS");
            INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_DIAL_PRESSURE_GAUGES");
            INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_DIGITAL_PRESSURE_GAUGES");
            INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_PRESSURE_TRANSMITTERS");
            INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_PRESSURE_IP_CONVERTERS");
            INSTRUMENT_TYPE_PRESSURE_SWITCHES = CommonMessageManager.GetMessage("INSTRUMENT_TYPE_PRESSURE_SWITCHES");

            // Six entries, index 0 daily through index 5 annual; a CalibrationFrequencyEnum value
            // above 5 has no text here.
            INSTRUMENT_CALIBRATION_FREQUENCY_ITEM = GetMessages("INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_DAILY", "INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_WEEKLY",
                "INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_MONTHLY", "INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_QUARTERLY",
                "INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_SEMI_ANNUAL", "INSTRUMENT_CALIBRATION_FREQUENCY_ITEM_ANNUAL");
            SWITCH_TRIP_FUNCTION_ITEM = GetMessages("SWITCH_TRIP_FUNCTION_ITEM_OPEN_AND_CLOSED", "SWITCH_TRIP_FUNCTION_ITEM_OPEN", "SWITCH_TRIP_FUNCTION_ITEM_CLOSED");
            SWITCH_TRIP_TYPE_ITEM = GetMessages("SWITCH_TRIP_TYPE_ITEM_HIGH", "SWITCH_TRIP_TYPE_ITEM_LOW");
            // Index 0 is the value form and 1 is the scale form, matching the order of
            // DataFormatEnum.
            CONST_811_DATA_FORMAT = GetMessages("CONST_811_DATA_FORMAT_VALUE", "CONST_811_DATA_FORMAT_SCALE");
            CONST_811_TAPPING = GetMessages("CONST_811_TAPPING_DISABLE", "CONST_811_TAPPING_ENABLE");
            // Array.ConvertAll keeps positions, so after wrapping, index 0 is still next week and
            // index 6 is overdue.
            SCHEDULE_CALIBRATION_FREQUENCY_ITEM = Array.ConvertAll(GetMessages("SCHEDULE_CALIBRATION_FREQUENCY_ITEM_NEXT_WEEK",
                "SCHEDULE_CALIBRATION_FREQUENCY_ITEM_NEXT_MONTH", "SCHEDULE_CALIBRATION_FREQUENCY_ITEM_NEXT_QUARTER",
                "SCHEDULE_CALIBRATION_FREQUENCY_ITEM_NEXT_HALF_YEAR", "SCHEDULE_CALIBRATION_FREQUENCY_ITEM_NEXT_YEAR",
                "SCHEDULE_CALIBRATION_FREQUENCY_ITEM_CUSTOM", "SCHEDULE_CALIBRATION_FREQUENCY_ITEM_OVERDUE"), text => new GeneralItemStruct(text));
        }

        /// <summary>
        /// Looks up each ID in argument order and returns the texts at the same positions, so the
        /// argument order is the list order; with no IDs it returns an empty array.
        /// </summary>
        private static string[] GetMessages(params string[] messageIDs)
        {
            // Array.ConvertAll allocates a new array on each call. Every Constants() run therefore
            // replaces these arrays rather than editing them, and a caller holding an older array
            // keeps the older texts.
            return Array.ConvertAll(messageIDs, CommonMessageManager.GetMessage);
        }
    }
}
