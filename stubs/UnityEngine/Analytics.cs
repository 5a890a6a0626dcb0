// Stand-in for Unity Analytics (UnityEngine.Analytics): CustomEvent sends nothing; each event's name
// and a copy of its parameters are kept in Events for a test to read. As Unity Analytics does, an
// event with more than ten parameters is refused.
using System.Collections.Generic;
using Host;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        /// <summary>Every custom event, in the order sent.</summary>
        internal static readonly List<KeyValuePair<string, Dictionary<string, object>>> Events = new List<KeyValuePair<string, Dictionary<string, object>>>();

        static Analytics()
        {
            EngineHost.ResetHook += () => Events.Clear();
        }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            if (eventData != null && eventData.Count > 10)
            {
                return;
            }
            var parameters = eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData);
            Events.Add(new KeyValuePair<string, Dictionary<string, object>>(customEventName, parameters));
        }
    }
}
