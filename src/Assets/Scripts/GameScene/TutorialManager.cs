/*
 * Shows the tutorial panel until the player closes it once; the flag is saved in PlayerPrefs, so
 * later fights start with the panel hidden.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {

    public static bool tutorialCompleted;
    public GameObject tutorialPanel;

    void Awake ()
    {
        tutorialCompleted = PlayerPrefs.GetInt("TutorialCompleted") == 1;
        tutorialPanel.SetActive(!tutorialCompleted);
    }

    public void closeTutorialBtn()
    {
        PlayerPrefs.SetInt("TutorialCompleted", 1);
        tutorialCompleted = true;
        tutorialPanel.SetActive(false);
    }
}
