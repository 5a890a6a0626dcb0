// Stand-in for the OneSignal push-notification SDK for Unity: StartInit/EndInit keep the app id and the
// notification-opened handler so a test can read them; nothing is registered and no network is used.
using Host;

public class OSNotificationOpenedResult
{
}

public class OneSignal
{
    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public enum OSInFocusDisplayOption
    {
        InAppAlert,
        Notification
    }

    public static OSInFocusDisplayOption inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;

    /// <summary>The app id given to StartInit (stand-in state for tests).</summary>
    internal static string AppId;

    /// <summary>The handler given to HandleNotificationOpened (stand-in state for tests).</summary>
    internal static NotificationOpened NotificationOpenedHandler;

    /// <summary>True once EndInit ran.</summary>
    internal static bool Initialized;

    static OneSignal()
    {
        EngineHost.ResetHook += () =>
        {
            AppId = null;
            NotificationOpenedHandler = null;
            Initialized = false;
            inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;
        };
    }

    public static UnityBuilder StartInit(string appID, string googleProjectNumber = null)
    {
        return new UnityBuilder(appID);
    }

    /// <summary>For tests: the user opens a notification; the handler given at init receives it.</summary>
    internal static void OpenNotification(OSNotificationOpenedResult result)
    {
        if (Initialized && NotificationOpenedHandler != null)
        {
            NotificationOpenedHandler(result);
        }
    }

    public class UnityBuilder
    {
        private readonly string appId;
        private NotificationOpened notificationOpened;

        internal UnityBuilder(string appId)
        {
            this.appId = appId;
        }

        public UnityBuilder HandleNotificationOpened(NotificationOpened inNotificationOpenedDelegate)
        {
            notificationOpened = inNotificationOpenedDelegate;
            return this;
        }

        public void EndInit()
        {
            AppId = appId;
            NotificationOpenedHandler = notificationOpened;
            Initialized = true;
        }
    }
}
