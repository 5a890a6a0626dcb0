// Stand-in for Unity UI Extensions' HorizontalScrollSnap (a paged horizontal scroll view): only the current
// page is kept; going to another page raises ScreenChange_Action with its index, as a swipe would.
using System;

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        /// <summary>Called with the new page's index each time the view settles on another page.</summary>
        public Action<int> ScreenChange_Action;

        private int page;

        /// <summary>Moves to the page with that index (a negative index is ignored).</summary>
        public void GoToScreen(int screenIndex)
        {
            if (screenIndex < 0 || screenIndex == page)
            {
                return;
            }
            page = screenIndex;
            if (ScreenChange_Action != null)
            {
                ScreenChange_Action(screenIndex);
            }
        }
    }
}
