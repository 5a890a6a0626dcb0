// Stand-in for Unity's UnityEngine.Ping: sends nothing. A ping to this machine (loopback, where the in-process
// rooms are) is done at once with the time it took; any other address gets no reply (isDone stays false, time -1,
// as Unity's Ping with no reply) unless the host named it in Reachable.
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using Host;

namespace UnityEngine
{
    public sealed class Ping
    {
        /// <summary>The host's hook: addresses that answer as this machine does (not Unity API). Emptied by EngineHost.Reset.</summary>
        public static readonly HashSet<string> Reachable = new HashSet<string>();

        static Ping()
        {
            EngineHost.ResetHook += Reachable.Clear;
        }

        public Ping(string address)
        {
            long sent = Stopwatch.GetTimestamp();
            if (IPAddress.TryParse(address, out IPAddress ip) && IPAddress.IsLoopback(ip) || Reachable.Contains(address))
            {
                isDone = true;
                time = (int)Stopwatch.GetElapsedTime(sent).TotalMilliseconds;
            }
        }

        public bool isDone { get; }

        public int time { get; } = -1;
    }
}
