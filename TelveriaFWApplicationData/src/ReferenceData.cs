/*
 * Serializable record of a reference device: serial number, model, certificate and accuracy as
 * text, expiry date, operator, remarks, a version structure and the last update time.
 */
using System;
using Telveria.FW.Common;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 标准设备 (tb_Reference)
    /// </summary>
    [Serializable]
    public class ReferenceData
    {
        public int ReferenceID { get; set; }

        public string SerialNumber { get; set; }

        public string Model { get; set; }

        /// <summary>
        /// Plain text here, unlike the ManufacturerData record on InstrumentData.
        /// </summary>
        public string Manufacturer { get; set; }

        public string CertificateSN { get; set; }

        public string Accuracy { get; set; }

        public DateTime Expires { get; set; }

        public string Operator { get; set; }

        public string Remarks { get; set; }

        public ReferenceVersionStruct ReferenceVersion { get; set; }

        public DateTime UpdateDateTime { get; set; }
    }
}
