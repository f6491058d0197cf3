/*
 * Reports full achievement progress and leaderboard scores through Unity's Social API, ignoring
 * whether each report succeeded; a character achievement's id is built from the character's name.
 */
using UnityEngine;

public class PlayServices {

    public static void unlockCampaignAchivement()
    {
        Social.ReportProgress("ACHIEVEMENT_CAMPAIGN_ID_PLACEHOLDER", 100.0f, (bool success) => { });
    }

    public static void unlockCharacterAchivement(string character)
    {
        Social.ReportProgress("ACHIEVEMENT_" + character + "_ID_PLACEHOLDER", 100.0f, (bool success) => { });
    }

    public static void putscore(string leaderboard, int score)
    {
        Social.ReportScore(score, leaderboard, (bool success) => { });
    }
}
