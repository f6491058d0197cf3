/*
 * Lets the player cycle through background sprites with wrap-around left and right buttons before
 * a Normal fight, showing both chosen fighters from the indices saved by the earlier screens.
 * playbtn saves the index as Background only in Normal mode and then loads GameScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChooseBackgroundManager : MonoBehaviour
{
    public GameObject[] player;
    public GameObject[] ai;

    public GameObject backgroundImage;
    public Sprite[] backgrounds;
    private int background;
    public GameObject loadingText;

    
	// Use this for initialization
	void Start ()
    {
        background = 0;
        backgroundImage.GetComponent<Image>().sprite = backgrounds[background];

        player[PlayerPrefs.GetInt("FighterChoose")].SetActive(true);
        ai[PlayerPrefs.GetInt("FighterOponent")].SetActive(true);

    }
	

    public void leftbtn()
    {
        background--;
        if(background < 0)
        {
            // Wraps from the first background to the last; for example, with 15 backgrounds, index
            // 0 moves to 14.
            background = backgrounds.Length - 1;
        }
        backgroundImage.GetComponent<Image>().sprite = backgrounds[background];

    }

    public void rightbtn()
    {
        background++;
        if (background >= backgrounds.Length)
        {
            // Wraps from the last background back to the first.
            background = 0;
        }

        backgroundImage.GetComponent<Image>().sprite = backgrounds[background];
    }

    public void playbtn()
    {
        loadingText.SetActive(true);
        if (PlayerPrefs.GetString("ArcadeOrNormal") == "Normal")
        {
            PlayerPrefs.SetInt("Background", background);
        }
        SceneManager.LoadScene("GameScene");
    }

    public void backBtn()
    {
        SceneManager.LoadScene("ChooseOponent");
    }
}
