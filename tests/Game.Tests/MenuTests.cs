/*
 * Checks the main menu and the screens it opens: music, the one-vs-one lock, the arcade's
 * first-time intro, the exit and leaderboard panels, and the settings, whose sound and vibration
 * choices carry into a fight. Checks read scene names, sprites, panels and the log of platform
 * calls.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuPlaysMusicAndShowsOneVsOneLockedWithoutBestScore()
    {
        Play.NewGame();
        Assert.Equal("FirstScene", Play.Scene);
        // Menu music plays from the start, and one-vs-one shows as locked because no best score is
        // stored.
        AudioSource music = GameObject.Find("BackGroundMusic").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal("MenuMusic", music.clip.name);
        Assert.Equal("OneVsOneLocked", Play.Sprite(Play.Script<FirstSceneManager>().onevsonebutton));
    }

    [Fact]
    public void ArcadeOpensTheIntroFirstThenTheLadderAndItsMenuGoesBack()
    {
        Play.NewGame();
        Play.Do("click ArcadeBtn");
        Assert.Equal("IntroScene", Play.Scene);
        Play.Do("click NextBtn");
        Assert.Equal("ChooseACharacter", Play.Scene);
        Play.Do("click ActivateFighter 3", "click PlayBtn");
        Assert.Equal("ArcadeScene", Play.Scene);
        // The intro comes only on the first arcade visit. The second visit opens the ladder with
        // the chosen fighter, 3, shown.
        Play.Do("click MenuBtn");
        Assert.Equal("FirstScene", Play.Scene);
        Play.Do("click ArcadeBtn");
        Assert.Equal("ArcadeScene", Play.Scene);
        Assert.Equal("Rogan", Play.Sprite(Play.Script<ArcadeManager>().FighterChosen));
    }

    [Fact]
    public void OneVsOneShowsLockedTextForFiveSecondsOrOpensNormalMode()
    {
        Play.NewGame();
        GameObject text = Play.Script<FirstSceneManager>().onevsonetext;
        Play.Do("click OneVsOneBTN");
        Assert.True(text.activeSelf);
        // The lock message stays for 5 seconds: still up at 4.9 and gone at 5.0.
        Play.Do("wait 4.9");
        Assert.True(text.activeSelf);
        Play.Do("wait 0.1");
        Assert.False(text.activeSelf);
        Assert.Equal("FirstScene", Play.Scene);

        // A best score of 0 still locks one-vs-one, while 95.5 opens it in normal mode.
        PlayerPrefs.SetFloat("bestscore", 0);
        Play.Do("click OneVsOneBTN");
        Assert.Equal("FirstScene", Play.Scene);
        PlayerPrefs.SetFloat("bestscore", 95.5f);
        Play.Do("click OneVsOneBTN");
        Assert.Equal("ChooseACharacter", Play.Scene);
        Assert.Equal("Normal", PlayerPrefs.GetString("ArcadeOrNormal"));
    }

    [Fact]
    public void ExitPanelNoClosesItAndYesQuits()
    {
        Play.NewGame();
        FirstSceneManager menu = Play.Script<FirstSceneManager>();
        Play.Do("click openLeaderAchivPanel", "click exitBtn");
        Assert.True(menu.exitpanel.activeSelf);
        Assert.False(menu.leaderAchivPanel.activeSelf);
        Play.Do("click NoExitBtn");
        Assert.False(menu.exitpanel.activeSelf);
        // Application.Quit sets Engine.quit, so the result is true for the exit panel and turns
        // false after YesExitBtn.
        Assert.True(Play.Do("click exitBtn"));
        Assert.False(Play.Do("click YesExitBtn"));
        Assert.Contains("Application.Quit", Engine.log);
    }

    [Fact]
    public void LeaderboardAndAchievementsPanelOpensOverTheExitPanelAndCloses()
    {
        Play.NewGame();
        FirstSceneManager menu = Play.Script<FirstSceneManager>();
        // The leaderboard panel and the exit panel close each other, whichever opened last.
        Play.Do("click exitBtn", "click openLeaderAchivPanel");
        Assert.True(menu.leaderAchivPanel.activeSelf);
        Assert.False(menu.exitpanel.activeSelf);
        Play.Do("click closeLeaderAchivPanel");
        Assert.False(menu.leaderAchivPanel.activeSelf);
    }

    [Fact]
    public void MenuMusicGoesOnThroughTheMenusAndStopsInIntroArcadeAndFight()
    {
        Play.NewGame();
        GameObject music = GameObject.Find("BackGroundMusic");
        PlayerPrefs.SetFloat("bestscore", 90);
        Play.Do("click OneVsOneBTN", "click ActivateFighter 0", "click PlayBtn", "wait 0.1");
        Assert.Equal("ChooseOponent", Play.Scene);
        // The same music object carries on through the one-vs-one choice scenes and back to the
        // menu.
        Assert.Same(music, GameObject.Find("BackGroundMusic"));
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Play.Do("click backBtn", "click backBtn", "wait 0.1");
        Assert.Equal("FirstScene", Play.Scene);
        Assert.Same(music, GameObject.Find("BackGroundMusic"));
        Play.Do("click ArcadeBtn", "wait 0.1");
        // Entering the arcade removes it, and the held reference now equals null. Back at the
        // menu, a new music object plays.
        Assert.True(music == null);
        Assert.Null(GameObject.Find("BackGroundMusic"));
        Play.Do("click NextBtn", "click ActivateFighter 0", "click PlayBtn", "click MenuBtn", "wait 0.1");
        Assert.True(GameObject.Find("BackGroundMusic").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void RecordsShowsTheLeaderboard()
    {
        Play.NewGame();
        Play.Do("click openLeaderAchivPanel", "click RecordsBtn");
        Assert.Equal("Social.ShowLeaderboardUI", Engine.log[Engine.log.Count - 1]);
    }

    [Fact]
    public void AboutUsAndSettingsOpenAndGoBack()
    {
        Play.NewGame();
        Play.Do("click AboutUsBtn");
        Assert.Equal("AboutUs", Play.Scene);
        Play.Do("click backBtn", "click SettingsBtn");
        Assert.Equal("Settings", Play.Scene);
        Play.Do("click backBtn");
        Assert.Equal("FirstScene", Play.Scene);
    }

    [Fact]
    public void SettingsSwitchSoundAndVibrationAndTheGameFollows()
    {
        Play.NewGame(1);
        AudioSource music = GameObject.Find("BackGroundMusic").GetComponent<AudioSource>();
        Play.Do("click SettingsBtn");
        SettingsManager settings = Play.Script<SettingsManager>();
        // Sound and vibration start ON. Three sound clicks end on OFF, stopping and restarting the
        // menu music on the way, and OFF is shown again when Settings reopens.
        Assert.Equal("ON", settings.soundText.text);
        Assert.Equal("ON", settings.vibrateText.text);
        Play.Do("click SoundBtn", "click VibrateBtn");
        Assert.Equal("OFF", settings.soundText.text);
        Assert.Equal("OFF", PlayerPrefs.GetString("VibrateOFFON"));
        Assert.False(music.isPlaying);
        Play.Do("click SoundBtn");
        Assert.Equal("ON", PlayerPrefs.GetString("SoundOFFON"));
        Assert.True(music.isPlaying);
        Play.Do("click SoundBtn", "click backBtn", "click SettingsBtn");
        Assert.Equal("OFF", Play.Script<SettingsManager>().soundText.text);
        Play.Do("click backBtn");

        // With sound off, the fight starts 0.1 seconds after the tutorial closes, with no wait for
        // voices. The end panel is up 0.1 seconds after losing, silent and without vibration.
        Play.ArcadeFight(0);
        GameManager game = Play.Script<GameManager>();
        Play.Do("click closeTutorialBtn", "wait 0.1");
        Assert.True(CharacterSounds.gamestarts);
        Play.Lose();
        Play.Do("wait 0.1");
        Assert.True(game.gameoverarcade.activeSelf);
        Assert.False(game.audioPl.isPlaying);
        Assert.False(Play.Script<CharacterSounds>().GetComponent<AudioSource>().isPlaying);
        Assert.DoesNotContain("Handheld.Vibrate", Engine.log);
        Assert.Equal(0f, HealthManager.Player.health);
    }
}
