/*
 * Drives opponent selection for Normal mode in the same way as the fighter screen: child objects
 * are opponent previews, ActivateFighter shows one, and PlayBtn saves it as FighterOponent and
 * loads the background screen. In Normal mode, Start reads the fighter index saved by the previous
 * screen and activates the first child of that fighter's button. ActivateFighter ignores that same
 * index, so the player's own fighter can't be picked as opponent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChooseOponent : MonoBehaviour {

    public GameObject[] objects;
    private int oponent;

    public Sprite[] fighterDesc;
    public GameObject choosefigherimage;

    public Sprite nextBtnPic;
    public Button nextBtn;

    public GameObject[] buttons;
    private int fighter;
    
    private string arcadeOrNormal;
    // Use this for initialization
    void Start () {
        oponent = -1;

        objects = new GameObject[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {
            objects[i] = transform.GetChild(i).gameObject;
        }

        arcadeOrNormal = PlayerPrefs.GetString("ArcadeOrNormal");

        if (arcadeOrNormal == "Normal")
        {
            fighter = PlayerPrefs.GetInt("FighterChoose");
            GameObject fightertext = buttons[fighter].transform.GetChild(0).gameObject;
            fightertext.SetActive(true);
        }

        nextBtn.interactable = false;
    }

    // Update is called once per frame
    void Update () {

        if (oponent >= 0)
        {
            if (!nextBtn.IsInteractable())
            {
                nextBtn.interactable = true;
            }
        }
    }

    public void ActivateFighter(int oponent)
    {
        // Picking the player's own fighter does nothing, leaving the current opponent and the next
        // button unchanged.
        if (oponent != fighter)
        {
            if (this.oponent != -1)
            {
                objects[this.oponent].SetActive(false);
            }
            this.oponent = oponent;
            objects[oponent].SetActive(true);
            choosefigherimage.GetComponent<Image>().sprite = fighterDesc[oponent];
            
        }
    }
    public void PlayBtn()
    {
        if (oponent != -1 && arcadeOrNormal == "Normal")
        {
            PlayerPrefs.SetInt("FighterOponent", oponent);
            SceneManager.LoadScene("ChooseBackground");
        }
            
        
    }

    public void backBtn()
    {
        SceneManager.LoadScene("ChooseACharacter");
    }

    /// <summary>
    /// Fixed lookup for inputs 0 through 11; any other input returns 0.
    /// </summary>
    private int getButtonDisabled(int x)
    {
        switch (x)
        {
            case 0: return 7;
            case 1: return 11; 
            case 2: return 9; 
            case 3: return 3;
            case 4: return 4;
            case 5: return 5;
            case 6: return 1;
            case 7: return 6;
            case 8: return 8;
            case 9: return 0; 
            case 10: return 2; 
            case 11: return 10;
            default: return 0;
        }
    }
}
