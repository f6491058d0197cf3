/*
 * Checks the fighter, opponent and background choice scenes through clicks: what each choice
 * shows, when Play or Next may go on, where back leads and which index is stored. The first test
 * also feeds Program.Main a script on standard input to see how the host answers commands it can't
 * run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ChoosingTests
{
    [Fact]
    public void ChoosingACharacterShowsItsDescriptionEnablesNextAndBackLeaves()
    {
        Play.NewGame();
        Play.Do("click ArcadeBtn", "click NextBtn");
        ChooseCharacter choose = Play.Script<ChooseCharacter>();
        // Next stays disabled and Play stays in the scene until a fighter is chosen. Of two
        // choices, the later one (2) is kept.
        Assert.False(choose.nextBtn.interactable);
        Play.Do("click PlayBtn");
        Assert.Equal("ChooseACharacter", Play.Scene);
        Play.Do("click ActivateFighter 5", "click ActivateFighter 2");
        Assert.True(choose.nextBtn.interactable);
        Assert.Equal("FeketeDesc", Play.Sprite(choose.choosefigherimage));
        Assert.True(choose.objects[2].activeSelf);
        Assert.False(choose.objects[5].activeSelf);
        Play.Do("click backBtn");
        Assert.Equal("FirstScene", Play.Scene);
        // Leaving by back resets the arcade choice to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("ArcadeChosen"));

        // the host answers a command it can't read with its usage, and a number that no button has with that, and the game goes on
        Console.SetIn(new StringReader("click ArcadeBtn\nclick NextBtn\nclick ActivateFighter\nclick ActivateFighter x\nwait\nclick\nclick ActivateFighter 16\nclick ActivateFighter 22222222222\nclick ActivateFighter 2\nclick PlayBtn\n"));
        // Main starts its own new game and reads until the script runs out. The lines `wait` and
        // `click` lack a word, and a click without its number invokes the method with no argument;
        // both print the usage, as do `x` and a number too big for int. 16 is past the last
        // fighter button (0 to 15), so it gets the no-button line. Only the last two lines change
        // the game.
        Program.Main();
        Assert.Equal("ArcadeScene", Play.Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("ArcadeFighterChoose"));
    }

    [Fact]
    public void ChoosingAnOponentMarksOwnFighterWhichCannotBeChosen()
    {
        Play.NewGame();
        // One-vs-one opens only once a best score is stored, so one is set first.
        PlayerPrefs.SetFloat("bestscore", 90);
        Play.Do("click OneVsOneBTN", "click ActivateFighter 4", "click PlayBtn");
        Assert.Equal(4, PlayerPrefs.GetInt("FighterChoose"));
        ChooseOponent choose = Play.Script<ChooseOponent>();
        // The player's own fighter (4) is marked by its first child and can't be picked as the
        // opponent: Play stays in ChooseOponent.
        Assert.True(choose.buttons[4].transform.GetChild(0).gameObject.activeSelf);
        Assert.False(choose.buttons[3].transform.GetChild(0).gameObject.activeSelf);
        Play.Do("click ActivateFighter 4", "click PlayBtn");
        Assert.False(choose.nextBtn.interactable);
        Assert.Equal("ChooseOponent", Play.Scene);
        Play.Do("click ActivateFighter 9");
        Assert.Equal("TarlosDesc", Play.Sprite(choose.choosefigherimage));
        Play.Do("click PlayBtn");
        Assert.Equal("ChooseBackground", Play.Scene);
        Assert.Equal(9, PlayerPrefs.GetInt("FighterOponent"));
        Play.Do("click backBtn");
        Assert.Equal("ChooseOponent", Play.Scene);
        Play.Do("click backBtn");
        Assert.Equal("ChooseACharacter", Play.Scene);
    }

    [Fact]
    public void ChoosingABackgroundWrapsRoundAndTheFightHasItAndBothFighters()
    {
        Play.NewGame();
        PlayerPrefs.SetFloat("bestscore", 90);
        Play.Do("click OneVsOneBTN", "click ActivateFighter 1", "click PlayBtn", "click ActivateFighter 6", "click PlayBtn");
        ChooseBackgroundManager choose = Play.Script<ChooseBackgroundManager>();
        Assert.True(choose.player[1].activeSelf);
        Assert.True(choose.ai[6].activeSelf);
        Assert.Equal("Background1", Play.Sprite(choose.backgroundImage));
        // Backgrounds run from 1 to 15 and wrap both ways: left from 1 gives 15, then three rights
        // give 1, 2 and 3.
        Play.Do("click leftbtn");
        Assert.Equal("Background15", Play.Sprite(choose.backgroundImage));
        Play.Do("click rightbtn", "click rightbtn", "click rightbtn");
        Assert.Equal("Background3", Play.Sprite(choose.backgroundImage));
        Play.Do("click playbtn");
        Assert.Equal("GameScene", Play.Scene);
        GameManager game = Play.Script<GameManager>();
        Assert.Equal("Background3", Play.Sprite(game.background));
        Assert.Equal("Hadhazy(Clone)", HealthManager.Player.name);
        Assert.Equal("Vona(Clone)", HealthManager.Ai.name);
    }
}
