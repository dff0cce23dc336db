// Stand-in for the maker's updater program (LiveUpdater.exe), which is not available. It decodes the
// Base64 argument MainForm's Check update passes and shows what it was given; it downloads nothing.
using System;
using System.Text;
using System.Windows.Forms;

namespace LiveUpdater
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string text = args.Length == 0 ? "No arguments."
                : Encoding.Default.GetString(Convert.FromBase64String(args[0])).Replace("&", Environment.NewLine);
            MessageBox.Show(text, "LiveUpdater");
        }
    }
}
