// Stand-in for the OneSignal SDK's OneSignalPush.MiniJSON namespace, which the game imports without
// calling into it: only the namespace is provided.
namespace OneSignalPush.MiniJSON
{
    internal static class NamespaceMarker
    {
    }
}
