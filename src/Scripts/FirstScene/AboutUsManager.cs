/*
 * Returns from the about screen to the first scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AboutUsManager : MonoBehaviour
{
    public void backBtn()
    {
        SceneManager.LoadScene("FirstScene");
    }
}
