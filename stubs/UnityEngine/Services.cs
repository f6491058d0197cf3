// Stand-in for Unity's device and platform services: vibration, quitting, the social platform
// (achievements, scores, leaderboard; no sign-in) and ads. Each prints one line and keeps what it was told.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Handheld
    {
        public static void Vibrate() { Engine.Log("Handheld.Vibrate"); }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
            Engine.Log("Application.Quit");
        }
    }

    public static class Social
    {
        /// <summary>Stand-in only: achievement id to progress, and leaderboard id to score, as reported.</summary>
        public static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Social.progress[achievementID] = progress;
            Engine.Log("Social.ReportProgress " + achievementID + " " + progress);
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Engine.Log("Social.ReportScore " + board + " " + score);
            callback(true);
        }

        public static void ShowLeaderboardUI() { Engine.Log("Social.ShowLeaderboardUI"); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() { Engine.Log("Advertisement.Show"); }
    }
}
