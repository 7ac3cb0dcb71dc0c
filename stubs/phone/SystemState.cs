// Stand-in for Microsoft.WindowsMobile.Status, the phone's state service (a device).
// Only the members that HxzForm calls; there is no phone here, so it never raises Changed.
namespace Microsoft.WindowsMobile.Status
{
    public enum SystemProperty
    {
        PhoneCallInProgress,
        PhoneIncomingCallerNumber,
    }

    public class ChangeEventArgs : System.EventArgs
    {
        public object NewValue { get; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs args);

    public class SystemState
    {
        public event ChangeEventHandler Changed;

        public SystemState(SystemProperty property)
        {
        }
    }
}
