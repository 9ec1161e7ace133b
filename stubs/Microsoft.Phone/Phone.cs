// Stand-in for the phone's own runtime (Microsoft.Phone.*): the page, the frame that navigates between pages,
// and the service that raises the app's lifetime events; the phone calls RaiseLaunching and RaiseClosing.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl { }

    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// This stub finishes navigation before returning and raises Navigated and the page's
        /// Loaded inline; on the phone, Navigate only starts navigation and those events come
        /// later.
        /// </summary>
        public bool Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var className = (string)XamlReader.Read(assembly, source.OriginalString.TrimStart('/'))?.Attribute(XamlReader.X + "Class");
            if (className == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            var page = (FrameworkElement)Activator.CreateInstance(assembly.GetType(className));
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.RaiseLoaded();
            return true;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService() => Current = this;
        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;
        public void RaiseLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());
        public void RaiseClosing() => Closing?.Invoke(this, new ClosingEventArgs());
    }

    public enum IdleDetectionMode { Enabled, Disabled }
    public class LaunchingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { }
    public class DeactivatedEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }
}
