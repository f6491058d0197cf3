/*
 * Drives the fighter-selection screen: each child of this object is one fighter preview, a UI
 * button calls ActivateFighter to show one, and PlayBtn stores the chosen index in PlayerPrefs and
 * loads the next scene according to the ArcadeOrNormal mode saved by the menu. Arcade mode sets
 * ArcadeChosen to 1 and goes straight to ArcadeScene, while Normal mode goes on to opponent
 * selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChooseCharacter : MonoBehaviour {

    public GameObject[] objects;    
    private int fighter;

    public Sprite[] fighterDesc;
    public GameObject choosefigherimage;

    public Sprite nextBtnPic;
    public Button nextBtn;

    private string arcadeornormal;
	// Use this for initialization
	void Start ()
    {
        // -1 means nothing is chosen yet; Update enables the next button once this becomes
        // non-negative.
        fighter = -1;

        // Any inspector-assigned array is replaced here, so index i of objects is child i of this
        // transform.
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

        if (fighter >= 0)
        {
            if (!nextBtn.IsInteractable())
            {
                nextBtn.interactable = true;
            }
        }
		
	}

    public void ActivateFighter(int fighter)
    {

        if (this.fighter != -1)
        {
            // Hides the previous preview so only one fighter is visible at a time.
            objects[this.fighter].SetActive(false);
        }
        this.fighter = fighter;
        objects[fighter].SetActive(true);
        choosefigherimage.GetComponent<Image>().sprite = fighterDesc[fighter];
        
    }

    public void PlayBtn()
    {
        if (fighter != -1)
        {
            if(arcadeornormal == "Arcade")
            {
                PlayerPrefs.SetInt("ArcadeChosen", 1);
                PlayerPrefs.SetInt("ArcadeFighterChoose", fighter);
                SceneManager.LoadScene("ArcadeScene");
            }
            else if(arcadeornormal == "Normal")
            {
                PlayerPrefs.SetInt("FighterChoose", fighter);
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
