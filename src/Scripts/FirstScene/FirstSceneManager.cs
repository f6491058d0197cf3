/*
 * Runs the main menu. It starts the arcade campaign or a one-versus-one match by writing the
 * ArcadeOrNormal mode to PlayerPrefs before loading the next scene, and it opens the settings,
 * about, leaderboard and exit panels. One-versus-one stays locked until a nonzero bestscore has
 * been saved; pressing it while locked swaps in the locked sprite and shows a notice that Update
 * hides after textenabletime seconds. ArcadeChosen, set by the character screen, decides whether
 * the arcade button goes to the intro or straight to the arcade scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FirstSceneManager : MonoBehaviour
{
    public GameObject exitpanel;
    public Sprite campaignnotcomplete;
    public GameObject onevsonebutton;
    public GameObject onevsonetext;
    public GameObject leaderAchivPanel;
    private bool onevsoneenabletext;
    private float starttextenable;
    /// <summary>
    /// Seconds the locked-mode notice stays visible.
    /// </summary>
    private float textenabletime = 5f;

    public GameObject leaderbord;

    public Button japaneseF;
    public Button usaF;

    public GameObject loadingText;


    private bool arcadeChosenBool;
    
	
    // Use this for initialization
	void Start ()
    {
        loadingText.SetActive(false);
        leaderbord.SetActive(true);
	    if(PlayerPrefs.HasKey("bestscore"))
        {
            float bestscore = PlayerPrefs.GetFloat("bestscore");
            // A saved bestscore of 0 is treated the same as no score at all and shows the locked
            // sprite.
            if(bestscore == 0)
            {
                onevsonebutton.GetComponent<Image>().sprite = campaignnotcomplete;
            }
        }
        else
        {
            onevsonebutton.GetComponent<Image>().sprite = campaignnotcomplete;
        }
        onevsoneenabletext = false;

        // Any nonzero value counts as already chosen; a missing key counts as not chosen.
        if (PlayerPrefs.HasKey("ArcadeChosen"))
        {
            if (PlayerPrefs.GetInt("ArcadeChosen") == 0)
            {
                arcadeChosenBool = false;
            }
            else
            {
                arcadeChosenBool = true;
            }
        }
        else
        {
            arcadeChosenBool = false;
        }

        
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(onevsoneenabletext)
        {
            onevsonetext.SetActive(true);
            // Accumulates frame time; for example, at 60 fps the 5-second notice hides after about
            // 300 frames.
            starttextenable += Time.deltaTime;

            if(starttextenable >= textenabletime)
            {
                onevsoneenabletext = false;
                starttextenable = 0;
                onevsonetext.SetActive(false);
            }
        }
	}

    public void ArcadeBtn()
    {
        
        // Clears the notice flag so Update stops showing and counting it.
        if (onevsoneenabletext)
        {
            onevsoneenabletext = false;
            onevsonetext.SetActive(false);
        }
        loadingText.SetActive(true);
        if (!arcadeChosenBool)
        {
            PlayerPrefs.SetString("ArcadeOrNormal", "Arcade");
            SceneManager.LoadScene("IntroScene");
            // Unity completes a LoadScene on the next frame, so these writes still run.
            PlayerPrefs.SetInt("FirstCampaignScreen", 0);
        }
        else
        {
            PlayerPrefs.SetString("ArcadeOrNormal", "Arcade");
            SceneManager.LoadScene("ArcadeScene");
            PlayerPrefs.SetInt("FirstCampaignScreen", 0);
        }
        
    }

    public void OneVsOneBTN()
    {
        if (PlayerPrefs.HasKey("bestscore"))
        {
            if (PlayerPrefs.GetFloat("bestscore") == 0)
            {
                onevsonebutton.GetComponent<Image>().sprite = campaignnotcomplete;
                onevsoneenabletext = true;

            }
            else
            {
                PlayerPrefs.SetString("ArcadeOrNormal", "Normal");
                SceneManager.LoadScene("ChooseACharacter");
            }
        }
        else
        {
            onevsonebutton.GetComponent<Image>().sprite = campaignnotcomplete;
            onevsoneenabletext = true;
        }
    }

    public void RecordsBtn()
    {
        // Uses Unity's Social API, so what appears depends on the active social platform.
        Social.ShowLeaderboardUI();
    }

    public void exitBtn()
    {
        // Closing the leaderboard panel first keeps only one overlay open; openLeaderAchivPanel
        // does the reverse for the exit panel.
        if (leaderAchivPanel.activeSelf)
        {
            leaderAchivPanel.SetActive(false);
        }
        if (!exitpanel.activeSelf)
        {
            exitpanel.SetActive(true);
        }
    }

    public void YesExitBtn()
    {
        Application.Quit();
    }

    public void NoExitBtn()
    {
        if(exitpanel.activeSelf)
        {
            exitpanel.SetActive(false);
        }
    }

    public void AboutUsBtn()
    {
        SceneManager.LoadScene("AboutUs");
    }

    public void SettingsBtn()
    {
        SceneManager.LoadScene("Settings");
    }

    public void openLeaderAchivPanel()
    {
        if(exitpanel.activeSelf)
        {
            exitpanel.SetActive(false);
        }

        leaderAchivPanel.SetActive(true);

    }

    public void closeLeaderAchivPanel()
    {
        leaderAchivPanel.SetActive(false);
    }
}
