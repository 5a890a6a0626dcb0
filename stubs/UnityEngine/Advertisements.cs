// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here, so Show answers
// Failed through the result callback on the next frame, unless a test set NextResult.
using System;
using System.Collections.Generic;
using Host;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>Test hook: the answer of the next Show only (then back to Failed).</summary>
        internal static ShowResult? NextResult;

        /// <summary>The game id given to Initialize.</summary>
        internal static string GameId;

        /// <summary>Every placement asked to show, in order.</summary>
        internal static readonly List<string> ShownPlacements = new List<string>();

        private static bool initialized;
        private static readonly List<KeyValuePair<Action<ShowResult>, ShowResult>> pendingAnswers = new List<KeyValuePair<Action<ShowResult>, ShowResult>>();

        static Advertisement()
        {
            EngineHost.UpdateHook += AnswerPending;
            EngineHost.ResetHook += () =>
            {
                NextResult = null;
                GameId = null;
                ShownPlacements.Clear();
                initialized = false;
                pendingAnswers.Clear();
            };
        }

        public static bool isInitialized
        {
            get { return initialized; }
        }

        public static void Initialize(string gameId, bool testMode = false)
        {
            GameId = gameId;
            initialized = true;
        }

        /// <summary>
        /// The ad "plays" until the next frame's update, then the callback gets the result, as the
        /// real ad answers only after it has been watched.
        /// </summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShownPlacements.Add(placementId);
            ShowResult result = ShowResult.Failed;
            if (initialized && NextResult.HasValue)
            {
                result = NextResult.Value;
                NextResult = null;
            }
            if (showOptions != null && showOptions.resultCallback != null)
            {
                pendingAnswers.Add(new KeyValuePair<Action<ShowResult>, ShowResult>(showOptions.resultCallback, result));
            }
        }

        private static void AnswerPending()
        {
            if (pendingAnswers.Count == 0)
            {
                return;
            }
            var answers = new List<KeyValuePair<Action<ShowResult>, ShowResult>>(pendingAnswers);
            pendingAnswers.Clear();
            foreach (KeyValuePair<Action<ShowResult>, ShowResult> answer in answers)
            {
                answer.Key(answer.Value);
            }
        }
    }
}
