/*
 * Shows and toggles the sound and vibrate settings, stored as ON or OFF strings in PlayerPrefs
 * under SoundOFFON and VibrateOFFON; Start shows the saved values, and each button flips one
 * value, saves it and shows it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SettingsManager : MonoBehaviour
{
    public Text soundText;
    public Text vibrateText;

    // Use this for initialization
    void Start ()
    {
        soundText.text = getOFFON("SoundOFFON");
        vibrateText.text = getOFFON("VibrateOFFON");
    }

    public void SoundBtn()
    {
        soundText.text = switchOFFON("SoundOFFON");
    }

    public void VibrateBtn()
    {
        vibrateText.text = switchOFFON("VibrateOFFON");
    }

    public void backBtn()
    {
        SceneManager.LoadScene("FirstScene");
    }

    //missing key means ON
    private string getOFFON(string key)
    {
        if (PlayerPrefs.GetString(key) == "OFF")
        {
            return "OFF";
        }
        return "ON";
    }

    private string switchOFFON(string key)
    {
        // Any stored value other than OFF, including none, counts as ON, so the first press stores
        // OFF.
        string offon = getOFFON(key) == "ON" ? "OFF" : "ON";
        PlayerPrefs.SetString(key, offon);
        return offon;
    }
}
