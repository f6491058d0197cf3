// The host example's scenes, held as code in their plainest working form (Unity keeps them as scene files).
// Art is a blank placeholder: sprites and silent clips that have names, and clips a length.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds each scene of the example from code: every builder creates the scene's objects and fills
/// the managers' fields, and Register hands the builders to SceneManager, which runs one when its
/// scene loads.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Sixteen names whose order is the shared index of every per-character array built below, so
    /// entry i of each sprite, button, image, fighter or clip array belongs to characters[i].
    /// </summary>
    public static readonly string[] characters = { "Kunhalmi", "Hadhazy", "Fekete", "Rogan", "Szel", "Ferenc", "Vona", "Gergely",
        "Molnar", "Tarlos", "Ader", "Kover", "Varga", "Juhasz", "Nemeth", "Orban" };
    /// <summary>
    /// Nine fight names; ArcadeScene builds one button and one hidden arrow per name in this order.
    /// </summary>
    static readonly string[] fights = { "FightOne", "FightTwo", "FightThree", "FightFour", "FightFive", "FightSix", "FightSeven", "FightEight", "FightNine" };

    /// <summary>
    /// Must run before the first LoadScene, because a name missing from builders makes the load
    /// throw; registering a name again replaces its builder.
    /// </summary>
    public static void Register()
    {
        SceneManager.builders["FirstScene"] = FirstScene;
        SceneManager.builders["IntroScene"] = () => Obj("IntroSceneManager").AddComponent<IntroSceneManager>();
        SceneManager.builders["ChooseACharacter"] = ChooseACharacter;
        SceneManager.builders["ChooseOponent"] = ChooseOponent;
        SceneManager.builders["ChooseBackground"] = ChooseBackground;
        SceneManager.builders["ArcadeScene"] = ArcadeScene;
        SceneManager.builders["GameScene"] = GameScene;
        SceneManager.builders["AboutUs"] = () => Obj("AboutUsManager").AddComponent<AboutUsManager>();
        SceneManager.builders["Settings"] = Settings;
    }

    /// <summary>
    /// Position is set after parenting and is local, so x and y are offsets from the parent when
    /// one is given; the active state is set last.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        g.transform.localPosition = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// A null sprite name leaves the image without a sprite, as the win-or-lose and health images
    /// are built.
    /// </summary>
    static Image Img(string name, string sprite = null, GameObject parent = null, bool active = true)
    {
        Image image = Obj(name, parent, active).AddComponent<Image>();
        image.sprite = sprite == null ? null : new Sprite(sprite);
        return image;
    }

    /// <summary>
    /// The button's image sprite takes the object's own name, so NextBtn shows the sprite NextBtn.
    /// </summary>
    static Button Btn(string name, GameObject parent = null, bool active = true)
    {
        return Img(name, name, parent, active).gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// Returns the object, not its Text, so callers that need the Text fetch it with GetComponent,
    /// as Settings and the timer do.
    /// </summary>
    static GameObject Txt(string name, string text, GameObject parent = null, bool active = true)
    {
        GameObject g = Obj(name, parent, active);
        g.AddComponent<Text>().text = text;
        return g;
    }

    /// <summary>
    /// One sprite per name, in order, named name plus suffix: Sprites(characters, "Desc") gives
    /// KunhalmiDesc first and OrbanDesc last.
    /// </summary>
    static Sprite[] Sprites(string[] names, string suffix = "") { return Array.ConvertAll(names, n => new Sprite(n + suffix)); }
    /// <summary>
    /// Index i holds Background(i+1), so index 0 is Background1 and index 14 is Background15.
    /// </summary>
    static Sprite[] Backgrounds()
    {
        Sprite[] backgrounds = new Sprite[15];
        for (int i = 0; i < backgrounds.Length; i++) backgrounds[i] = new Sprite("Background" + (i + 1));
        return backgrounds;
    }
    /// <summary>
    /// Clips("Win", 1) gives KunhalmiWin through OrbanWin, in the order of characters, one second
    /// each.
    /// </summary>
    static AudioClip[] Clips(string suffix, float length) { return Array.ConvertAll(characters, n => new AudioClip(n + suffix, length)); }

    /// <summary>
    /// Gives the named object an AudioSource, adds the script T after it and returns the script.
    /// </summary>
    static T Scripted<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject g = Obj(name);
        g.AddComponent<AudioSource>();
        return g.AddComponent<T>();
    }

    /// <summary>
    /// The exit panel, the one-vs-one hint and the leaderboard panel start hidden; the locked
    /// sprite is only stored in the manager here.
    /// </summary>
    static void FirstScene()
    {
        FirstSceneManager m = Obj("FirstSceneManager").AddComponent<FirstSceneManager>();
        m.exitpanel = Txt("ExitPanel", "Do you want to exit?", null, false);
        m.campaignnotcomplete = new Sprite("OneVsOneLocked");
        m.onevsonebutton = Btn("OneVsOneBtn").gameObject;
        m.onevsonetext = Txt("OneVsOneText", "Complete the campaign to unlock 1 vs 1", null, false);
        m.leaderAchivPanel = Obj("LeaderAchivPanel", null, false);
        m.leaderbord = Btn("RecordsBtn", m.leaderAchivPanel).gameObject;
        m.japaneseF = Btn("JapaneseF");
        m.usaF = Btn("UsaF");
        m.loadingText = Txt("LoadingText", "Loading...");
        Scripted<BackGroundMusic>("BackGroundMusic").menu = new AudioClip("MenuMusic", 60);
    }

    static void Settings()
    {
        SettingsManager m = Obj("SettingsManager").AddComponent<SettingsManager>();
        m.soundText = Txt("SoundBtn", "").GetComponent<Text>();
        m.vibrateText = Txt("VibrateBtn", "").GetComponent<Text>();
    }

    static void ChooseACharacter()
    {
        // One hidden child per character, named and ordered as characters, matching the order of
        // the description sprites.
        GameObject g = Obj("ChooseCharacter");
        foreach (string n in characters) Obj(n, g, false);
        ChooseCharacter c = g.AddComponent<ChooseCharacter>();
        c.fighterDesc = Sprites(characters, "Desc");
        c.choosefigherimage = Img("FighterDesc").gameObject;
        c.nextBtn = Btn("NextBtn");
    }

    static void ChooseOponent()
    {
        GameObject g = Obj("ChooseOponent");
        foreach (string n in characters) Obj(n, g, false);
        ChooseOponent c = g.AddComponent<ChooseOponent>();
        c.fighterDesc = Sprites(characters, "Desc");
        c.choosefigherimage = Img("OponentDesc").gameObject;
        c.nextBtn = Btn("NextBtn");
        // One button per character, named like KunhalmiBtn, each with a hidden YourFighter label
        // as its child.
        c.buttons = Array.ConvertAll(characters, n => Btn(n + "Btn").gameObject);
        foreach (GameObject b in c.buttons) Txt("YourFighter", "Your fighter", b, false);
    }

    static void ChooseBackground()
    {
        ChooseBackgroundManager m = Obj("ChooseBackgroundManager").AddComponent<ChooseBackgroundManager>();
        // Two sets of sixteen hidden images, all named Player or Oponent, told apart only by index
        // and by their sprite, which is the character's name.
        m.player = Array.ConvertAll(characters, n => Img("Player", n, null, false).gameObject);
        m.ai = Array.ConvertAll(characters, n => Img("Oponent", n, null, false).gameObject);
        m.backgroundImage = Img("Background").gameObject;
        m.backgrounds = Backgrounds();
        m.loadingText = Txt("LoadingText", "Loading...", null, false);
    }

    static void ArcadeScene()
    {
        ArcadeManager m = Scripted<ArcadeManager>("ArcadeManager");
        // buttons and arrows follow fights, so the button FightThree and the object
        // ArrowFightThree share index 2.
        m.buttons = Array.ConvertAll(fights, f => Btn(f));
        m.sprites = Sprites(characters);
        m.normal = new AudioClip("ArcadeMusic", 60);
        m.win = new AudioClip("WinMusic", 60);
        m.totaltime = Txt("TotalTime", "").GetComponent<Text>();
        m.resetPanel = Txt("ResetPanel", "Reset the campaign?", null, false);
        m.completeCampaignPanel = Txt("CompleteCampaignPanel", "Campaign complete!", null, false);
        m.arrows = Array.ConvertAll(fights, f => Obj("Arrow" + f, null, false));
        m.FighterChosen = Img("FighterChosen").gameObject;
        m.playbtn = Btn("PlayBtn").gameObject;
        m.restartbtn = Btn("RestartBtn").gameObject;
        m.loadingText = Txt("LoadingText", "Loading...");
    }

    static GameObject Effect(string name) { return Obj(name).Prefab(); }

    /// <summary>
    /// offset is measured from the object's position and size is the full width and height; a
    /// trigger box reports overlaps instead of blocking.
    /// </summary>
    static BoxCollider2D Box(GameObject g, float x, float y, float width, float height, bool trigger)
    {
        BoxCollider2D box = g.AddComponent<BoxCollider2D>();
        box.offset = new Vector2(x, y);
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    // a fighter faces left (towards the player's side) at localScale 1
    static GameObject Fighter(string n, GameObject[] effects)
    {
        // Builds one fighter prefab for name n; effects must hold, in order, three hit effects,
        // the block effect and the kan effect, as GameScene passes them.
        GameObject f = Obj(n);
        f.AddComponent<Rigidbody2D>().gravityScale = 2;
        // Body box 2 wide and 4 tall, offset up by 2, so it spans y 0 to 4 and the fighter's
        // origin is at its feet.
        Box(f, 0, 2, 2, 4, false);
        Animator anim = f.AddComponent<Animator>();
        f.AddComponent<AudioSource>();
        CharacterMovement cm = f.AddComponent<CharacterMovement>();
        cm.speed = 5;
        cm.JumpForce = 10;
        // Fist and leg hitboxes are trigger children 2.5 in front at heights 3 and 1, each tagged
        // so the two kinds of hit can be told apart.
        cm.fist = Obj("fist", f, true, -2.5f, 3);
        cm.fist.tag = "Fist";
        Box(cm.fist, 0, 0, 1.5f, 1, true);
        cm.leg = Obj("leg", f, true, -2.5f, 1);
        cm.leg.tag = "Leg";
        Box(cm.leg, 0, 0, 1.5f, 1, true);
        cm.hand = Obj("hand", f, true, -1.5f, 3);
        cm.positionCheck = Obj("positionCheck", f);
        // The weapon is a separate root prefab, not a child; wepname is the name it gets once
        // Instantiate adds (Clone), e.g. KoverWep(Clone).
        cm.weapon = Obj(n + "Wep");
        cm.weapon.tag = "Weapon";
        cm.weapon.AddComponent<Rigidbody2D>().gravityScale = 0;
        Box(cm.weapon, 0, 0, 1, 1, true);
        cm.weapon.Prefab();
        cm.wepname = n + "Wep(Clone)";
        cm.hiteffect = new[] { effects[0], effects[1], effects[2] };
        cm.blockEffect = effects[3];
        cm.kanEffect = effects[4];
        // Setting the FistAttack or LegKick trigger calls the matching enable method on this
        // object 0.1 s later.
        anim.AddEvent("FistAttack", 0.1f, "enablefistcollider");
        anim.AddEvent("LegKick", 0.1f, "enablelegcollider");
        if (n == "Kover")
        {
            // Kover's extra hitbox is 14 wide and centred 7 in front, so it covers local x -14 to
            // 0; Throw enables it at 0.2 s and disables it at 0.5 s, which keeps it live for 0.3
            // s.
            cm.KoverWep = Obj("KoverWep", f, true, -7, 2);
            cm.KoverWep.tag = "Weapon";
            Box(cm.KoverWep, 0, 0, 14, 2, true);
            anim.AddEvent("Throw", 0.2f, "enableBaburWep");
            anim.AddEvent("Throw", 0.5f, "disableBaburWep");
        }
        else
        {
            anim.AddEvent("Throw", 0.2f, "AttackWepFunction");
        }
        return f.Prefab();
    }

    static void GameScene()
    {
        GameManager m = Scripted<GameManager>("GameManager");
        // The five effect prefabs are built once, and every fighter gets the same five in the
        // order Fighter expects.
        GameObject[] effects = Array.ConvertAll(new[] { "HitEffect", "FistHitEffect", "LegHitEffect", "BlockEffect", "KanEffect" }, Effect);
        m.fighters = Array.ConvertAll(characters, n => Fighter(n, effects));
        m.playerspawn = Obj("PlayerSpawn", null, true, -5, 1);
        m.aispawn = Obj("AiSpawn", null, true, 5, 1);
        m.playerPic = Img("PlayerPic").gameObject;
        m.aiPic = Img("AiPic").gameObject;
        m.sprites = Sprites(characters);
        m.timer = Txt("Timer", "0:0.00").GetComponent<Text>();
        m.background = Img("Background").gameObject;
        m.backgrounds = Backgrounds();
        m.specialattackbtn = Btn("SpecialAttackBtn");
        m.specialpics = Sprites(characters, "Special");
        m.playpause = new[] { new Sprite("Play"), new Sprite("Pause") };
        m.pauseplaybtn = Img("PausePlayBtn", "Pause").gameObject;
        m.pausetext = Txt("PauseText", "Paused");
        m.backButton = Btn("BackBtn", null, false).gameObject;
        m.pauseendpanel = Txt("PauseEndPanel", "Leave the fight?", null, false);
        m.winOrlose = new[] { new Sprite("YouWin"), new Sprite("YouLose") };
        // Both end panels start hidden; their images, buttons and loading text are children, so
        // they show only with their panel.
        m.gameoverarcade = Obj("GameOverArcade", null, false);
        m.winOrlosepicArcade = Img("WinOrLose", null, m.gameoverarcade).gameObject;
        m.arcadenextbtn = Btn("NextBtn", m.gameoverarcade).gameObject;
        m.arcademenubtn = Btn("MenuBtn", m.gameoverarcade).gameObject;
        m.restartCampaignBattle = Btn("RestartBtn", m.gameoverarcade).gameObject;
        m.loadingtextarcade = Txt("LoadingText", "Loading...", m.gameoverarcade, false);
        m.gameovernormal = Obj("GameOverNormal", null, false);
        m.winOrlosepicNormal = Img("WinOrLose", null, m.gameovernormal).gameObject;
        Btn("MenuBtn", m.gameovernormal);
        Btn("RestartBtn", m.gameovernormal);
        m.loadingtextnormal = Txt("LoadingText", "Loading...", m.gameovernormal, false);

        HealthManager h = Obj("HealthManager").AddComponent<HealthManager>();
        h.playerhlt = Img("PlayerHealth").gameObject;
        h.AiHlt = Img("AiHealth").gameObject;
        h.specialPlayer = Img("PlayerSpecial").gameObject;
        h.specialAi = Img("AiSpecial").gameObject;

        CharacterSounds c = Scripted<CharacterSounds>("CharacterSounds");
        c.charstart = Clips("Start", 1);
        c.charwin = Clips("Win", 1);
        c.charlose = Clips("Lose", 1);

        Sounds s = Obj("Sounds").AddComponent<Sounds>();
        s.background = new AudioClip("FightMusic", 60);
        s.lose = new AudioClip("Lose", 2);
        s.aplause = new AudioClip("Aplause", 2);
        s.broke = new AudioClip("Broke", 0.5f);
        s.block = new AudioClip("Block", 0.5f);
        s.specialme = new AudioClip("SpecialMe", 0.5f);
        s.specialai = new AudioClip("SpecialAi", 0.5f);
        s.punch = new[] { new AudioClip("Punch1", 0.3f), new AudioClip("Punch2", 0.3f), new AudioClip("Punch3", 0.3f) };

        Obj("AdsManager").AddComponent<AdsManager>();
        // JoyStick divides the drag offset by radius and caps its length at 1, so a drag 50 to the
        // right gives Horizontal 0.5, and 100 or more gives 1.
        Obj("JoyStick").AddComponent<JoyStick>().radius = 100;
        Obj("TutorialManager").AddComponent<TutorialManager>().tutorialPanel = Txt("TutorialPanel", "Move with the joystick; punch, special and block with the buttons");

        // The ground box is 400 wide and 2 tall, centred at y -1, so its top is at y 0, where a
        // fighter's feet rest.
        GameObject ground = Obj("Ground", null, true, 0, -1);
        ground.tag = "ground";
        Box(ground, 0, 0, 400, 2, false);
    }
}
