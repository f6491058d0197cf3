using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChooseCharacter : MonoBehaviour {

    public GameObject[] objects;    
    private int x;

    public Sprite[] fighterDesc;
    public GameObject choosefigherimage;

    public Sprite nextBtnPic;
    public Button nextBtn;

    private string arcadeornormal;
	// Use this for initialization
	void Start ()
    {
        x = -1;

        objects = new GameObject[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {
            objects[i] = transform.GetChild(i).gameObject;
        }

        nextBtn.interactable = false;

        arcadeornormal = PlayerPrefs.GetString("ArcadeOrNormal");
    }
	
	// Update is called once per frame
	void Update () {

        if (x >= 0)
        {
            if (!nextBtn.IsInteractable())
            {
                nextBtn.interactable = true;
            }
        }
		
	}

    public void ActivateFighter(int x)
    {

        if (this.x != -1)
        {
            objects[this.x].SetActive(false);
        }
        this.x = x;
        objects[x].SetActive(true);
        choosefigherimage.GetComponent<Image>().sprite = fighterDesc[x];
        
    }

    public void PlayBtn()
    {
        if (x != -1)
        {
            if(arcadeornormal == "Arcade")
            {
                PlayerPrefs.SetInt("ArcadeChosen", 1);
                PlayerPrefs.SetInt("ArcadeFighterChoose", x);
                SceneManager.LoadScene("ArcadeScene");
            }
            else if(arcadeornormal == "Normal")
            {
                PlayerPrefs.SetInt("FighterChoose", x);
                SceneManager.LoadScene("ChooseOponent");
            }

        }
        
    }

    public void backBtn()
    {
        if(arcadeornormal == "Arcade")
        {
            PlayerPrefs.SetInt("ArcadeChosen", 0);
        }
        SceneManager.LoadScene("FirstScene");
    }

}
