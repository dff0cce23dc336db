/*
 * Holds one visibility flag, which stays false until a caller sets it.
 */
namespace Telveria.FW.WindowsUI.Main
{
    public class ControlPropertyValue
    {
        private bool _visible;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }
}
