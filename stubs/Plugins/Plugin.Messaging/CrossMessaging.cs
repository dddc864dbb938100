// Stand-in of the NuGet package Xam.Plugins.Messaging: hands a number to the phone's dialer, which
// the phone stand-in shows.
using Stubs;

namespace Plugin.Messaging
{
    public interface IPhoneCallTask
    {
        bool CanMakePhoneCall { get; }
        void MakePhoneCall(string number, string name = null);
    }

    public interface IMessaging
    {
        IPhoneCallTask PhoneDialer { get; }
    }

    public static class CrossMessaging
    {
        public static IMessaging Current { get; } = new Messaging();

        class Messaging : IMessaging
        {
            public IPhoneCallTask PhoneDialer { get; } = new Dialer();
        }

        class Dialer : IPhoneCallTask
        {
            public bool CanMakePhoneCall => true;

            public void MakePhoneCall(string number, string name = null)
            {
                Phone.Show("dialer: calling " + number + (string.IsNullOrEmpty(name) ? "" : " (" + name + ")"));
            }
        }
    }
}
