// Stand-in for the maker's licence verifier (SPATools.exe), which is not available. It is loaded by
// Registration.Validate and always refuses: this copy holds no licence.
using System.Text;

namespace CSTSN.UserInterface
{
    public static class CDKeyVerifierV1
    {
        /// <summary>Checks the licence of the product named in "|folder|company|product"; 0 would mean licensed.</summary>
        public static int VerifySoftware(StringBuilder productInfo)
        {
            string[] fields = productInfo.ToString().Split('|');
            productInfo.Clear();
            productInfo.AppendFormat("{0} is not registered on this computer.", fields.Length > 3 ? fields[3] : "The software");
            return 1;
        }
    }
}
