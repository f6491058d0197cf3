using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChooseBackgroundManager : MonoBehaviour
{
    public GameObject[] player;
    public GameObject[] ai;

    public GameObject backgroundImage;
    public Sprite[] backgrounds;
    private int x;
    public GameObject loadingText;

    
	// Use this for initialization
	void Start ()
    {
        x = 0;
        backgroundImage.GetComponent<Image>().sprite = backgrounds[x];

        player[PlayerPrefs.GetInt("FighterChoose")].SetActive(true);
        ai[PlayerPrefs.GetInt("FighterOponent")].SetActive(true);

    }
	

    public void leftbtn()
    {
        x--;
        if(x < 0)
        {
            x = backgrounds.Length - 1;
        }
        backgroundImage.GetComponent<Image>().sprite = backgrounds[x];

    }

    public void rightbtn()
    {
        x++;
        if (x >= backgrounds.Length)
        {
            x = 0;
        }

        backgroundImage.GetComponent<Image>().sprite = backgrounds[x];
    }

    public void playbtn()
    {
        loadingText.SetActive(true);
        if (PlayerPrefs.GetString("ArcadeOrNormal") == "Normal")
        {
            PlayerPrefs.SetInt("Background", x);
        }
        SceneManager.LoadScene("GameScene");
    }

    public void backBtn()
    {
        SceneManager.LoadScene("ChooseOponent");
    }
}
