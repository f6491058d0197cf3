using UnityEngine;

public class CharacterSounds : MonoBehaviour
{
    public AudioClip[] charstart;
    public AudioClip[] charwin;
    public AudioClip[] charlose;
    private AudioSource player;
    private int charfighter;
    private int charoponent;

    private bool startedloop;
    private bool endloop;
    private bool finalloop;
    public static bool showpop;
    public static bool gamestarts;

    private string volumeoffon;

    private bool tutorialCompleted;
    private bool firstcharsound;    
   
	void Start ()
    {
        startedloop = false;
        gamestarts = false;
        endloop = false;
        finalloop = false;
        showpop = false;

        tutorialCompleted = TutorialManager.tutorialCompleted;
        firstcharsound = true;
        
        if(PlayerPrefs.HasKey("SoundOFFON"))
        {
            volumeoffon = PlayerPrefs.GetString("SoundOFFON");
        }
        else
        {
            volumeoffon = "ON";
        }

        player = GetComponent<AudioSource>();
        
	    if(PlayerPrefs.GetString("ArcadeOrNormal") == "Arcade")
        {
            charfighter = PlayerPrefs.GetInt("ArcadeFighterChoose");
            charoponent = PlayerPrefs.GetInt("ArcadeOponent");
            
        }
	    else if(PlayerPrefs.GetString("ArcadeOrNormal") == "Normal")
        {
            charfighter = PlayerPrefs.GetInt("FighterChoose");
            charoponent = PlayerPrefs.GetInt("FighterOponent");
        }

        if(tutorialCompleted)
        {
            if (volumeoffon == "ON")
            {
                GameUtils.playSound(charstart[charfighter],player);
                firstcharsound = false;
            }
            else
            {
                gamestarts = true;
            }
        }
    }
	
	void Update ()
    {
        if(!tutorialCompleted)
        {
            tutorialCompleted = TutorialManager.tutorialCompleted;
        }

        if(volumeoffon == "ON" && tutorialCompleted)
        {
    	    if(player.isPlaying == false && startedloop == false && firstcharsound)
            {
                GameUtils.playSound(charstart[charfighter],player);
                firstcharsound = false;
            }
            if(player.isPlaying == false && startedloop == false && firstcharsound == false)
            {
                GameUtils.playSound(charstart[charoponent],player);
                startedloop = true;
            }
            if(player.isPlaying == false && startedloop == true && firstcharsound == false && gamestarts == false)
            {
                gamestarts = true;
            }

            if(GameManager.gameEnd && player.isPlaying == false && endloop == false && finalloop == false && GameManager.winner != "none")
            {
                if(GameManager.winner == "ai")
                {
                    GameUtils.playSound(charlose[charfighter],player);
                    endloop = true;
                }
                else if (GameManager.winner == "player")
                {
                    GameUtils.playSound(charwin[charfighter],player);
                    endloop = true;
                }
            }

            if(GameManager.gameEnd && endloop == true &&  player.isPlaying == false && finalloop == false)
            {
                
                if (GameManager.winner == "ai")
                {
                    GameUtils.playSound(charwin[charoponent],player);
                    finalloop = true;
                }
                else if (GameManager.winner == "player")
                {
                    GameUtils.playSound(charlose[charoponent],player);
                    finalloop = true;
                }
            }

            if (GameManager.gameEnd && endloop == true && player.isPlaying == false && finalloop == true && showpop == false)
            {
                showpop = true;
            }

        }
        else if(volumeoffon == "OFF" && tutorialCompleted && gamestarts == false)
        {
            gamestarts = true;
        }
	}
}
