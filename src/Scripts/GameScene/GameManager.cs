/*
 * Runs one fight scene. Start reads the mode and selections from PlayerPrefs, spawns the player
 * and AI fighter prefabs, links each to the other as enemy, and hands both to HealthManager.
 * Update starts the music once CharacterSounds reports gamestarts and runs the fight clock. Once
 * gameEnd is true, it checks which side has no health, records the arcade result and, when the
 * closing voice lines are done or sound is off, shows the end panel. The statics gameEnd, winner,
 * pause, startads and buttonpressed are shared with other scripts; the attack and block buttons
 * work by setting fields on the player's CharacterMovement.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{

    public AudioSource audioPl;
    public GameObject[] fighters;
    public GameObject playerspawn;
    public GameObject aispawn;

    public GameObject playerPic;
    public GameObject aiPic;

    public Sprite[] sprites;

    /// <summary>
    /// Static and read by CharacterSounds; Start resets it because static values carry over between
    /// scene loads.
    /// </summary>
    public static bool gameEnd;
    public static bool WinOrLose;
    private GameObject player;
    private GameObject ai;

    /// <summary>
    /// Set once the end panel is shown; it stops the end-of-fight block from repeating and gates
    /// the end-panel buttons.
    /// </summary>
    private bool completefight;

    private string ArcadeOrNormal;

    public Text timer;
    private float starttime;
    /// <summary>
    /// Seconds of actual fighting: elapsed time minus time spent paused or waiting for the intro.
    /// </summary>
    private float fighttime;

    public GameObject gameoverarcade;
    public GameObject gameovernormal;

    public Sprite[] winOrlose;
    public GameObject winOrlosepicArcade;
    public GameObject winOrlosepicNormal;

    private string volumeoffon;

    public GameObject background;
    public Sprite[] backgrounds;

    public Button specialattackbtn;
    public Sprite[] specialpics;

    public static bool pause;
    public float pausetime;
    private float timepaused;
    public Sprite[] playpause;

    public GameObject pauseendpanel;

    public GameObject pauseplaybtn;

    public GameObject backButton;

    private bool backgroundmusic;

    /// <summary>
    /// Holds "none" until a side reaches zero health, then "ai" or "player"; CharacterSounds waits
    /// for a value other than "none".
    /// </summary>
    public static string winner;
    public GameObject restartCampaignBattle;

    public GameObject pausetext;
    public static bool startads;
    public static string buttonpressed;
    public GameObject arcadenextbtn, arcademenubtn;
    public GameObject loadingtextarcade, loadingtextnormal;
    // Use this for initialization

    void Start ()
    {
        pause = false;
        backgroundmusic = false;
        pausetext.SetActive(false);
        startads = false;
        arcademenubtn.SetActive(false);

        ArcadeOrNormal = PlayerPrefs.GetString("ArcadeOrNormal");

        winner = "none";

        if (ArcadeOrNormal == "Normal")
        {
            background.GetComponent<Image>().sprite = backgrounds[PlayerPrefs.GetInt("Background")];
            specialattackbtn.GetComponent<Image>().sprite = specialpics[PlayerPrefs.GetInt("FighterChoose")];
            player = Instantiate(fighters[PlayerPrefs.GetInt("FighterChoose")], playerspawn.transform.position, Quaternion.identity);
            // Mirrors the player horizontally so the two fighters face opposite ways; the AI is
            // set to scale 1 after this branch.
            player.transform.localScale = new Vector3(-1, 1, 1);
            ai = Instantiate(fighters[PlayerPrefs.GetInt("FighterOponent")], aispawn.transform.position, Quaternion.identity);
            playerPic.GetComponent<Image>().sprite = sprites[PlayerPrefs.GetInt("FighterChoose")];
            aiPic.GetComponent<Image>().sprite = sprites[PlayerPrefs.GetInt("FighterOponent")];
        }
        else if (ArcadeOrNormal == "Arcade")
        {
            // Arcade fights get a fixed background for each campaign fight instead of the player's
            // choice.
            background.GetComponent<Image>().sprite = backgrounds[getFightBackground("Arcade",PlayerPrefs.GetInt("ArcadeOponent"))];
            specialattackbtn.GetComponent<Image>().sprite = specialpics[PlayerPrefs.GetInt("ArcadeFighterChoose")];
            player = Instantiate(fighters[PlayerPrefs.GetInt("ArcadeFighterChoose")], playerspawn.transform.position, Quaternion.identity);
            player.transform.localScale = new Vector3(-1, 1, 1);
            ai = Instantiate(fighters[PlayerPrefs.GetInt("ArcadeOponent")], aispawn.transform.position, Quaternion.identity);
            playerPic.GetComponent<Image>().sprite = sprites[PlayerPrefs.GetInt("ArcadeFighterChoose")];
            aiPic.GetComponent<Image>().sprite = sprites[PlayerPrefs.GetInt("ArcadeOponent")];

        }

        if (PlayerPrefs.HasKey("SoundOFFON"))
        {
            volumeoffon = PlayerPrefs.GetString("SoundOFFON");
        }
        else
        {
            // A missing SoundOFFON key counts as sound on.
            volumeoffon = "ON";
        }

        gameEnd = false;

        audioPl = GetComponent<AudioSource>();

        // Replaces any scale the prefab carries, so the AI keeps the unmirrored facing.
        ai.transform.localScale = new Vector3(1, 1, 1);

        player.GetComponent<CharacterMovement>().AiOrPlayer = "Player";
        player.GetComponent<CharacterMovement>().enemy = ai;

        ai.GetComponent<CharacterMovement>().AiOrPlayer = "Ai";
        ai.GetComponent<CharacterMovement>().enemy = player;

        // HealthManager only updates the bars once both of these are set.
        HealthManager.Player = player.GetComponent<CharacterMovement>();
        HealthManager.Ai = ai.GetComponent<CharacterMovement>();

        completefight = false;

        starttime = Time.time;
    }

    // Update is called once per frame
    void Update ()
    {
       // Started once, after CharacterSounds sets gamestarts; backgroundmusic keeps it from
       // restarting every frame.
       if(volumeoffon == "ON" && CharacterSounds.gamestarts && backgroundmusic == false)
        {
            GameUtils.playSoundBackGround(Sounds.instance.background, audioPl);
            backgroundmusic = true;
        }

        // Runs every frame after gameEnd until completefight is set. With sound on, it keeps
        // waiting until CharacterSounds.showpop signals that the closing lines have played.
        if (gameEnd && !completefight)
        {
            if (player.GetComponent<CharacterMovement>().health <= 0)
            {
                // winner must be set before CharacterSounds can start its closing lines.
                winner = "ai";
                audioPl.Stop();
                
                if (ArcadeOrNormal == "Arcade")
                {
                    // Stores the result under the key held in FightNumber: 0 for a loss here, the
                    // fight time for a win below.
                    PlayerPrefs.SetFloat(PlayerPrefs.GetString("FightNumber"), 0);
                    if (volumeoffon == "ON")
                    {
                        if(CharacterSounds.showpop)
                        {
                            activateEndGamePanel("Arcade", "ai");
                            if(volumeoffon == "ON")
                            {
                                GameUtils.playSound(Sounds.instance.lose, audioPl);
                            }
                            
                            completefight = true;
                        }               
                    }
                    else if (volumeoffon == "OFF")
                    {
                        activateEndGamePanel("Arcade", "ai");
                        completefight = true;
                    }
                }
                else if (ArcadeOrNormal == "Normal")
                {
                    if (volumeoffon == "ON")
                    {
                        if (CharacterSounds.showpop)
                        {
                            if (volumeoffon == "ON")
                            {
                                GameUtils.playSound(Sounds.instance.lose, audioPl);
                            }
                            activateEndGamePanel("Normal", "ai");
                            completefight = true;
                        }
                    }
                    else if (volumeoffon == "OFF")
                    {
                        activateEndGamePanel("Normal", "ai");
                        completefight = true;
                    }
                }
            }

            else if (ai.GetComponent<CharacterMovement>().health <= 0)
            {
                winner = "player";
                audioPl.Stop();

                if(ArcadeOrNormal == "Arcade")
                {
                    // fighttime stops updating once gameEnd is set, so this is the time at the end
                    // of the fight.
                    PlayerPrefs.SetFloat(PlayerPrefs.GetString("FightNumber"), fighttime);

                    if (volumeoffon == "ON")
                    {
                        if (CharacterSounds.showpop)
                        {
                            if (volumeoffon == "ON")
                            {
                                GameUtils.playSound(Sounds.instance.aplause, audioPl);
                            }
                            activateEndGamePanel("Arcade", "player");
                            completefight = true;
                        }

                    }
                    else if (volumeoffon == "OFF")
                    {
                        activateEndGamePanel("Arcade", "player");
                        completefight = true;
                    }
                }
                else if(ArcadeOrNormal == "Normal")
                {
                    if (volumeoffon == "ON")
                    {
                        if (CharacterSounds.showpop)
                        {
                            if (volumeoffon == "ON")
                            {
                                GameUtils.playSound(Sounds.instance.aplause, audioPl);
                            }
                            activateEndGamePanel("Normal", "player");
                            completefight = true;
                        }
                    }
                    else if (volumeoffon == "OFF")
                    {
                        activateEndGamePanel("Normal", "player");
                        completefight = true;
                    }
                }
                
            } 

        }

        // The clock only runs while the fight is live, unpaused and past the intro.
        if (!gameEnd && pause == false && CharacterSounds.gamestarts)
        {
            counttime();
        }

        if (player.GetComponent<CharacterMovement>().specialready)
        {
            specialattackbtn.interactable = true;
        }
        else
        {
            specialattackbtn.interactable = false;
        }

        // Time spent paused, or before the intros finish, is added up here so counttime can
        // subtract it.
        if (pause || CharacterSounds.gamestarts == false)
        {
            timepaused += Time.deltaTime;
        }
	}

    private void counttime()
    {
        
        // For example, 100 s since Start with 10 s paused gives 90 s, shown as 1:30.00. Seconds
        // below 10 have no leading zero, so 65 s shows as 1:5.00.
        fighttime = Time.time - starttime - timepaused ;
        if(fighttime < 0)
        {
            fighttime = 0;
        }
        string minutes = ((int)fighttime / 60).ToString();
        string seconds = (fighttime % 60).ToString("f2");
        timer.text = minutes + ":" + seconds;
    }

    /// <summary>
    /// winOrlose[0] is shown for a player win and [1] for an AI win. Only an arcade loss adds the
    /// restart and menu buttons and hides the next button.
    /// </summary>
    private void activateEndGamePanel(string type, string fightWinner)
    {
        if (type == "Arcade")
        {
            if (fightWinner == "player")
            {
                winOrlosepicArcade.GetComponent<Image>().sprite = winOrlose[0];
                gameoverarcade.SetActive(true);
                restartCampaignBattle.SetActive(false);
            }
            else if (fightWinner == "ai")
            {
                winOrlosepicArcade.GetComponent<Image>().sprite = winOrlose[1];
                gameoverarcade.SetActive(true);
                restartCampaignBattle.SetActive(true);
                arcademenubtn.SetActive(true);
                arcadenextbtn.SetActive(false);
                restartCampaignBattle.SetActive(true);
            }
        }
        else if (type == "Normal")
        {
            if (fightWinner == "player")
            {
                winOrlosepicNormal.GetComponent<Image>().sprite = winOrlose[0];
                gameovernormal.SetActive(true);
            }
            else if (fightWinner == "ai")
            {
                winOrlosepicNormal.GetComponent<Image>().sprite = winOrlose[1];
                gameovernormal.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The end-panel buttons do nothing before completefight; they only record a request in
    /// startads and buttonpressed and show loading text, and none of them loads a scene here.
    /// </summary>
    public void arcadeMenuBtn()
    {
        if (completefight)
        {
            startads = true;
            buttonpressed = "arcade";
            loadingtextarcade.SetActive(true);
        }
    }

    public void RestartBtn()
    {
        if (completefight)
        {
            startads = true;
            buttonpressed = "restart";
            // Normal and arcade end panels each have their own loading text.
            if(PlayerPrefs.GetString("ArcadeOrNormal") == "Normal")
            {
                loadingtextnormal.SetActive(true);
            }
            else
            {
                loadingtextarcade.SetActive(true);
            }
            
        }
    }

    public void MenuBtn()
    {
        if (completefight)
        {
            startads = true;
            buttonpressed = "menu";
            loadingtextnormal.SetActive(true);
        }
    }

    public void FistAttackBtn()
    {
        if (!pause && CharacterSounds.gamestarts && !gameEnd && !player.GetComponent<CharacterMovement>().block)
        {
            // Attacks only while the player stands still and StartFistOrLeg has reached
            // AttackFistOrLegTime; it is then set back to 0 so the wait starts over.
            if (player.GetComponent<CharacterMovement>().getRigidBody().velocity.x == 0 && player.GetComponent<CharacterMovement>().StartFistOrLeg >= player.GetComponent<CharacterMovement>().AttackFistOrLegTime)
            {
                // Integer Random.Range excludes the maximum, so this gives 0 to 6. Values 0 to 3
                // (four in seven) make a fist attack and 4 to 6 a leg attack.
                int randomint = Random.Range(0, 7);
                if (randomint <= 3)
                {
                    player.GetComponent<CharacterMovement>().attackfist = true;
                }
                else
                {
                    player.GetComponent<CharacterMovement>().legattack = true;
                }
                player.GetComponent<CharacterMovement>().StartFistOrLeg = 0;
            }
        }
    }

    public void SpecialAbilityAttackBtn()
    {
        if (player.GetComponent<CharacterMovement>().specialready && !pause && CharacterSounds.gamestarts && !gameEnd)
        {
            player.GetComponent<CharacterMovement>().attackwep = true;

            // The check covers both the prefab name and the "(Clone)" suffix that Instantiate
            // adds; that one fighter uses a different trigger.
            if (player.name != "Tanaka(Clone)" && player.name != "Tanaka")
            {
                player.GetComponent<CharacterMovement>().anim.SetTrigger("Throw");
            }
            else
            {
                player.GetComponent<CharacterMovement>().anim.SetTrigger("TanakaSpeak");
            }
            // Clearing specialready makes Update switch the special button back to
            // non-interactable.
            player.GetComponent<CharacterMovement>().startspecialattack = 0;
            player.GetComponent<CharacterMovement>().specialready = false;
        }
    }

    public void BlockOn()
    {
        if(!gameEnd)
        {
            // A block can only start while the player isn't moving horizontally, but releasing it
            // works at any time until the fight ends.
            if(player.GetComponent<CharacterMovement>().getRigidBody().velocity.x == 0)
            {
                player.GetComponent<CharacterMovement>().block = true;
            }
        }
    }

    public void BlockOff()
    {
        if (!gameEnd)
        {
            player.GetComponent<CharacterMovement>().block = false;
        }
    }

    public void pauseplayBtn()
    {
        if (pause)
        {
            // Resuming is refused while the quit confirmation panel is open.
            if(!pauseendpanel.activeSelf)
            {
                pause = false;
                pauseplaybtn.GetComponent<Image>().sprite = playpause[1];
                backButton.SetActive(false);
                pausetext.SetActive(false);
            }
           
        }
        else
        {
            // While pause is true, Update adds frame time to timepaused so the clock holds.
            pause = true;
            pauseplaybtn.GetComponent<Image>().sprite = playpause[0];
            if(!backButton.activeSelf)
            {
                backButton.SetActive(true);
            }
            pausetext.SetActive(true);

        }

    }

    public void backBtn()
    {
        // Opens the quit confirmation; PauseEndYes returns to the menu and PauseEndNo closes it.
        if(!pauseendpanel.activeSelf)
        {
            pauseendpanel.SetActive(true);
        }
        

    }

    public void PauseEndYes()
    {
        SceneManager.LoadScene("FirstScene");
    }

    public void PauseEndNo()
    {
        pauseendpanel.SetActive(false);
    }

    /// <summary>
    /// Maps the campaign fight name saved in FightNumber to a fixed background index; any other
    /// value gives 0.
    /// </summary>
    private int getFightBackground(string type, int oponent)
    {
        string fightnumber = PlayerPrefs.GetString("FightNumber");
        
        if(fightnumber == "FightOne")
        {
            return 6;
            
        }
        else if(fightnumber == "FightTwo")
        {
            return 4;
            
        }
        else if(fightnumber == "FightThree")
        {
            return 2;
            
        }
        else if(fightnumber == "FightFour")
        {
            return 9;
            
        }
        else if(fightnumber == "FightFive")
        {
            return 0;
            
        }
        else if(fightnumber == "FightSix")
        {
            return 1;
            
        }
        else if(fightnumber == "FightSeven")
        {
            return 13;
            
        }
        else if(fightnumber == "FightEight")
        {
            return 5;
            
        }
        else if(fightnumber == "FightNine")
        {
            return 14;
        }
        return 0;
    }

}
