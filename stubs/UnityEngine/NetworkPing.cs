// Stand-in for Unity's UnityEngine.Ping: sends nothing. It is done at once with time 0 ms. The game polls isDone
// after a wait and then colours the room's ping by time (<= 60 green) or ends a dropped round as "internet works";
// a done ping lets those paths proceed, and 0 (not Unity's -1 for "no reply") reads as a reply from this machine.
namespace UnityEngine
{
    public sealed class Ping
    {
        public Ping(string address)
        {
        }

        public bool isDone
        {
            get { return true; }
        }

        public int time
        {
            get { return 0; }
        }
    }
}
