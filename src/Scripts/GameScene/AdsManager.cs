using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    // Update is called once per frame
    void Update ()
    {
        //end panel button pressed: show ad, then go where the button leads
        if (GameManager.startads)
        {
            GameManager.startads = false;
            Advertisement.Show();

            if (GameManager.buttonpressed == "arcade")
            {
                SceneManager.LoadScene("ArcadeScene");
            }
            else if (GameManager.buttonpressed == "restart")
            {
                SceneManager.LoadScene("GameScene");
            }
            else if (GameManager.buttonpressed == "menu")
            {
                SceneManager.LoadScene("FirstScene");
            }
        }
    }
}
