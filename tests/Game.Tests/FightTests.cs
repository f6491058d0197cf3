/*
 * Plays whole fights through host commands and game time, checking the start sequence, movement,
 * attacks and their cool-downs, blocking, the AI, pause, and both endings with saved times, end
 * panels and ads. `wait` counts seconds of game time.
 */
using UnityEngine;
using Xunit;

public class FightTests
{
    [Fact]
    public void FightStartsWithTutorialThenIntroVoicesThenTheTimer()
    {
        Play.NewGame();
        // Fighter 3 fights fighter 12, and the player's character is mirrored by an x scale of -1.
        // Until the tutorial closes, nothing starts: no voices, and the timer stays at zero.
        Play.NormalFight(3, 12);
        GameManager game = Play.Script<GameManager>();
        Assert.Equal("Rogan", Play.Sprite(game.playerPic));
        Assert.Equal("Varga", Play.Sprite(game.aiPic));
        Assert.Equal("RoganSpecial", Play.Sprite(game.specialattackbtn.gameObject));
        Assert.Equal(new Vector3(-1, 1, 1), HealthManager.Player.transform.localScale);
        AudioSource voices = Play.Script<CharacterSounds>().GetComponent<AudioSource>();
        Play.Do("wait 3");
        Assert.True(Play.Script<TutorialManager>().tutorialPanel.activeSelf);
        Assert.False(voices.isPlaying);
        Assert.Equal("0:0.00", game.timer.text);

        Play.Do("click closeTutorialBtn");
        Assert.Equal("RoganStart", voices.clip.name);
        // Each intro voice lasts about a second. The fight, its music and its timer start only
        // after both, a little over 2 seconds after closing.
        Play.Do("wait 1.1");
        Assert.Equal("VargaStart", voices.clip.name);
        Assert.False(CharacterSounds.gamestarts);
        Assert.Equal("0:0.00", game.timer.text);
        Play.Do("wait 1");
        Assert.True(CharacterSounds.gamestarts);
        Assert.Equal("FightMusic", game.audioPl.clip.name);
        Play.Do("wait 1");
        // One second later, the timer reads 0.9 or 1.0, depending on where the frame steps fall.
        Assert.Matches(@"^0:(0\.9|1\.0)", game.timer.text);

        // Going back and into the same fight again, the tutorial stays closed and the voices start
        // at once.
        Play.Do("click pauseplayBtn", "click backBtn", "click PauseEndYes", "click OneVsOneBTN", "click ActivateFighter 3", "click PlayBtn", "click ActivateFighter 12", "click PlayBtn", "click playbtn");
        Assert.False(Play.Script<TutorialManager>().tutorialPanel.activeSelf);
        Assert.True(Play.Script<CharacterSounds>().GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void JoyStickMovesThePlayerUpToTheStopDistanceAndJumpsOnce()
    {
        Play.NewGame();
        Play.NormalFight(0, 2);
        Play.StartFight();
        Transform player = HealthManager.Player.transform;
        // Dragging right moves the player forward. After 3 seconds it has stopped 3.5 to 3.7 from
        // the opponent, even with the stick still held.
        Play.Do("drag 1 0", "wait 0.2");
        Assert.True(player.position.x > -4.1f);
        Play.Do("wait 3");
        Assert.InRange(Play.Distance, 3.5f, 3.7f);
        // Pushing up jumps above 1 and lands back at 0 within 1.2 seconds. Holding up for another
        // second does not jump again.
        Play.Do("drag 0 1", "wait 0.2");
        Assert.True(player.position.y > 1);
        Play.Do("wait 1.2");
        Assert.Equal(0f, player.position.y, 3);
        Play.Do("wait 1");
        Assert.Equal(0f, player.position.y, 3);
        Play.Do("release", "drag -1 0", "wait 0.5");
        Assert.InRange(Play.Distance, 5.5f, 7);
    }

    static void CloseIn()
    {
        Play.StartFight();
        // Takes up to 20 half-second drags, stopping once closer than 3.7, the range the punch
        // test needs.
        for (int i = 0; i < 20 && Play.Distance >= 3.7f; i++) Play.Do("drag 1 0", "wait 0.5");
        Play.Do("release");
    }

    [Fact]
    public void PunchOrKickHitsTheOponentAtCloseRangeAfterACoolDown()
    {
        Play.NewGame(3);
        Play.NormalFight(0, 2);
        CloseIn();
        CharacterMovement ai = HealthManager.Ai;
        float before = ai.health;
        // Two clicks at the same moment land only one punch of 3. Another lands 0.3 seconds after
        // the first.
        Play.Do("click FistAttackBtn", "click FistAttackBtn", "wait 0.2");
        Assert.Equal(before - 3, ai.health);
        Play.Do("wait 0.1", "click FistAttackBtn", "wait 0.2");
        Assert.Equal(before - 6, ai.health);
        Assert.True(Play.Script<HealthManager>().AiHlt.GetComponent<UnityEngine.UI.Image>().fillAmount < 1);

        // the punch that takes the last 3 points is a knock-out, and the AI's punch after it changes nothing
        ai.health = 3;
        // Both fighters are at 3 health, the cool-down is over, the AI's block is off so the punch
        // lands, and the AI's own punch is set. The player's knock-out ends the game first, and
        // the AI's punch takes nothing.
        HealthManager.Player.health = 3;
        Play.Do("wait 0.3");
        ai.block = false;
        Play.Do("click FistAttackBtn");
        ai.attackfist = true;
        Play.Do("wait 0.5");
        Assert.True(GameManager.gameEnd);
        Assert.Equal("player", GameManager.winner);
        Assert.Equal(3f, HealthManager.Player.health);
    }

    [Fact]
    public void SpecialAttackThrowsItsWeaponAndRefillsInTenSeconds()
    {
        Play.NewGame(2);
        Play.NormalFight(4, 7);
        Play.StartFight();
        GameManager game = Play.Script<GameManager>();
        // Fighter 4's weapon is gone within 1.8 seconds after taking 8 points (100 to 92). A press
        // while the bar refills throws nothing. At 3.8 seconds the bar is 3.8 / 10 = 0.38 full,
        // and at 10.3 seconds the button works again.
        Play.Do("click SpecialAbilityAttackBtn", "wait 0.3");
        Assert.NotNull(GameObject.Find("SzelWep(Clone)"));
        Play.Do("wait 1.5");
        Assert.Equal(92f, HealthManager.Ai.health);
        Assert.Null(GameObject.Find("SzelWep(Clone)"));
        Assert.False(game.specialattackbtn.interactable);
        Play.Do("click SpecialAbilityAttackBtn", "wait 2");
        Assert.Null(GameObject.Find("SzelWep(Clone)"));
        UnityEngine.UI.Image bar = Play.Script<HealthManager>().specialPlayer.GetComponent<UnityEngine.UI.Image>();
        Assert.InRange(bar.fillAmount, 0.35f, 0.4f);
        Play.Do("wait 6.5");
        Assert.True(game.specialattackbtn.interactable);
    }

    [Fact]
    public void BlockTakesNoDamage()
    {
        Play.NewGame(5);
        Play.NormalFight(0, 11);
        Play.StartFight();
        // After 40 seconds of blocking, the player is unhurt even though the opponent has come
        // within 3.9. Once the block is off, 10 seconds are enough to be hit.
        Play.Do("click BlockOn", "wait 40");
        Assert.Equal(100f, HealthManager.Player.health);
        Assert.True(Play.Distance < 3.9f);
        Play.Do("click BlockOff", "wait 10");
        Assert.True(HealthManager.Player.health < 100);
    }

    [Fact]
    public void AiOponentThrowsAndComesCloser()
    {
        Play.NewGame(4);
        // In the first arcade fight, the AI comes within 10 and hurts the player within 30
        // seconds.
        Play.ArcadeFight(0);
        Play.StartFight();
        Assert.Equal("FightOne", HealthManager.Ai.fightNumber);
        Play.Do("wait 30");
        Assert.True(HealthManager.Player.health < 100);
        Assert.True(Play.Distance < 10);
    }

    [Fact]
    public void PauseStopsTheTimerAndBackAsksBeforeLeaving()
    {
        Play.NewGame();
        Play.NormalFight(0, 2);
        Play.StartFight();
        GameManager game = Play.Script<GameManager>();
        Play.Do("click pauseplayBtn");
        string time = game.timer.text;
        Play.Do("wait 2");
        Assert.Equal(time, game.timer.text);
        Assert.True(game.backButton.activeSelf);
        // While paused, the punch and the drag do nothing, and the player stays at its start, x =
        // -5.
        Play.Do("click FistAttackBtn", "drag 1 0", "wait 0.5");
        Assert.Equal(-5f, HealthManager.Player.transform.position.x);
        Play.Do("click backBtn");
        Assert.True(game.pauseendpanel.activeSelf);
        // After pause-play and No, the game is still paused and the panel is closed. The next
        // pause-play resumes the timer and hides back.
        Play.Do("click pauseplayBtn", "click PauseEndNo");
        Assert.True(GameManager.pause);
        Assert.False(game.pauseendpanel.activeSelf);
        Play.Do("click pauseplayBtn", "wait 1");
        Assert.False(game.backButton.activeSelf);
        Assert.NotEqual(time, game.timer.text);
        Play.Do("click pauseplayBtn", "click backBtn", "click PauseEndYes");
        Assert.Equal("FirstScene", Play.Scene);
    }

    [Fact]
    public void PlayerWinsByPunchesAndSpecialsAndTheArcadeTimeIsSaved()
    {
        Play.NewGame(1);
        Play.ArcadeFight(0);
        Play.StartFight();
        // Runs at most 600 steps of 0.2 seconds, 120 seconds in all, closing in and then using the
        // special and the punch until the fight ends.
        for (int i = 0; i < 600 && !GameManager.gameEnd; i++)
            Play.Do(Play.Distance >= 3.7f ? "drag 1 0" : "release", "click SpecialAbilityAttackBtn", "click FistAttackBtn", "wait 0.2");
        GameManager game = Play.Script<GameManager>();
        Assert.Equal("player", GameManager.winner);
        Assert.True(HealthManager.Player.health > 0);
        AudioSource voices = Play.Script<CharacterSounds>().GetComponent<AudioSource>();
        // The end comes in steps: the winner's voice, the loser's a second later, then the panel a
        // second after that.
        Play.Do("wait 0.1");
        Assert.Equal("KunhalmiWin", voices.clip.name);
        Assert.False(game.gameoverarcade.activeSelf);
        Play.Do("wait 1");
        Assert.Equal("HadhazyLose", voices.clip.name);
        Play.Do("wait 1");
        Assert.True(game.gameoverarcade.activeSelf);
        Assert.Equal("YouWin", Play.Sprite(game.winOrlosepicArcade));
        Assert.Equal("Aplause", game.audioPl.clip.name);
        Assert.True(game.arcadenextbtn.activeSelf);
        Assert.False(game.restartCampaignBattle.activeSelf);
        float time = PlayerPrefs.GetFloat("FightOne");
        Assert.True(time > 5);
        // The timer shows the saved time in minutes and seconds with two decimals, so 75.5 seconds
        // reads 1:15.50.
        Assert.Equal((int)time / 60 + ":" + (time % 60).ToString("f2"), game.timer.text);
    }

    [Fact]
    public void AiWinsAndTheFightIsSavedAsZeroWithRestartShown()
    {
        Play.NewGame(1);
        PlayerPrefs.SetFloat("FightOne", 20);
        PlayerPrefs.SetFloat("FightTwo", 30);
        // FightOne and FightTwo already have times, so the fight played is FightThree.
        Play.ArcadeFight(0);
        Play.StartFight();
        Play.Lose();
        GameManager game = Play.Script<GameManager>();
        Assert.Equal("ai", GameManager.winner);
        Assert.Equal("FightThree", PlayerPrefs.GetString("FightNumber"));
        Play.Do("wait 2.2");
        Assert.True(game.gameoverarcade.activeSelf);
        Assert.Equal("YouLose", Play.Sprite(game.winOrlosepicArcade));
        Assert.Equal("Lose", game.audioPl.clip.name);
        Assert.True(game.restartCampaignBattle.activeSelf);
        Assert.True(game.arcademenubtn.activeSelf);
        Assert.False(game.arcadenextbtn.activeSelf);
        Assert.Equal(0f, Play.Script<HealthManager>().playerhlt.GetComponent<UnityEngine.UI.Image>().fillAmount);
        // A lost fight is stored as 0, and its key still exists.
        Assert.Equal(0f, PlayerPrefs.GetFloat("FightThree"));
        Assert.True(PlayerPrefs.HasKey("FightThree"));
    }

    [Fact]
    public void EndPanelButtonsShowAnAdThenLeadOn()
    {
        Play.NewGame(1);
        Play.ArcadeFight(0);
        Play.StartFight();
        Play.Lose();
        // Until the end panel appears, 2.2 seconds after the end, RestartBtn does nothing and no
        // ad is shown. From then on, each end-panel button shows an ad and then loads its scene,
        // so these are the log's last two lines.
        Play.Do("click RestartBtn");
        Assert.Empty(Engine.log.FindAll(l => l == "Advertisement.Show"));
        Play.Do("wait 2.2", "click RestartBtn");
        Assert.Equal(new[] { "Advertisement.Show", "scene: GameScene" }, Engine.log.GetRange(Engine.log.Count - 2, 2));
        Assert.Equal("FightOne", PlayerPrefs.GetString("FightNumber"));
        Play.StartFight();
        Play.Lose();
        Play.Do("wait 2.2", "click arcadeMenuBtn");
        Assert.Equal(new[] { "Advertisement.Show", "scene: ArcadeScene" }, Engine.log.GetRange(Engine.log.Count - 2, 2));
        Play.Do("click MenuBtn");
        Play.NormalFight(0, 1);
        Play.StartFight();
        Play.Lose();
        Play.Do("wait 2.2");
        Assert.True(Play.Script<GameManager>().gameovernormal.activeSelf);
        Play.Do("click MenuBtn");
        Assert.Equal(new[] { "Advertisement.Show", "scene: FirstScene" }, Engine.log.GetRange(Engine.log.Count - 2, 2));
        Assert.False(GameManager.startads);
    }
}
