/*
 * Holds the parts of a certificate number and joins them in ToString: prefix, then the number
 * left-padded with zeros to CertLength digits, then postfix. For example, prefix C, number 42,
 * length 5 and postfix -A give C00042-A.
 */
namespace Telveria.FW.Controller
{
    public class CertificateNumber
    {
        private string prefix;

        public string Prefix
        {
            get { return this.prefix; }
            set { this.prefix = value; }
        }

        private string postFix;

        public string PostFix
        {
            get { return this.postFix; }
            set { this.postFix = value; }
        }

        private int certNumber;

        public int CertNumber
        {
            get { return this.certNumber; }
            set { this.certNumber = value; }
        }

        private int certLength;

        public int CertLength
        {
            get { return this.certLength; }
            set { this.certLength = value; }
        }

        public override string ToString()
        {
            return string.Format("{0}{1}{2}", Prefix, CertNumber.ToString().PadLeft(CertLength, '0'), PostFix);
        }
    }
}
