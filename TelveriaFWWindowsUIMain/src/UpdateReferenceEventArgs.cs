/*
 * Passes a machine reference to handlers; unlike the other argument classes here, it does not
 * derive from EventArgs.
 */
using Telveria.FW.Machine.Base;


namespace Telveria.FW.WindowsUI.Main
{
    public class UpdateReferenceEventArgs
    {
        private Machine.Base.BaseMachine _machine;

        public Machine.Base.BaseMachine Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }
    }
}
