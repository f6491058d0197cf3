/*
 * Sends the intro's next button to the character choice scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroSceneManager : MonoBehaviour {

    public void NextBtn()
    {
        SceneManager.LoadScene("ChooseACharacter");
    }
}
