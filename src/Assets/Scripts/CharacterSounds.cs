/*
 * Plays the character voice lines around a fight and, through two static flags, tells the scene
 * when the intro is over and when the closing lines have finished. Start reads the fighter and
 * opponent indices for the current mode. Once the tutorial is complete and sound is on, Update
 * chains clips by waiting for the AudioSource to go quiet: fighter intro, opponent intro, then
 * gamestarts. After GameManager sets gameEnd and names a winner, it plays the fighter's win or
 * lose line, then the opponent's opposite line, then sets showpop, which GameManager waits for
 * before showing the result panel. With sound off, gamestarts is set at once.
 */
using UnityEngine;

public class CharacterSounds : MonoBehaviour
{
    public AudioClip[] charstart;
    public AudioClip[] charwin;
    public AudioClip[] charlose;
    private AudioSource audioPl;
    private int charfighter;
    private int charoponent;

    private bool startedloop;
    private bool endloop;
    private bool finalloop;
    /// <summary>
    /// Static so GameManager can poll it; Start resets both flags because static values carry over
    /// between scene loads.
    /// </summary>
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

        // Copied once here and re-read in Update until it turns true, so no voice line plays
        // before the tutorial ends.
        tutorialCompleted = TutorialManager.tutorialCompleted;
        firstcharsound = true;
        
        if(PlayerPrefs.HasKey("SoundOFFON"))
        {
            volumeoffon = PlayerPrefs.GetString("SoundOFFON");
        }
        else
        {
            // A missing setting counts as sound on.
            volumeoffon = "ON";
        }

        audioPl = GetComponent<AudioSource>();
        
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
                GameUtils.playSound(charstart[charfighter],audioPl);
                // Marks the fighter intro as played so Update moves straight on to the opponent's
                // line.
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
    	    // Plays the fighter intro here only when the tutorial finished after Start had run.
    	    if(audioPl.isPlaying == false && startedloop == false && firstcharsound)
            {
                GameUtils.playSound(charstart[charfighter],audioPl);
                firstcharsound = false;
            }
            if(audioPl.isPlaying == false && startedloop == false && firstcharsound == false)
            {
                GameUtils.playSound(charstart[charoponent],audioPl);
                startedloop = true;
            }
            // Reached only after the opponent intro has finished playing, so the fight starts
            // after both lines.
            if(audioPl.isPlaying == false && startedloop == true && firstcharsound == false && gamestarts == false)
            {
                gamestarts = true;
            }

            if(GameManager.gameEnd && audioPl.isPlaying == false && endloop == false && finalloop == false && GameManager.winner != "none")
            {
                if(GameManager.winner == "ai")
                {
                    GameUtils.playSound(charlose[charfighter],audioPl);
                    endloop = true;
                }
                else if (GameManager.winner == "player")
                {
                    GameUtils.playSound(charwin[charfighter],audioPl);
                    endloop = true;
                }
            }

            if(GameManager.gameEnd && endloop == true &&  audioPl.isPlaying == false && finalloop == false)
            {
                
                if (GameManager.winner == "ai")
                {
                    GameUtils.playSound(charwin[charoponent],audioPl);
                    finalloop = true;
                }
                else if (GameManager.winner == "player")
                {
                    GameUtils.playSound(charlose[charoponent],audioPl);
                    finalloop = true;
                }
            }

            if (GameManager.gameEnd && endloop == true && audioPl.isPlaying == false && finalloop == true && showpop == false)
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
