/*
 * Drives the arcade ladder through clicks and checks what ArcadeScene shows and stores: open
 * fights, summed time, the next fight's setup, the reset and the campaign's end. Ladder writes the
 * won fights' times to PlayerPrefs before the ladder first opens, so every later check reads those
 * times.
 */
using UnityEngine;
using Xunit;

public class ArcadeTests
{
    static readonly string[] fights = { "FightOne", "FightTwo", "FightThree", "FightFour", "FightFive", "FightSix", "FightSeven", "FightEight", "FightNine" };

    /// <summary>
    /// Stores times of 10, 11, 12 and so on seconds for the first `won` fights in ladder order,
    /// then picks `fighter` and opens the ladder. Ladder(1, 3) stores 10, 11 and 12.
    /// </summary>
    static ArcadeManager Ladder(int fighter, int won)
    {
        Play.NewGame();
        for (int i = 0; i < won; i++) PlayerPrefs.SetFloat(fights[i], 10 + i);
        Play.Do("click ArcadeBtn", "click NextBtn", "click ActivateFighter " + fighter, "click PlayBtn");
        return Play.Script<ArcadeManager>();
    }

    [Fact]
    public void LadderShowsOponentsDisablesWonFightsPointsAtTheNextAndSumsTime()
    {
        // The total is 10 + 11 + 12 = 33. Buttons 0 to 2 are disabled, and the arrow marks button
        // 3, the first fight not yet won.
        ArcadeManager arcade = Ladder(1, 3);
        string[] ladder = { "Nemeth", "Rogan", "Tarlos", "Ader", "Ferenc", "Szel", "Vona", "Gergely", "Orban" };
        for (int i = 0; i < 9; i++)
        {
            Assert.Equal(ladder[i], Play.Sprite(arcade.buttons[i].gameObject));
            Assert.Equal(i >= 3, arcade.buttons[i].interactable);
            Assert.Equal(i == 3, arcade.arrows[i].activeSelf);
        }
        Assert.Equal("33", arcade.totaltime.text);
        Assert.True(arcade.playbtn.activeSelf);
        Assert.False(arcade.completeCampaignPanel.activeSelf);
    }

    [Fact]
    public void PlayingTheNextFightLoadsItsOponentBackgroundAndAiLevel()
    {
        // Three fights are won, so the next is the fourth. The fight scene should get opponent
        // index 11 with its character, portrait, background and fight name.
        Ladder(0, 3);
        Play.Do("click improvedPlayArcadeButton");
        Assert.Equal("GameScene", Play.Scene);
        Assert.Equal("FightFour", PlayerPrefs.GetString("FightNumber"));
        Assert.Equal(11, PlayerPrefs.GetInt("ArcadeOponent"));
        Assert.Equal("Kover(Clone)", HealthManager.Ai.name);
        Assert.Equal("Kover", Play.Sprite(Play.Script<GameManager>().aiPic));
        Assert.Equal("Background10", Play.Sprite(Play.Script<GameManager>().background));
        Assert.Equal("FightFour", HealthManager.Ai.fightNumber);
    }

    [Fact]
    public void ResetAsksThenClearsProgressAndChoosesAgain()
    {
        // Reset asks first. No only closes the panel. YES zeroes the stored times and the chosen
        // fighter and goes back to the choice, after which the ladder total is 0.
        ArcadeManager arcade = Ladder(0, 2);
        Play.Do("click ResetBtn");
        Assert.True(arcade.resetPanel.activeSelf);
        Play.Do("click ResetNo");
        Assert.False(arcade.resetPanel.activeSelf);
        Play.Do("click ResetBtn", "click ResetYES");
        Assert.Equal("ChooseACharacter", Play.Scene);
        Assert.Equal(0f, PlayerPrefs.GetFloat("FightOne"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("FightTwo"));
        Assert.Equal(0, PlayerPrefs.GetInt("ArcadeChosen"));
        Play.Do("click ActivateFighter 0", "click PlayBtn");
        Assert.Equal("0", Play.Script<ArcadeManager>().totaltime.text);
    }

    [Fact]
    public void CompleteCampaignReportsBestScoreShowsPanelAndOpensOneVsOne()
    {
        // Nine won fights sum to 10 + 11 + … + 18 = 126 seconds, kept as the best score. The
        // leaderboard gets it in thousandths (126000), and the achievements are reported at 100.
        ArcadeManager arcade = Ladder(7, 9);
        Assert.Equal(126f, PlayerPrefs.GetFloat("bestscore"));
        Assert.Equal(100.0, Social.progress["ACHIEVEMENT_CAMPAIGN_ID_PLACEHOLDER"]);
        Assert.Equal(100.0, Social.progress["ACHIEVEMENT_Gergely_ID_PLACEHOLDER"]);
        Assert.Equal(126000, Social.scores["LEADERBOARD_ID_PLACEHOLDER"]);
        Assert.True(arcade.completeCampaignPanel.activeSelf);
        Assert.Equal("WinMusic", arcade.GetComponent<AudioSource>().clip.name);
        Assert.True(arcade.restartbtn.activeSelf);
        Assert.False(arcade.playbtn.activeSelf);
        Play.Do("click PanelMenuBtn");
        Assert.Equal("FirstScene", Play.Scene);
        Assert.Equal("OneVsOneBtn", Play.Sprite(Play.Script<FirstSceneManager>().onevsonebutton));
        Play.Do("click ArcadeBtn");
        Assert.False(Play.Script<ArcadeManager>().completeCampaignPanel.activeSelf);
        Play.Do("click MenuBtn", "click OneVsOneBTN");
        Assert.Equal("ChooseACharacter", Play.Scene);

        // a faster campaign is the new best score
        for (int i = 0; i < 9; i++) PlayerPrefs.SetFloat(fights[i], 5 + i);
        // Times of 5 to 13 sum to 81, which is below 126, so reopening the ladder replaces the
        // best score and reports 81000.
        Play.Do("click backBtn", "click ArcadeBtn");
        Assert.Equal(81f, PlayerPrefs.GetFloat("bestscore"));
        Assert.Equal(81000, Social.scores["LEADERBOARD_ID_PLACEHOLDER"]);
    }

    [Fact]
    public void LastFightOfTheLadderIsAgainstOrban()
    {
        // With eight fights won, the ninth is next, and its opponent index, 15, is the last
        // fighter button.
        Ladder(0, 8);
        Play.Do("click improvedPlayArcadeButton");
        Assert.Equal(15, PlayerPrefs.GetInt("ArcadeOponent"));
        Assert.Equal("Orban(Clone)", HealthManager.Ai.gameObject.name);
        Assert.Equal("Orban", Play.Sprite(Play.Script<GameManager>().aiPic));
    }
}
