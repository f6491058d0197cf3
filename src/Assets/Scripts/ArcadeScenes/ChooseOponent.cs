using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChooseOponent : MonoBehaviour {

    public GameObject[] objects;
    private int x;

    public Sprite[] fighterDesc;
    public GameObject choosefigherimage;

    public Sprite nextBtnPic;
    public Button nextBtn;

    public GameObject[] buttons;
    private int m;
    
    private string arcadeOrNormal;
    // Use this for initialization
    void Start () {
        x = -1;

        objects = new GameObject[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {
            objects[i] = transform.GetChild(i).gameObject;
        }

        arcadeOrNormal = PlayerPrefs.GetString("ArcadeOrNormal");

        if (arcadeOrNormal == "Normal")
        {
            m = PlayerPrefs.GetInt("FighterChoose");
            GameObject fightertext = buttons[m].transform.GetChild(0).gameObject;
            fightertext.SetActive(true);
        }

        nextBtn.interactable = false;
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
        if (x != m)
        {
            if (this.x != -1)
            {
                objects[this.x].SetActive(false);
            }
            this.x = x;
            objects[x].SetActive(true);
            choosefigherimage.GetComponent<Image>().sprite = fighterDesc[x];
            
        }
    }
    public void PlayBtn()
    {
        if (x != -1 && arcadeOrNormal == "Normal")
        {
            PlayerPrefs.SetInt("FighterOponent", x);
            SceneManager.LoadScene("ChooseBackground");
        }
            
        
    }

    public void backBtn()
    {
        SceneManager.LoadScene("ChooseACharacter");
    }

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
