// Stand-in for Unity's UnityEngine.Networking namespace, which Database.cs imports without calling into it:
// only the namespace is provided.
namespace UnityEngine.Networking
{
    internal static class NamespaceMarker
    {
    }
}
